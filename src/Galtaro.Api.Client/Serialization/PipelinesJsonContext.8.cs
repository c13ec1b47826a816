/*
 * Supplies System.Text.Json metadata for three pipeline DTOs (a catalog publish request, its
 * result and a condition) so the serializer can create, read and write them without discovering
 * members by reflection. Each public accessor caches the type info it gets from
 * Options.GetTypeInfo, and the matching Create_ method builds that info. A Create_ method first
 * asks TryGetTypeInfoForRuntimeCustomConverter for a converter-based info; otherwise it describes
 * the object through a parameterless creator, a lazy property initializer and a direct serialize
 * handler. Both paths then set this context as the originating resolver.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.Pipelines;

namespace Galtaro.Api.Client.Serialization
{
    public partial class PipelinesJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Builds the type info for the publish request. If the runtime-converter lookup reports an
        /// info through its out parameter, that info is used as is and the object description below
        /// is skipped.
        /// </summary>
        private JsonTypeInfo<PipelineCatalogPublishRequestDto> Create_PipelineCatalogPublishRequestDto(JsonSerializerOptions options)
        {
            // The lookup runs before anything is built, so a converter registered on the options
            // takes precedence over the property list and serialize handler described here.
            if (!TryGetTypeInfoForRuntimeCustomConverter<PipelineCatalogPublishRequestDto>(options, out JsonTypeInfo<PipelineCatalogPublishRequestDto>? jsonTypeInfo))
            {
                // Deserialization uses the parameterless constructor, and the properties are set
                // afterwards through their setters, because no parameterized creator is given. The
                // property initializer ignores its argument and uses the options captured from
                // this call, so its metadata is built against the same options as the type info.
                // An empty JsonPolymorphismOptions declares no derived types, so only this exact
                // type is handled.
                JsonObjectInfoValues<PipelineCatalogPublishRequestDto> objectInfo = new JsonObjectInfoValues<PipelineCatalogPublishRequestDto>
                {
                    ObjectCreator = static () => new PipelineCatalogPublishRequestDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => PipelineCatalogPublishRequestDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(PipelineCatalogPublishRequestDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, global::System.Array.Empty<global::System.Type>()),
                    SerializeHandler = PipelineCatalogPublishRequestDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };
                // The options and the description are combined into an object info here; the
                // property array is filled only when the initializer is invoked.
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<PipelineCatalogPublishRequestDto>(options, objectInfo);
                // Assigning null leaves no number handling on the type itself, so the options'
                // NumberHandling setting governs any numbers in it.
                jsonTypeInfo.NumberHandling = default;
            }

            // This runs on both branches, so a converter-based info is also tagged with this
            // context as the resolver it came from.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Returns exactly three entries, in the order Name, Description, Capabilities. That is
        /// also the order the serialize handler writes them in. An entry added here without a
        /// matching write there would be read but not written by that handler.
        /// </summary>
        private static JsonPropertyInfo[] PipelineCatalogPublishRequestDtoPropInit(JsonSerializerOptions options)
        {
            // The array size must equal the number of entries filled below; a mismatch either
            // leaves a null slot or throws IndexOutOfRangeException.
            JsonPropertyInfo[] properties = new JsonPropertyInfo[3];

            var info0 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PipelineCatalogPublishRequestDto),
                Converter = null,
                Getter = static obj => ((PipelineCatalogPublishRequestDto)obj).Name,
                Setter = static (obj, value) => ((PipelineCatalogPublishRequestDto)obj).Name = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Name",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(PipelineCatalogPublishRequestDto).GetProperty("Name", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };

            // Name is marked non-nullable for both get and set. When the options enable
            // RespectNullableAnnotations, writing a null Name or reading a JSON null into it
            // raises a JsonException, while the flags are ignored otherwise.
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            var info1 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PipelineCatalogPublishRequestDto),
                Converter = null,
                Getter = static obj => ((PipelineCatalogPublishRequestDto)obj).Description,
                Setter = static (obj, value) => ((PipelineCatalogPublishRequestDto)obj).Description = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Description",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(PipelineCatalogPublishRequestDto).GetProperty("Description", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
            };

            // Description keeps the default nullability flags, so it accepts and emits null even
            // when nullable annotations are respected.
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);

            var info2 = new JsonPropertyInfoValues<List<string>?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PipelineCatalogPublishRequestDto),
                Converter = null,
                Getter = static obj => ((PipelineCatalogPublishRequestDto)obj).Capabilities,
                Setter = static (obj, value) => ((PipelineCatalogPublishRequestDto)obj).Capabilities = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Capabilities",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(PipelineCatalogPublishRequestDto).GetProperty("Capabilities", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(List<string>), global::System.Array.Empty<global::System.Type>(), null)
            };

            // Capabilities gets the same non-nullable marking as Name, so with annotations
            // respected a missing list is rejected rather than written as null.
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;

            return properties;
        }

        /// <summary>
        /// Writes the request directly to the writer. It always emits all three properties in a
        /// fixed order and applies no ignore conditions.
        /// </summary>
        private void PipelineCatalogPublishRequestDtoSerializeHandler(Utf8JsonWriter writer, PipelineCatalogPublishRequestDto? value)
        {
            // A null request is written as the JSON literal null instead of an object.
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            // When Name or Description is null, WriteString writes the property with a JSON null
            // value, so both keys are always present.
            writer.WriteString(PropName_name, value.Name);
            writer.WriteString(PropName_description, value.Description);
            // The property name is written first and the list's own handler then writes the value,
            // which keeps the key and the array paired inside this object.
            writer.WritePropertyName(PropName_capabilities);
            ListStringSerializeHandler(writer, value.Capabilities);
            writer.WriteEndObject();
        }

        /// <summary>
        /// The first read resolves the info through Options.GetTypeInfo and caches it in the
        /// backing field, so later reads return the same instance without another lookup.
        /// </summary>
        public JsonTypeInfo<PipelineCatalogPublishResultDto> PipelineCatalogPublishResultDto
        {
            // The ??= assignment is not locked, so two threads reading at once can each resolve an
            // info before one is stored; each read still returns an info for the right type.
            get => _PipelineCatalogPublishResultDto ??= (JsonTypeInfo<PipelineCatalogPublishResultDto>)Options.GetTypeInfo(typeof(PipelineCatalogPublishResultDto));
        }

        /// <summary>
        /// Same build steps as for the request, pointed at the result type and its own property
        /// initializer and serialize handler.
        /// </summary>
        private JsonTypeInfo<PipelineCatalogPublishResultDto> Create_PipelineCatalogPublishResultDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<PipelineCatalogPublishResultDto>(options, out JsonTypeInfo<PipelineCatalogPublishResultDto>? jsonTypeInfo))
            {
                JsonObjectInfoValues<PipelineCatalogPublishResultDto> objectInfo = new JsonObjectInfoValues<PipelineCatalogPublishResultDto>
                {
                    ObjectCreator = static () => new PipelineCatalogPublishResultDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => PipelineCatalogPublishResultDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(PipelineCatalogPublishResultDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, global::System.Array.Empty<global::System.Type>()),
                    SerializeHandler = PipelineCatalogPublishResultDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<PipelineCatalogPublishResultDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Returns three entries in the order Template, Replaced, Notes, matching the write order
        /// of the result's serialize handler.
        /// </summary>
        private static JsonPropertyInfo[] PipelineCatalogPublishResultDtoPropInit(JsonSerializerOptions options)
        {
            JsonPropertyInfo[] properties = new JsonPropertyInfo[3];

            // Template is a nested DTO, and its metadata is resolved for it by type. Like Notes,
            // it is marked non-nullable for get and set.
            var info0 = new JsonPropertyInfoValues<PipelineTemplateDto?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PipelineCatalogPublishResultDto),
                Converter = null,
                Getter = static obj => ((PipelineCatalogPublishResultDto)obj).Template,
                Setter = static (obj, value) => ((PipelineCatalogPublishResultDto)obj).Template = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Template",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(PipelineCatalogPublishResultDto).GetProperty("Template", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(PipelineTemplateDto), global::System.Array.Empty<global::System.Type>(), null)
            };

            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            // Replaced is a bool, so it has no nullability flags and a JSON null cannot be stored
            // in it.
            var info1 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PipelineCatalogPublishResultDto),
                Converter = null,
                Getter = static obj => ((PipelineCatalogPublishResultDto)obj).Replaced,
                Setter = static (obj, value) => ((PipelineCatalogPublishResultDto)obj).Replaced = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Replaced",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(PipelineCatalogPublishResultDto).GetProperty("Replaced", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)
            };

            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);

            // Notes is a string list and uses the same non-nullable marking as the request's
            // Capabilities.
            var info2 = new JsonPropertyInfoValues<List<string>?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(PipelineCatalogPublishResultDto),
                Converter = null,
                Getter = static obj => ((PipelineCatalogPublishResultDto)obj).Notes,
                Setter = static (obj, value) => ((PipelineCatalogPublishResultDto)obj).Notes = value!,
                IgnoreCondition = default,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = default,
                PropertyName = "Notes",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(PipelineCatalogPublishResultDto).GetProperty("Notes", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(List<string>), global::System.Array.Empty<global::System.Type>(), null)
            };

            // These flags only take effect when the options respect nullable annotations;
            // otherwise a null Notes is written and read as JSON null.
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;

            return properties;
        }

        /// <summary>
        /// Writes a result object, or null for a null result, with its three properties in a fixed
        /// order.
        /// </summary>
        private void PipelineCatalogPublishResultDtoSerializeHandler(Utf8JsonWriter writer, PipelineCatalogPublishResultDto? value)
        {
            if (value == null)
            {
                writer.WriteNullValue();
                return;
            }
            writer.WriteStartObject();
            // The nested template is written by its own handler straight after its key, so its
            // whole object sits inside this one.
            writer.WritePropertyName(PropName_template);
            PipelineTemplateDtoSerializeHandler(writer, value.Template);
            // Replaced is written as a JSON true or false literal, never as a string or a number.
            writer.WriteBoolean(PropName_replaced, value.Replaced);
            writer.WritePropertyName(PropName_notes);
            ListStringSerializeHandler(writer, value.Notes);
            writer.WriteEndObject();
        }

        /// <summary>
        /// Cached accessor for the condition type info, resolved through the options on the first
        /// read.
        /// </summary>
        public JsonTypeInfo<PipelineConditionDto> PipelineConditionDto
        {
            get => _PipelineConditionDto ??= (JsonTypeInfo<PipelineConditionDto>)Options.GetTypeInfo(typeof(PipelineConditionDto));
        }

        /// <summary>
        /// Builds the condition's type info the same way as for the two types above: the converter
        /// check first, and otherwise a parameterless creator, lazy properties and a direct
        /// serialize handler.
        /// </summary>
        private JsonTypeInfo<PipelineConditionDto> Create_PipelineConditionDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<PipelineConditionDto>(options, out JsonTypeInfo<PipelineConditionDto>? jsonTypeInfo))
            {
                JsonObjectInfoValues<PipelineConditionDto> objectInfo = new JsonObjectInfoValues<PipelineConditionDto>
                {
                    ObjectCreator = static () => new PipelineConditionDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => PipelineConditionDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(PipelineConditionDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, global::System.Array.Empty<global::System.Type>()),
                    SerializeHandler = PipelineConditionDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };
                jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<PipelineConditionDto>(options, objectInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            // As with the other types, the originating resolver is set whichever branch produced
            // the info.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
