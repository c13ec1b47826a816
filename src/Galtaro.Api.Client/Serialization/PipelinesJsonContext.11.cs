/*
 * Supplies System.Text.Json metadata for four pipeline types: two enums and two object DTOs. Each
 * public property fetches its type info once through Options.GetTypeInfo and caches it in a
 * backing field. Each Create_ method builds the info for one type. It first lets
 * TryGetTypeInfoForRuntimeCustomConverter supply it; otherwise it builds enum value info, or
 * object info that wires a parameterless constructor, a property initializer and a direct
 * serialize handler. That handler writes properties in a fixed order, using cached property names
 * and other type infos and handlers of this context.
 */
using System;
using System.Buffers;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.Pipelines;

namespace Galtaro.Api.Client.Serialization;

public partial class PipelinesJsonContext : JsonSerializerContext
{
    private JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.PipelineStageKindEnum> Create_PipelineStageKindEnum(JsonSerializerOptions options)
    {
        // When this call returns true, the type info it puts out is kept as is and the enum
        // converter below is never built; only OriginatingResolver is still set.
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Pipelines.PipelineStageKindEnum>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.PipelineStageKindEnum> jsonTypeInfo))
        {
            // Wraps the library's default enum converter from the options as plain value metadata,
            // with no property list, because an enum is written as a single JSON value.
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::Galtaro.Data.Dto.Pipelines.PipelineStageKindEnum>(options, JsonMetadataServices.GetEnumConverter<global::Galtaro.Data.Dto.Pipelines.PipelineStageKindEnum>(options));
        }

        // Set on both branches, so every type info returned here records this context as the
        // resolver that produced it.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    public JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.PipelineSubjectEnum> PipelineSubjectEnum
    {
        // The first read resolves through the options, which call back into the matching Create_
        // method; later reads return the cached field. The cast assumes the options give back the
        // generic info for exactly this type.
        get => _PipelineSubjectEnum ?? (_PipelineSubjectEnum = (JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.PipelineSubjectEnum>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Pipelines.PipelineSubjectEnum)));
    }

    private JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.PipelineSubjectEnum> Create_PipelineSubjectEnum(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Pipelines.PipelineSubjectEnum>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.PipelineSubjectEnum> jsonTypeInfo))
        {
            // Same pattern as the stage-kind enum above: a default enum converter is used unless
            // the custom-converter check already produced the info.
            jsonTypeInfo = JsonMetadataServices.CreateValueInfo<global::Galtaro.Data.Dto.Pipelines.PipelineSubjectEnum>(options, JsonMetadataServices.GetEnumConverter<global::Galtaro.Data.Dto.Pipelines.PipelineSubjectEnum>(options));
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    public JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateActionDto> PipelineTemplateActionDto
    {
        // Lazily caches the info for the template action DTO, as with the enum properties.
        get => _PipelineTemplateActionDto ?? (_PipelineTemplateActionDto = (JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateActionDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateActionDto)));
    }

    private JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateActionDto> Create_PipelineTemplateActionDto(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateActionDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateActionDto> jsonTypeInfo))
        {
            JsonObjectInfoValues<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateActionDto> objectInfo = new JsonObjectInfoValues<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateActionDto>
            {
                // Deserialization creates the object with its parameterless constructor and then
                // fills it through the property setters, since no parameterized creator or
                // constructor parameters are given.
                ObjectCreator = () => new global::Galtaro.Data.Dto.Pipelines.PipelineTemplateActionDto(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => PipelineTemplateActionDtoPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateActionDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                SerializeHandler = PipelineTemplateActionDtoSerializeHandler,
                PolymorphismOptions = new JsonPolymorphismOptions(),
                TypeClassifierFactory = null
            };

            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateActionDto>(options, objectInfo);
            // Null means no type-level override, so the number handling set on the options
            // applies.
            jsonTypeInfo.NumberHandling = null;
        }

        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    private static JsonPropertyInfo[] PipelineTemplateActionDtoPropInit(JsonSerializerOptions options)
    {
        // The array length must equal the number of properties filled in below. The order here,
        // ActionType then Config, sets the order of the metadata-based path.
        JsonPropertyInfo[] properties = new JsonPropertyInfo[2];

        JsonPropertyInfoValues<global::Galtaro.Data.Dto.Pipelines.PipelineStageActionTypeEnum> info0 = new JsonPropertyInfoValues<global::Galtaro.Data.Dto.Pipelines.PipelineStageActionTypeEnum>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateActionDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateActionDto)obj).ActionType,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateActionDto)obj).ActionType = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "ActionType",
            JsonPropertyName = null,
            AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateActionDto).GetProperty("ActionType", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::Galtaro.Data.Dto.Pipelines.PipelineStageActionTypeEnum), global::System.Array.Empty<global::System.Type>(), null),
        };
        // The property keeps its CLR name and gets no custom converter, so the enum converter
        // chosen for its type applies.
        properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

        JsonPropertyInfoValues<global::System.Collections.Generic.Dictionary<string, string>> info1 = new JsonPropertyInfoValues<global::System.Collections.Generic.Dictionary<string, string>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateActionDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateActionDto)obj).Config,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateActionDto)obj).Config = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Config",
            JsonPropertyName = null,
            AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateActionDto).GetProperty("Config", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Generic.Dictionary<string, string>), global::System.Array.Empty<global::System.Type>(), null),
        };
        // Config is a string-to-string dictionary read and written through its own getter and
        // setter like the enum property.
        properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
        // Marks Config as non-nullable for both reading and writing; when the options respect
        // nullable annotations, a null Config is then rejected instead of written or set.
        properties[1].IsGetNullable = false;
        properties[1].IsSetNullable = false;

        return properties;
    }

    private void PipelineTemplateActionDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Pipelines.PipelineTemplateActionDto value)
    {
        // A null DTO becomes a JSON null rather than an empty object.
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();
        // The JSON names come from the cached PropName fields, not from the PropertyName strings
        // above, so the two must be kept in step when a name changes.
        writer.WritePropertyName(PropName_actionType);
        // Goes through the enum's type info so the enum converter chosen for the options shapes
        // the value.
        JsonSerializer.Serialize(writer, value.ActionType, PipelineStageActionTypeEnum);
        writer.WritePropertyName(PropName_config);
        // The dictionary is written by calling its handler directly, with no serializer call in
        // between; how a null Config is written is left to that handler.
        DictionaryStringStringSerializeHandler(writer, value.Config);

        // Closes the object after exactly two properties, matching the two entries built in the
        // property initializer.
        writer.WriteEndObject();
    }

    public JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallOutcomeDto> PipelineTemplateCallOutcomeDto
    {
        // Lazily caches the info for the call-outcome DTO, as with the other properties.
        get => _PipelineTemplateCallOutcomeDto ?? (_PipelineTemplateCallOutcomeDto = (JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallOutcomeDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallOutcomeDto)));
    }

    private JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallOutcomeDto> Create_PipelineTemplateCallOutcomeDto(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallOutcomeDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallOutcomeDto> jsonTypeInfo))
        {
            JsonObjectInfoValues<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallOutcomeDto> objectInfo = new JsonObjectInfoValues<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallOutcomeDto>
            {
                // As with the action DTO, instances are made with the parameterless constructor
                // and filled through setters after creation.
                ObjectCreator = () => new global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallOutcomeDto(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => PipelineTemplateCallOutcomeDtoPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallOutcomeDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                SerializeHandler = PipelineTemplateCallOutcomeDtoSerializeHandler,
                PolymorphismOptions = new JsonPolymorphismOptions(),
                TypeClassifierFactory = null
            };

            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallOutcomeDto>(options, objectInfo);
            // No type-level number handling is set here, so the options' setting is used.
            jsonTypeInfo.NumberHandling = null;
        }

        // Set whether the info came from the custom-converter check or was built above.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
}
