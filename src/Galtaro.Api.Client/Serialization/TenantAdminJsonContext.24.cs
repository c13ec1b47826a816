/*
 * Supplies JSON metadata and a direct writer for SendPasswordLinkResultDto, plus the cached type
 * info and its factory for UserDetailDto, as part of the TenantAdminJsonContext resolver. The
 * property initializer describes the five DTO members through getter and setter delegates, so
 * values move without reflection; reflection is used only to look up attributes on request. The
 * serialize handler writes the same members in the same order straight to a Utf8JsonWriter, using
 * the PropName_ names and the PasswordLinkResultEnum type info for the enum member. UserDetailDto
 * info is resolved through Options on first access and cached, and Create_UserDetailDto builds it
 * unless the options carry a custom converter for that type.
 */
#pragma warning disable
namespace Galtaro.Api.Client.Serialization
{
    using global::Galtaro.Api.Client;
    using global::System;
    using global::System.Collections;
    using global::System.Collections.Generic;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json;
    using global::Galtaro.Data.Dto.Security;
    using global::Galtaro.Data.Dto.TenantAdmin;
    using global::Galtaro.Data.Dto.ESignature;
    using global::Galtaro.Data.Dto.Ai;
    using global::Galtaro.Data.Dto.Capabilities;
    using global::Galtaro.Data.Dto.Taxes;
    using global::Galtaro.Data.Dto.Sandbox;

    public partial class TenantAdminJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds the property list the serializer uses for SendPasswordLinkResultDto when it reads
        /// JSON or takes the metadata-driven path. Each slot pairs a CLR property name with
        /// delegates that cast the boxed object to the DTO before touching the member.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] SendPasswordLinkResultDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // Exactly five slots, one per DTO member; the index order here is the order used for
            // the property list, and the serialize handler writes the members in this same order.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[5];

            // Result is an enum, so its value goes through whatever converter the options resolve
            // for PasswordLinkResultEnum. Converter = null means no per-property override.
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Galtaro.Data.Dto.Security.PasswordLinkResultEnum> info0 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Security.SendPasswordLinkResultDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Security.SendPasswordLinkResultDto)obj).Result,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Security.SendPasswordLinkResultDto)obj).Result = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Result",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Security.SendPasswordLinkResultDto).GetProperty("Result", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::Galtaro.Data.Dto.Security.PasswordLinkResultEnum), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            // CreatePropertyInfo binds the values to these options. A null JsonPropertyName leaves
            // the JSON name to come from PropertyName and any naming policy in the options.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Galtaro.Data.Dto.Security.PasswordLinkResultEnum>(options, info0);

            // Sent has a getter but a null Setter, so it is written on output but a "Sent" value
            // in incoming JSON cannot be assigned to the object.
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool> info1 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Security.SendPasswordLinkResultDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Security.SendPasswordLinkResultDto)obj).Sent,
                Setter = null,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Sent",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Security.SendPasswordLinkResultDto).GetProperty("Sent", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info1);

            // Email is a nullable string and keeps the default nullability flags, so a JSON null
            // is accepted and assigned as null.
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?> info2 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Security.SendPasswordLinkResultDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Security.SendPasswordLinkResultDto)obj).Email,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Security.SendPasswordLinkResultDto)obj).Email = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Email",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Security.SendPasswordLinkResultDto).GetProperty("Email", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info2);

            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool> info3 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Security.SendPasswordLinkResultDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Security.SendPasswordLinkResultDto)obj).IsSetup,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Security.SendPasswordLinkResultDto)obj).IsSetup = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "IsSetup",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Security.SendPasswordLinkResultDto).GetProperty("IsSetup", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(bool), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info3);

            // Message is declared string? here, yet its nullability flags are cleared after
            // creation below, unlike Email.
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string?> info4 = new()
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Security.SendPasswordLinkResultDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Security.SendPasswordLinkResultDto)obj).Message,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Security.SendPasswordLinkResultDto)obj).Message = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?),
                PropertyName = "Message",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Security.SendPasswordLinkResultDto).GetProperty("Message", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };

            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string?>(options, info4);
            // With IsGetNullable and IsSetNullable false, options that enforce nullable
            // annotations reject a null Message when writing and a JSON null for Message when
            // reading; without that enforcement these flags have no effect.
            properties[4].IsGetNullable = false;
            properties[4].IsSetNullable = false;

            // The caller receives the array only once all five entries are filled; an unfilled
            // slot would be null in the property list.
            return properties;
        }

        /// <summary>
        /// Writes a SendPasswordLinkResultDto without building per-property metadata. The order of
        /// writes sets the key order in the output: Result, Sent, Email, IsSetup, Message.
        /// </summary>
        private void SendPasswordLinkResultDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Security.SendPasswordLinkResultDto? value)
        {
            // A null DTO becomes the JSON literal null instead of an empty object, and nothing
            // else is written.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // The name is written on its own because the enum value that follows is produced by a
            // nested Serialize call rather than a single writer method.
            writer.WritePropertyName(PropName_result);
            // Routing through the PasswordLinkResultEnum type info applies the enum converter from
            // these options, so the value may come out as a number or a string depending on that
            // configuration.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.Result, PasswordLinkResultEnum);
            // Sent is written even though it cannot be set when reading.
            writer.WriteBoolean(PropName_sent, value.Sent);
            // Utf8JsonWriter.WriteString writes a JSON null when the string is null, so a null
            // Email produces "email-like key": null and the key is not left out.
            writer.WriteString(PropName_email, value.Email);
            writer.WriteBoolean(PropName_isSetup, value.IsSetup);
            writer.WriteString(PropName_message, value.Message);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Public entry point for UserDetailDto metadata; callers pass this to JsonSerializer to
        /// use this context for that type.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Security.UserDetailDto> UserDetailDto
        {
            // The first call asks Options for the type info and stores it in _UserDetailDto; later
            // calls return the stored instance. The cast holds because the options return info for
            // exactly the requested type.
            get => _UserDetailDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Security.UserDetailDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Security.UserDetailDto));
        }

        /// <summary>
        /// Factory that produces UserDetailDto metadata for the given options. The result is
        /// stamped with this context as its source on both branches.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Security.UserDetailDto> Create_UserDetailDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // If the options hold a converter that handles UserDetailDto, the info built around
            // that converter is used and the object description below is skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Security.UserDetailDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Security.UserDetailDto> jsonTypeInfo))
            {
                // Describes UserDetailDto as an object made by its parameterless constructor and
                // then filled property by property. No constructor-parameter metadata is supplied.
                global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Security.UserDetailDto> objectInfo = new()
                {
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Security.UserDetailDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => UserDetailDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Security.UserDetailDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = UserDetailDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };
                // The property initializer ignores its argument and captures the options from this
                // call, so UserDetailDtoPropInit runs with the same options that created this
                // info.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Security.UserDetailDto>(options, objectInfo);
                // A null NumberHandling means the type sets no rule of its own and the options
                // setting applies.
                jsonTypeInfo.NumberHandling = default(global::System.Text.Json.Serialization.JsonNumberHandling?);
            }
            // OriginatingResolver records that this context produced the info, including info
            // taken from the converter branch.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
#pragma warning restore
