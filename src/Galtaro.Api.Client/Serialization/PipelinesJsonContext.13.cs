/*
 * Builds the System.Text.Json source-generated metadata for PipelineTemplateMessageDto and begins
 * the metadata for PipelineTemplatePipelineDto. PipelineTemplateMessageDtoPropInit describes ten
 * properties through static getter and setter lambdas. PipelineTemplateMessageDtoSerializeHandler
 * is a fast path that writes the same ten properties straight to a Utf8JsonWriter without going
 * through that metadata. The PipelineTemplatePipelineDto property caches its type info in
 * _PipelineTemplatePipelineDto after the first call to Options.GetTypeInfo.
 * Create_PipelineTemplatePipelineDto builds that type info from an object creator, a deferred
 * property initializer and a serialize handler, unless a runtime converter supplies the type info
 * instead.
 */
#pragma warning disable CS8618 // Non-nullable field must contain a non-null value when exiting constructor. Consider declaring as nullable.
#pragma warning disable CS8619 // Nullability of reference types in value doesn't match target type.
#pragma warning disable CS8620 // Argument cannot be used for parameter due to differences in the nullability of reference types.
#pragma warning disable CS8633 // Nullability in constraints for type parameter doesn't match the constraints for type parameter of implemented interface method.

using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.Pipelines;
namespace Galtaro.Api.Client.Serialization
{
    public partial class PipelinesJsonContext : JsonSerializerContext
    {
        /// <summary>
        /// Returns one JsonPropertyInfo per DTO property, bound to the given options. The array
        /// index fixes the order in which metadata-driven serialization visits the properties.
        /// Properties declared as non-nullable strings get both IsGetNullable and IsSetNullable
        /// cleared right after they are created.
        /// </summary>
        private static JsonPropertyInfo[] PipelineTemplateMessageDtoPropInit(JsonSerializerOptions options)
        {
            // The length has to equal the number of infoN blocks below. Adding a DTO property
            // means raising this count and filling the new slot; an unfilled slot would stay null.
            var properties = new JsonPropertyInfo[10];

            // Each getter and setter casts the object parameter to PipelineTemplateMessageDto, so
            // the info only works on instances of that type. The AttributeProviderFactory finds
            // the attributes on the CLR property by reflection, matching its name and its string
            // type, and runs only when those attributes are asked for.
            var info0 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto)obj).Key,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto)obj).Key = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Key",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto).GetProperty("Key", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Converter is null, so the string converter comes from the options when the info is
            // created. Because NumberHandling and IgnoreCondition are also null, those behaviours
            // follow the options as well.
            properties[0] = JsonMetadataServices.CreatePropertyInfo<string>(options, info0);
            // Marks Key as non-nullable for both writing and reading. The serializer acts on these
            // flags only when its options are set to respect nullable annotations; with that off,
            // a null Key still round-trips as JSON null.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;
            var info1 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto)obj).Name,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto)obj).Name = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Name is created the same way as Key. The two lines after it give Name the same
            // non-nullable marking.
            properties[1] = JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
            properties[1].IsGetNullable = false;
            properties[1].IsSetNullable = false;
            var info2 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto)obj).Description,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto)obj).Description = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Description",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto).GetProperty("Description", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // Description gets no nullability flags, so it stays nullable in the metadata. A null
            // Description is written and read as JSON null even when the options enforce
            // annotations.
            properties[2] = JsonMetadataServices.CreatePropertyInfo<string>(options, info2);
            var info3 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto)obj).ProviderKey,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto)obj).ProviderKey = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ProviderKey",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto).GetProperty("ProviderKey", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // ProviderKey is marked non-nullable like Key and Name, which makes three non-nullable
            // properties in the array.
            properties[3] = JsonMetadataServices.CreatePropertyInfo<string>(options, info3);
            properties[3].IsGetNullable = false;
            properties[3].IsSetNullable = false;
            var info4 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto)obj).SmsBody,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto)obj).SmsBody = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "SmsBody",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto).GetProperty("SmsBody", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // SmsBody keeps the default nullability, like Description.
            properties[4] = JsonMetadataServices.CreatePropertyInfo<string>(options, info4);
            var info5 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto)obj).EmailSubject,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto)obj).EmailSubject = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EmailSubject",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto).GetProperty("EmailSubject", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // EmailSubject is left nullable, like Description.
            properties[5] = JsonMetadataServices.CreatePropertyInfo<string>(options, info5);
            var info6 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto)obj).EmailBody,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto)obj).EmailBody = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EmailBody",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto).GetProperty("EmailBody", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // EmailBody is left nullable, like Description.
            properties[6] = JsonMetadataServices.CreatePropertyInfo<string>(options, info6);
            // WithoutCapability is the only property that is not a string. Its CLR type is a
            // nullable CapabilityEnum, and the reflection lookup below must match that same
            // nullable type.
            var info7 = new JsonPropertyInfoValues<global::Galtaro.Data.Dto.Tenants.Enums.CapabilityEnum?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto)obj).WithoutCapability,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto)obj).WithoutCapability = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "WithoutCapability",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto).GetProperty("WithoutCapability", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Galtaro.Data.Dto.Tenants.Enums.CapabilityEnum?), global::System.Array.Empty<global::System.Type>(), null),
            };
            // The nullable-enum converter is resolved from the options, so the options decide how
            // the enum is represented, for example as a number or a string. A null value is
            // written as JSON null.
            properties[7] = JsonMetadataServices.CreatePropertyInfo<global::Galtaro.Data.Dto.Tenants.Enums.CapabilityEnum?>(options, info7);
            var info8 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto)obj).SmsBodyWithout,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto)obj).SmsBodyWithout = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "SmsBodyWithout",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto).GetProperty("SmsBodyWithout", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // SmsBodyWithout stays nullable.
            properties[8] = JsonMetadataServices.CreatePropertyInfo<string>(options, info8);
            var info9 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto)obj).EmailBodyWithout,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto)obj).EmailBodyWithout = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EmailBodyWithout",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto).GetProperty("EmailBodyWithout", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };
            // EmailBodyWithout fills the last slot, index 9, which completes the ten entries the
            // array was sized for.
            properties[9] = JsonMetadataServices.CreatePropertyInfo<string>(options, info9);
            // The caller receives the array in index order, and every one of its ten slots is
            // filled.
            return properties;
        }

        /// <summary>
        /// Writes a PipelineTemplateMessageDto directly, with a fixed property order that matches
        /// the metadata indexes 0 to 9. The names come from the PropName_ members and not from the
        /// PropertyName values above. Renaming a property therefore means keeping the PropName_
        /// member, the metadata and this handler in step, or the fast path and the metadata path
        /// will produce different JSON.
        /// </summary>
        private void PipelineTemplateMessageDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Pipelines.PipelineTemplateMessageDto value)
        {
            // A null DTO, such as a null item in a list, becomes the JSON literal null instead of
            // an empty object.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            // Every property below is written inside this object, which WriteEndObject closes.
            // Returning early between the two would leave the writer with an unclosed object.
            writer.WriteStartObject();

            // When the string passed to WriteString is null, the writer emits JSON null. The
            // non-nullable flags set in the metadata are not checked on this path.
            writer.WriteString(PropName_key, value.Key);
            writer.WriteString(PropName_name, value.Name);
            writer.WriteString(PropName_description, value.Description);
            writer.WriteString(PropName_providerKey, value.ProviderKey);
            writer.WriteString(PropName_smsBody, value.SmsBody);
            writer.WriteString(PropName_emailSubject, value.EmailSubject);
            writer.WriteString(PropName_emailBody, value.EmailBody);
            // The name is written separately because the value goes through JsonSerializer with
            // its own type info, not through a WriteString overload.
            writer.WritePropertyName(PropName_withoutCapability);
            // Serializing through the NullableCapabilityEnum type info uses the same converter as
            // the metadata path, so both paths represent the enum the same way. A null
            // WithoutCapability is written as null.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.WithoutCapability, NullableCapabilityEnum);
            writer.WriteString(PropName_smsBodyWithout, value.SmsBodyWithout);
            writer.WriteString(PropName_emailBodyWithout, value.EmailBodyWithout);

            // Closes the object opened by WriteStartObject, after the last of the ten properties.
            writer.WriteEndObject();
        }

        /// <summary>
        /// Lazily fetches and caches the typed metadata for PipelineTemplatePipelineDto.
        /// Options.GetTypeInfo looks the type up through the options' resolver, and the result is
        /// cast to the generic JsonTypeInfo. The ??= is not synchronized, so two threads reaching
        /// it at the same moment can both call GetTypeInfo before one result is stored.
        /// </summary>
        public JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.PipelineTemplatePipelineDto> PipelineTemplatePipelineDto
        {
            get => _PipelineTemplatePipelineDto ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.PipelineTemplatePipelineDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplatePipelineDto));
        }

        /// <summary>
        /// Produces the JsonTypeInfo for PipelineTemplatePipelineDto against the given options.
        /// Which path it takes depends on whether TryGetTypeInfoForRuntimeCustomConverter yields a
        /// type info. OriginatingResolver is set on both paths.
        /// </summary>
        private JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.PipelineTemplatePipelineDto> Create_PipelineTemplatePipelineDto(JsonSerializerOptions options)
        {
            // If this call succeeds, its type info is used as it is and the object metadata below
            // is never built. Only when it fails does the method build metadata from the
            // constructor, the properties and the serialize handler.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Pipelines.PipelineTemplatePipelineDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.PipelineTemplatePipelineDto> jsonTypeInfo))
            {
                var objectInfo = new JsonObjectInfoValues<global::Galtaro.Data.Dto.Pipelines.PipelineTemplatePipelineDto>
                {
                    // Deserialization first creates the DTO through its parameterless constructor
                    // and then sets its properties. There is no parameterized-constructor path,
                    // since the constructor creator and the parameter initializer are both null.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Pipelines.PipelineTemplatePipelineDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => PipelineTemplatePipelineDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplatePipelineDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                    SerializeHandler = PipelineTemplatePipelineDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };

                // Combines the object info with the options to create the typed metadata that the
                // options will use for this type.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Pipelines.PipelineTemplatePipelineDto>(options, objectInfo);
                // A null NumberHandling makes the type use the number handling from the options.
                jsonTypeInfo.NumberHandling = null;
            }

            // Runs on both branches, so the returned type info is marked as coming from this
            // context even when the runtime-converter path supplied it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
