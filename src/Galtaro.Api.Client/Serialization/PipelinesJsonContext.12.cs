/*
 * Provides System.Text.Json metadata and direct JSON writers for two pipeline-template DTOs, an
 * outcome and a call queue that holds a list of outcomes, as part of a partial serializer context.
 * The property initializers build JsonPropertyInfo arrays with static getters and setters, so
 * reading and writing properties needs no runtime reflection. Reflection is used only lazily, when
 * attribute providers are requested. The serialize handlers skip metadata and write each member
 * straight to a Utf8JsonWriter through precomputed property-name fields.
 * Create_PipelineTemplateCallQueueDto wires its initializer and handler into one JsonTypeInfo,
 * unless the options already supply a custom converter for that type.
 */
using System.CodeDom.Compiler;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Converters;
using System.Text.Json.Serialization.Metadata;

namespace Galtaro.Api.Client.Serialization;

public partial class PipelinesJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
{
#region JsonTypeInfo<PipelineTemplateCallOutcomeDto>

    /// <summary>
    /// Builds the five property descriptors for the outcome DTO. The handler below writes the same
    /// five members in the same order, so a member added here also needs a matching write there, or
    /// the two paths will emit different JSON.
    /// </summary>
    private static JsonPropertyInfo[] PipelineTemplateCallOutcomeDtoPropInit(JsonSerializerOptions options)
    {
        // The array length must equal the number of descriptors assigned below. Adding a sixth
        // property without resizing would throw IndexOutOfRangeException when the metadata is
        // first built.
        var properties = new JsonPropertyInfo[5];
        // PropertyName holds the CLR member name, and a null JsonPropertyName means no explicit
        // name attribute, so the naming policy in the options decides the JSON key.
        // IgnoreCondition null leaves the options-wide ignore behaviour in force.
        var info1 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallOutcomeDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallOutcomeDto)obj).Name,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallOutcomeDto)obj).Name = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Name",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallOutcomeDto).GetProperty("Name", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
        };
        properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
        // These flags record Name as a non-nullable reference. When the options enable respecting
        // nullable annotations, reading or writing a null Name throws instead of passing silently.
        properties[0].IsGetNullable = false;
        properties[0].IsSetNullable = false;
        // SnoozeDays is an int?, so no nullability flags are set and a JSON null reads back as a
        // null value rather than an error.
        var info2 = new JsonPropertyInfoValues<int?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallOutcomeDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallOutcomeDto)obj).SnoozeDays,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallOutcomeDto)obj).SnoozeDays = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "SnoozeDays",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallOutcomeDto).GetProperty("SnoozeDays", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int?), global::System.Array.Empty<global::System.Type>(), null)
        };
        properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int?>(options, info2);
        // MovesTo gets no nullability flags, unlike Name, so a null value is accepted even when
        // nullable annotations are enforced.
        var info3 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallOutcomeDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallOutcomeDto)obj).MovesTo,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallOutcomeDto)obj).MovesTo = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "MovesTo",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallOutcomeDto).GetProperty("MovesTo", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
        };
        properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info3);
        // CountsAsContactAttempt is a value type, so null never applies. A missing JSON member
        // leaves the bool at its default, false.
        var info4 = new JsonPropertyInfoValues<bool>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallOutcomeDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallOutcomeDto)obj).CountsAsContactAttempt,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallOutcomeDto)obj).CountsAsContactAttempt = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "CountsAsContactAttempt",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallOutcomeDto).GetProperty("CountsAsContactAttempt", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)
        };
        properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info4);
        // ProviderCancelReason, like MovesTo, carries no nullability flags and therefore accepts
        // null in both directions.
        var info5 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallOutcomeDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallOutcomeDto)obj).ProviderCancelReason,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallOutcomeDto)obj).ProviderCancelReason = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "ProviderCancelReason",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallOutcomeDto).GetProperty("ProviderCancelReason", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
        };
        properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info5);
        // The caller owns the returned array. It is built once per options instance, when the
        // property metadata is first requested.
        return properties;
    }

    /// <summary>
    /// Fast-path writer for the outcome DTO. It emits members directly instead of walking the
    /// property array, and a null DTO becomes a JSON null rather than an empty object. For example,
    /// Name "Busy", SnoozeDays 2, MovesTo null, CountsAsContactAttempt true and
    /// ProviderCancelReason null produce one object with those five members, the two nulls written
    /// as JSON null.
    /// </summary>
    private void PipelineTemplateCallOutcomeDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallOutcomeDto value)
    {
        if (value is null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();
        // Utf8JsonWriter.WriteString writes a JSON null when the string argument is null, so a
        // null Name is emitted as null here even though its metadata marks it non-nullable.
        writer.WriteString(PropName_name, value.Name);
        // The writer has no overload that takes an int?, so the property name is written first and
        // the value is then delegated to the NullableInt32 type info. A SnoozeDays of 3 writes 3
        // and a null writes null.
        writer.WritePropertyName(PropName_snoozeDays);
        global::System.Text.Json.JsonSerializer.Serialize(writer, value.SnoozeDays, NullableInt32);
        writer.WriteString(PropName_movesTo, value.MovesTo);
        // CountsAsContactAttempt is written as a JSON true or false literal, never as a string.
        writer.WriteBoolean(PropName_countsAsContactAttempt, value.CountsAsContactAttempt);
        writer.WriteString(PropName_providerCancelReason, value.ProviderCancelReason);
        writer.WriteEndObject();
    }

#endregion

#region JsonTypeInfo<PipelineTemplateCallQueueDto>

    /// <summary>
    /// The associated <see cref="System.Text.Json.Serialization.Metadata.JsonTypeInfo{T}"/> for <see cref="global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallQueueDto"/>.
    /// </summary>
    public JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallQueueDto> PipelineTemplateCallQueueDto => _PipelineTemplateCallQueueDto ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallQueueDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallQueueDto));

    /// <summary>
    /// Builds the JsonTypeInfo for the queue DTO. If the options already register a custom
    /// converter for this type, that converter-backed info is kept and none of the generated
    /// creator, property or handler wiring below is used.
    /// </summary>
    private JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallQueueDto> Create_PipelineTemplateCallQueueDto(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallQueueDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallQueueDto> jsonTypeInfo))
        {
            // Only the object-metadata path runs when no custom converter is registered. It
            // describes how to construct the DTO and where its properties come from.
            var objectInfo = new JsonObjectInfoValues<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallQueueDto>
            {
                // Deserialization depends on a public or non-public parameterless constructor.
                // Because no parameterized creator is given, the DTO is first created empty and
                // then filled through the property setters.
                ObjectCreator = static () => new global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallQueueDto(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => PipelineTemplateCallQueueDtoPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallQueueDto).GetConstructor(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, global::System.Array.Empty<global::System.Type>(), null),
                SerializeHandler = PipelineTemplateCallQueueDtoSerializeHandler,
                PolymorphismOptions = new JsonPolymorphismOptions(),
                TypeClassifierFactory = null
            };

            jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallQueueDto>(options, objectInfo);
            // Default number handling means numbers in this type are neither read from nor written
            // as JSON strings.
            jsonTypeInfo.NumberHandling = default;
        }

        // Runs on both branches, so even a converter-backed type info is recorded as coming from
        // this context.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }


    /// <summary>
    /// Builds the four property descriptors for the queue DTO. Their order matches the members
    /// written by its serialize handler.
    /// </summary>
    private static JsonPropertyInfo[] PipelineTemplateCallQueueDtoPropInit(JsonSerializerOptions options)
    {
        // Sized for exactly four descriptors, so adding a property without enlarging this array
        // throws at index 4.
        var properties = new JsonPropertyInfo[4];
        var info1 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallQueueDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallQueueDto)obj).Stage,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallQueueDto)obj).Stage = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Stage",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallQueueDto).GetProperty("Stage", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
        };
        properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info1);
        // Stage is marked non-nullable in both directions. Under enforced nullable annotations, a
        // JSON null for it fails.
        properties[0].IsGetNullable = false;
        properties[0].IsSetNullable = false;
        var info2 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallQueueDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallQueueDto)obj).Description,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallQueueDto)obj).Description = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Description",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallQueueDto).GetProperty("Description", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null)
        };
        properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info2);
        // Description has the same non-nullable marking as Stage, with the same consequence for a
        // JSON null.
        properties[1].IsGetNullable = false;
        properties[1].IsSetNullable = false;
        var info3 = new JsonPropertyInfoValues<bool>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallQueueDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallQueueDto)obj).IncludeRenew,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallQueueDto)obj).IncludeRenew = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "IncludeRenew",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallQueueDto).GetProperty("IncludeRenew", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null)
        };
        // IncludeRenew is a bool with no nullability flags. An absent member deserializes as
        // false.
        properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info3);
        // Outcomes is a list of the outcome DTO described in the first region. Its element
        // metadata is resolved through the options when the list is read or written.
        var info4 = new JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallOutcomeDto>>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallQueueDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallQueueDto)obj).Outcomes,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallQueueDto)obj).Outcomes = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = default,
            PropertyName = "Outcomes",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallQueueDto).GetProperty("Outcomes", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallOutcomeDto>), global::System.Array.Empty<global::System.Type>(), null)
        };
        properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallOutcomeDto>>(options, info4);
        // The list itself is marked non-nullable, so when annotations are enforced a JSON null for
        // Outcomes is rejected. An empty array is still valid.
        properties[3].IsGetNullable = false;
        properties[3].IsSetNullable = false;
        return properties;
    }

    /// <summary>
    /// Fast-path writer for the queue DTO. It mirrors the outcome handler: null becomes JSON null,
    /// and otherwise Stage, Description, IncludeRenew and Outcomes are written in that order.
    /// </summary>
    private void PipelineTemplateCallQueueDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.Pipelines.PipelineTemplateCallQueueDto value)
    {
        if (value is null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();
        writer.WriteString(PropName_stage, value.Stage);
        // As with Name, a null Description is written as JSON null here despite its non-nullable
        // metadata, because WriteString accepts a null string.
        writer.WriteString(PropName_description, value.Description);
        writer.WriteBoolean(PropName_includeRenew, value.IncludeRenew);
        // The member name is written first because the list handler below writes only the array
        // value. Reversing these two calls would produce invalid JSON.
        writer.WritePropertyName(PropName_outcomes);
        // The list is passed to the generated list handler rather than JsonSerializer, which keeps
        // the nested outcomes on a direct-write path too.
        ListPipelineTemplateCallOutcomeDtoSerializeHandler(writer, value.Outcomes);
        // Closes the queue object. It must pair with the WriteStartObject above on every non-null
        // path, or the writer is left with an unclosed object.
        writer.WriteEndObject();
    }

#endregion

#region JsonTypeInfo<PipelineTemplateDto>

    /// <summary>
    /// The associated <see cref="System.Text.Json.Serialization.Metadata.JsonTypeInfo{T}"/> for <see cref="global::Galtaro.Data.Dto.Pipelines.PipelineTemplateDto"/>.
    /// </summary>
    public JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateDto> PipelineTemplateDto => _PipelineTemplateDto ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Pipelines.PipelineTemplateDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Pipelines.PipelineTemplateDto));

#endregion
}
