/*
 * Supplies System.Text.Json metadata for two support DTOs and their kind enum as part of a partial
 * serializer context, so they can be read and written without reflecting over the objects at run
 * time. The public properties cache the typed metadata that Options resolves for each type. The
 * object factory connects a property initializer and a direct serialize handler. For
 * SupportTargetCandidateDto, the property list and the handler describe the same six properties,
 * and the handler writes the enum through the SupportTargetKindEnum metadata. Each Create_ factory
 * first lets a runtime custom converter from the options take over, then marks the result as
 * coming from this context.
 */
#pragma warning disable

namespace Galtaro.Api.Client.Serialization
{
    using System;
    using System.Buffers;
    using System.Buffers.Binary;
    using System.Collections.Immutable;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Cryptography;
    using System.Text.Encodings.Web;
    using System.Text.Json;
    using System.Text.Json.Nodes;
    using System.Text.Json.Schema;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;
    using Galtaro.Data.Dto.Support;

    /// <summary>
    /// Provides Support metadata and serialization support for the specified types.
    /// </summary>
    public partial class SupportJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {

        /// <summary>
        /// The first read asks Options for the metadata and casts it to the typed form. The ??=
        /// stores the result in the backing field, so later reads return that same instance and do
        /// not resolve it again.
        /// </summary>
        public JsonTypeInfo<global::Galtaro.Data.Dto.Support.SupportTicketActivityDto> SupportTicketActivityDto => _SupportTicketActivityDto ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Support.SupportTicketActivityDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Support.SupportTicketActivityDto));

        /// <summary>
        /// Builds one property descriptor per public property of SupportTargetCandidateDto in slots
        /// 0 to 5. The array length of 6 must equal the number of slots filled, or the unfilled
        /// entries stay null.
        /// </summary>
        private static JsonPropertyInfo[] SupportTargetCandidateDtoPropInit(JsonSerializerOptions options)
        {
            // Slot order is Kind, Id, DisplayName, CompanyName, IntroSnippet, AvatarPath. This
            // matches the order in which the serialize handler below writes them.
            var properties = new JsonPropertyInfo[6];
            // Each descriptor casts the boxed object back to SupportTargetCandidateDto in static
            // getter and setter lambdas. Converter is null, so the options pick the converter for
            // the property type. JsonPropertyName is null, so PropertyName is the base JSON name,
            // and any naming policy in the options applies to it.
            var info0 = new JsonPropertyInfoValues<global::Galtaro.Data.Dto.Support.SupportTargetKindEnum>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Support.SupportTargetCandidateDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Support.SupportTargetCandidateDto)obj).Kind,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Support.SupportTargetCandidateDto)obj).Kind = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Kind",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Support.SupportTargetCandidateDto).GetProperty("Kind", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Galtaro.Data.Dto.Support.SupportTargetKindEnum), global::System.Array.Empty<global::System.Type>(), null),
            };
            // CreatePropertyInfo binds the descriptor to this options instance, so the property
            // follows that instance's converters and settings.
            properties[0] = JsonMetadataServices.CreatePropertyInfo<global::Galtaro.Data.Dto.Support.SupportTargetKindEnum>(options, info0);
            var info1 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Support.SupportTargetCandidateDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Support.SupportTargetCandidateDto)obj).Id,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Support.SupportTargetCandidateDto)obj).Id = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Support.SupportTargetCandidateDto).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Id is an int, so with NumberHandling left at default, reading accepts only JSON
            // numbers unless the options allow numbers in strings.
            properties[1] = JsonMetadataServices.CreatePropertyInfo<int>(options, info1);
            var info2 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Support.SupportTargetCandidateDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Support.SupportTargetCandidateDto)obj).DisplayName,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Support.SupportTargetCandidateDto)obj).DisplayName = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "DisplayName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Support.SupportTargetCandidateDto).GetProperty("DisplayName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // DisplayName is the only string property whose nullability is changed below; the
            // other string properties keep the default of allowing null.
            properties[2] = JsonMetadataServices.CreatePropertyInfo<string>(options, info2);
            // With both flags false, a null DisplayName is rejected on write and on read when the
            // options respect nullable annotations; otherwise the flags have no effect.
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;
            var info3 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Support.SupportTargetCandidateDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Support.SupportTargetCandidateDto)obj).CompanyName,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Support.SupportTargetCandidateDto)obj).CompanyName = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "CompanyName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Support.SupportTargetCandidateDto).GetProperty("CompanyName", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[3] = JsonMetadataServices.CreatePropertyInfo<string>(options, info3);
            var info4 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Support.SupportTargetCandidateDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Support.SupportTargetCandidateDto)obj).IntroSnippet,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Support.SupportTargetCandidateDto)obj).IntroSnippet = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "IntroSnippet",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Support.SupportTargetCandidateDto).GetProperty("IntroSnippet", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[4] = JsonMetadataServices.CreatePropertyInfo<string>(options, info4);
            var info5 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Support.SupportTargetCandidateDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Support.SupportTargetCandidateDto)obj).AvatarPath,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Support.SupportTargetCandidateDto)obj).AvatarPath = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "AvatarPath",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Support.SupportTargetCandidateDto).GetProperty("AvatarPath", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // AvatarPath fills the last slot, index 5, which completes the array sized at the top.
            properties[5] = JsonMetadataServices.CreatePropertyInfo<string>(options, info5);
            return properties;
        }

        /// <summary>
        /// Writes a SupportTargetCandidateDto straight to the writer without going through the
        /// property metadata, using the PropName_ fields as pre-encoded names. Any property added
        /// to or removed from the initializer above must also change here, or the two paths will
        /// produce different JSON.
        /// </summary>
        private void SupportTargetCandidateDtoSerializeHandler(Utf8JsonWriter writer, global::Galtaro.Data.Dto.Support.SupportTargetCandidateDto? value)
        {
            // A null instance becomes the JSON literal null rather than an empty object.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            writer.WritePropertyName(PropName_kind);
            // Kind goes through JsonSerializer with the enum metadata, so the enum converter in
            // effect decides whether it is written as a number or a name. For example, the default
            // converter writes the underlying integer.
            JsonSerializer.Serialize(writer, value.Kind, SupportTargetKindEnum);
            // Id is written as a plain JSON number here, so this handler does not apply the
            // options' number-handling settings to it.
            writer.WriteNumber(PropName_id, value.Id);
            // If a string property is null, WriteString writes the JSON literal null. The handler
            // does not check DisplayName's non-null flags.
            writer.WriteString(PropName_displayName, value.DisplayName);
            writer.WriteString(PropName_companyName, value.CompanyName);
            writer.WriteString(PropName_introSnippet, value.IntroSnippet);
            writer.WriteString(PropName_avatarPath, value.AvatarPath);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Same lazy caching as the activity property above. The candidate serialize handler reads
        /// this property to write Kind.
        /// </summary>
        public JsonTypeInfo<global::Galtaro.Data.Dto.Support.SupportTargetKindEnum> SupportTargetKindEnum => _SupportTargetKindEnum ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Support.SupportTargetKindEnum>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Support.SupportTargetKindEnum));

        /// <summary>
        /// Creates the enum metadata that Options hands back through the SupportTargetKindEnum
        /// property.
        /// </summary>
        private JsonTypeInfo<global::Galtaro.Data.Dto.Support.SupportTargetKindEnum> Create_SupportTargetKindEnum(JsonSerializerOptions options)
        {
            // If the options carry a converter for this enum, the metadata wraps that converter
            // and the built-in enum converter below is skipped.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Support.SupportTargetKindEnum>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Support.SupportTargetKindEnum> jsonTypeInfo))
            {
                // Falls back to the built-in enum converter that the options supply for
                // SupportTargetKindEnum.
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::Galtaro.Data.Dto.Support.SupportTargetKindEnum>(options, JsonMetadataServices.GetEnumConverter<global::Galtaro.Data.Dto.Support.SupportTargetKindEnum>(options));
            }
            // Setting OriginatingResolver records that this metadata came from this context. This
            // is done even when a custom converter supplied it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Creates the activity DTO metadata. It uses the same converter-first rule as the enum
        /// factory, followed by object metadata built from the values below.
        /// </summary>
        private JsonTypeInfo<global::Galtaro.Data.Dto.Support.SupportTicketActivityDto> Create_SupportTicketActivityDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Support.SupportTicketActivityDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Support.SupportTicketActivityDto> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<global::Galtaro.Data.Dto.Support.SupportTicketActivityDto>
                {
                    // Deserialization creates an empty instance with the parameterless constructor
                    // and then fills it through property setters. No constructor-parameter
                    // metadata is supplied.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Support.SupportTicketActivityDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => SupportTicketActivityDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Support.SupportTicketActivityDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = SupportTicketActivityDtoSerializeHandler,
                };
                // Empty polymorphism options register no derived types, so an activity object is
                // treated as exactly its declared type.
                var polymorphismOptions = new JsonPolymorphismOptions();
                objectInfo.PolymorphismOptions = polymorphismOptions;
                // A null classifier factory leaves no type-discriminator classification in place
                // for this type.
                objectInfo.TypeClassifierFactory = null;
                // CreateObjectInfo combines the creator, the lazy property initializer and the
                // direct serialize handler into typed metadata bound to the options.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Support.SupportTicketActivityDto>(options, objectInfo);
                // Number handling is left unset at the type level, so the options' number-handling
                // setting applies to this type's numeric properties.
                jsonTypeInfo.NumberHandling = default;
            }
            // The context is recorded as the source of this metadata, whether it came from a
            // custom converter or from the object values above.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
