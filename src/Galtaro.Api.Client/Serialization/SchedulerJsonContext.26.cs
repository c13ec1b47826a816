/*
 * Supplies System.Text.Json metadata for the scheduler work-week DTOs: a cached type-info accessor
 * for WorkWeekDto, per-property accessors for WorkWeekDayDto, a direct writer for WorkWeekDayDto,
 * and the factory that builds WorkWeekDto's object metadata. Create_WorkWeekDto first asks for
 * runtime-converter metadata and builds object metadata only if none comes back. In both cases it
 * marks this context as the resolver. The WorkWeekDayDto property list and its writer describe the
 * same six values in the same order, so a change to one must be matched in the other.
 */
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;

namespace Galtaro.Api.Client.Serialization;

public partial class SchedulerJsonContext
{
    /// <summary>
    /// The first read resolves the type info through Options and caches it in _WorkWeekDto via ??=,
    /// so later reads skip the lookup; the cast requires Options to resolve this type to a
    /// JsonTypeInfo&lt;WorkWeekDto&gt;.
    /// </summary>
    public JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.WorkWeekDto> WorkWeekDto => _WorkWeekDto ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.WorkWeekDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Scheduler.WorkWeekDto));

    /// <summary>
    /// Builds one descriptor per WorkWeekDayDto property. Each has a null Converter and
    /// NumberHandling, so both come from options, and a null JsonPropertyName, so the JSON name
    /// derives from PropertyName under the options' naming rules.
    /// </summary>
    private static JsonPropertyInfo[] WorkWeekDayDtoPropInit(JsonSerializerOptions options)
    {
        // The length must equal the number of descriptors filled below; an unfilled slot would
        // stay null.
        var properties = new JsonPropertyInfo[6];

        // DayOfWeek is typed as a plain int here, so it reads and writes as a JSON number, not an
        // enum name.
        var info0 = new JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.WorkWeekDayDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.WorkWeekDayDto)obj).DayOfWeek,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.WorkWeekDayDto)obj).DayOfWeek = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "DayOfWeek",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.WorkWeekDayDto).GetProperty("DayOfWeek", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
        };

        // Binding each descriptor to options is what lets its converter be resolved from that
        // options instance.
        properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

        // AttributeProviderFactory finds the property by name, binding flags and exact type, so
        // renaming or retyping the DTO property requires updating that lookup string and type too.
        var info1 = new JsonPropertyInfoValues<bool>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.WorkWeekDayDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.WorkWeekDayDto)obj).IsOff,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.WorkWeekDayDto)obj).IsOff = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "IsOff",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.WorkWeekDayDto).GetProperty("IsOff", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
        };

        properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);

        // StartTime and EndTime are nullable, so a missing time round-trips as JSON null rather
        // than a default TimeOnly.
        var info2 = new JsonPropertyInfoValues<global::System.TimeOnly?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.WorkWeekDayDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.WorkWeekDayDto)obj).StartTime,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.WorkWeekDayDto)obj).StartTime = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "StartTime",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.WorkWeekDayDto).GetProperty("StartTime", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.TimeOnly?), global::System.Array.Empty<global::System.Type>(), null),
        };

        properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);

        var info3 = new JsonPropertyInfoValues<global::System.TimeOnly?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.WorkWeekDayDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.WorkWeekDayDto)obj).EndTime,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.WorkWeekDayDto)obj).EndTime = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "EndTime",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.WorkWeekDayDto).GetProperty("EndTime", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.TimeOnly?), global::System.Array.Empty<global::System.Type>(), null),
        };

        properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);

        // The address ids are int?, so a null id stays distinct from zero.
        var info4 = new JsonPropertyInfoValues<int?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.WorkWeekDayDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.WorkWeekDayDto)obj).StartEntityAddressId,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.WorkWeekDayDto)obj).StartEntityAddressId = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "StartEntityAddressId",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.WorkWeekDayDto).GetProperty("StartEntityAddressId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int?), global::System.Array.Empty<global::System.Type>(), null),
        };

        properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info4);

        var info5 = new JsonPropertyInfoValues<int?>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.WorkWeekDayDto),
            Converter = null,
            Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.WorkWeekDayDto)obj).EndEntityAddressId,
            Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.WorkWeekDayDto)obj).EndEntityAddressId = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "EndEntityAddressId",
            JsonPropertyName = null,
            AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.WorkWeekDayDto).GetProperty("EndEntityAddressId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int?), global::System.Array.Empty<global::System.Type>(), null),
        };

        properties[5] = JsonMetadataServices.CreatePropertyInfo(options, info5);

        // Index order matches the write order in WorkWeekDayDtoSerializeHandler, which keeps the
        // metadata and the direct writer aligned.
        return properties;
    }

    /// <summary>
    /// Writes a WorkWeekDayDto straight to the writer without going through the descriptors above,
    /// using the cached PropName_ names. Any property added or renamed in the initializer must be
    /// added here as well.
    /// </summary>
    private void WorkWeekDayDtoSerializeHandler(Utf8JsonWriter writer, global::Galtaro.Data.Dto.Scheduler.WorkWeekDayDto value)
    {
        // A null DTO becomes a JSON null literal instead of an empty object.
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();
        // The two non-nullable members use the primitive writer calls directly, since they can
        // never be null.
        writer.WriteNumber(PropName_dayOfWeek, value.DayOfWeek);
        writer.WriteBoolean(PropName_isOff, value.IsOff);
        // Each nullable member gets its name written unconditionally, then its value through the
        // nullable type info. A null StartTime therefore still emits the startTime property,
        // followed by null, rather than omitting it.
        writer.WritePropertyName(PropName_startTime);
        JsonSerializer.Serialize(writer, value.StartTime, NullableTimeOnly);
        writer.WritePropertyName(PropName_endTime);
        JsonSerializer.Serialize(writer, value.EndTime, NullableTimeOnly);
        writer.WritePropertyName(PropName_startEntityAddressId);
        JsonSerializer.Serialize(writer, value.StartEntityAddressId, NullableInt32);
        writer.WritePropertyName(PropName_endEntityAddressId);
        JsonSerializer.Serialize(writer, value.EndEntityAddressId, NullableInt32);
        writer.WriteEndObject();
    }

    private JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.WorkWeekDto> Create_WorkWeekDto(JsonSerializerOptions options)
    {
        // If the call yields runtime-converter metadata, that result is used as is and the
        // object-metadata block below is skipped.
        if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Scheduler.WorkWeekDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.WorkWeekDto> jsonTypeInfo))
        {
            // Describes WorkWeekDto as an object built through a parameterless constructor and
            // then filled by property setters.
            var objectInfo = new JsonObjectInfoValues<global::Galtaro.Data.Dto.Scheduler.WorkWeekDto>
            {
                // Deserialization needs this public or accessible no-argument constructor, because
                // no parameterized constructor creator is supplied.
                ObjectCreator = static () => new global::Galtaro.Data.Dto.Scheduler.WorkWeekDto(),
                ObjectWithParameterizedConstructorCreator = null,
                PropertyMetadataInitializer = _ => WorkWeekDtoPropInit(options),
                ConstructorParameterMetadataInitializer = null,
                ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.WorkWeekDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, global::System.Array.Empty<global::System.Type>(), null),
                SerializeHandler = WorkWeekDtoSerializeHandler,
                PolymorphismOptions = new JsonPolymorphismOptions(),
                TypeClassifierFactory = null,
            };

            // CreateObjectInfo combines the creator, property initializer and handler into the
            // final metadata for these options.
            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Scheduler.WorkWeekDto>(options, objectInfo);
            // A null value leaves number handling to the options' default.
            jsonTypeInfo.NumberHandling = null;
        }

        // Set in both branches, so metadata from a runtime converter also reports this context as
        // its source.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
}
