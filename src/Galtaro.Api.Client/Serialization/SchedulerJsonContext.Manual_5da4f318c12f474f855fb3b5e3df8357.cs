/*
 * Supplies System.Text.Json metadata and direct writers for several scheduler DTOs on a serializer
 * context. Each public JsonTypeInfo property caches its value after the first call to
 * Options.GetTypeInfo, which resolves the type through the context into the matching Create_
 * method. A Create_ method builds object metadata unless a runtime converter helper already yields
 * one, and in both cases marks this context as the originating resolver. The serialize handlers
 * write objects straight to a Utf8JsonWriter in a fixed property order, handing nested or
 * special-typed members to other handlers or type infos. The property initializer describes each
 * member's accessors and nullability for the metadata-driven path.
 */
namespace Galtaro.Api.Client.Serialization;

using System;
using System.Text.Json;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.Scheduler;

public partial class SchedulerJsonContext
{
    /// <summary>
    /// Writes a day plan as one JSON object, or JSON null when the plan itself is null. Every
    /// property is written whether or not its value is null, because this path applies no ignore
    /// conditions.
    /// </summary>
    private void WorkDayPlanDtoSerializeHandler(Utf8JsonWriter writer, WorkDayPlanDto value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();
        writer.WriteNumber(PropName_entityId, value.EntityId);
        writer.WritePropertyName(PropName_date);
        // DateOnly here is the context's JsonTypeInfo property, not the System type, so the
        // converter it carries decides how the date text is formatted.
        JsonSerializer.Serialize(writer, value.Date, DateOnly);
        writer.WriteBoolean(PropName_isOff, value.IsOff);
        writer.WritePropertyName(PropName_start);
        // Start and End are nullable, so a missing time is written as "start": null rather than
        // being left out.
        JsonSerializer.Serialize(writer, value.Start, NullableDateTime);
        writer.WritePropertyName(PropName_end);
        JsonSerializer.Serialize(writer, value.End, NullableDateTime);
        writer.WritePropertyName(PropName_startLocation);
        // The property name must be written before the nested handler runs, because that handler
        // writes only the value and has no name of its own.
        OptimizerPointDtoSerializeHandler(writer, value.StartLocation);
        writer.WritePropertyName(PropName_endLocation);
        OptimizerPointDtoSerializeHandler(writer, value.EndLocation);
        // Utf8JsonWriter.WriteString writes JSON null when the string is null, so a missing Source
        // still appears as a key.
        writer.WriteString(PropName_source, value.Source);
        writer.WriteEndObject();
    }

    /// <summary>
    /// The first access fills the backing field through the options' resolver chain, which ends in
    /// Create_WorkHoursAddressOptionDto. Later reads return the cached instance.
    /// </summary>
    public JsonTypeInfo<WorkHoursAddressOptionDto> WorkHoursAddressOptionDto =>
        _WorkHoursAddressOptionDto ?? (_WorkHoursAddressOptionDto = (JsonTypeInfo<WorkHoursAddressOptionDto>)Options.GetTypeInfo(typeof(WorkHoursAddressOptionDto)));

    /// <summary>
    /// Builds the metadata for the address option once per options instance, and the result is then
    /// cached by the property above.
    /// </summary>
    private JsonTypeInfo<WorkHoursAddressOptionDto> Create_WorkHoursAddressOptionDto(JsonSerializerOptions options)
    {
        // When the helper already supplies a type info, the object metadata below is skipped and
        // only the resolver is stamped on the result.
        if (!TryGetTypeInfoForRuntimeCustomConverter<WorkHoursAddressOptionDto>(options, out JsonTypeInfo<WorkHoursAddressOptionDto> jsonTypeInfo))
        {
            // Instances come from the parameterless constructor. Property metadata is built lazily
            // through WorkHoursAddressOptionDtoPropInit, and SerializeHandler supplies the fast
            // writing path.
            JsonObjectInfoValues<WorkHoursAddressOptionDto> objectInfo = new JsonObjectInfoValues<WorkHoursAddressOptionDto>
            {
                ObjectCreator = () => new WorkHoursAddressOptionDto(),
                PropertyMetadataInitializer = _ => WorkHoursAddressOptionDtoPropInit(options),
                ConstructorAttributeProviderFactory = () => typeof(WorkHoursAddressOptionDto).GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, Array.Empty<Type>(), null),
                SerializeHandler = WorkHoursAddressOptionDtoSerializeHandler,
                PolymorphismOptions = new JsonPolymorphismOptions()
            };

            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
            // A null NumberHandling lets the serializer options' number handling apply to this
            // type.
            jsonTypeInfo.NumberHandling = null;
        }

        // Set on both branches, so any info this method returns is tied back to this context.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }

    /// <summary>
    /// Returns five entries in declaration order: EntityAddressId, Label, Owner, IsPrimary,
    /// HasLocation. WorkHoursAddressOptionDtoSerializeHandler writes the same five members in the
    /// same order. Each getter and setter casts the object to WorkHoursAddressOptionDto, so any
    /// other instance throws InvalidCastException.
    /// </summary>
    private static JsonPropertyInfo[] WorkHoursAddressOptionDtoPropInit(JsonSerializerOptions options)
    {
        JsonPropertyInfo[] properties = new JsonPropertyInfo[5];

        JsonPropertyInfoValues<int> info0 = new JsonPropertyInfoValues<int>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(WorkHoursAddressOptionDto),
            Converter = null,
            Getter = static (obj) => ((WorkHoursAddressOptionDto)obj).EntityAddressId,
            Setter = static (obj, value) => ((WorkHoursAddressOptionDto)obj).EntityAddressId = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "EntityAddressId",
            JsonPropertyName = null,
            AttributeProviderFactory = () => typeof(WorkHoursAddressOptionDto).GetProperty("EntityAddressId", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(int), Type.EmptyTypes, null),
        };
        // Converter is null, so the int converter comes from the options. JsonPropertyName is
        // null, so the name follows PropertyName and the options' naming policy.
        properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

        JsonPropertyInfoValues<string> info1 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(WorkHoursAddressOptionDto),
            Converter = null,
            Getter = static (obj) => ((WorkHoursAddressOptionDto)obj).Label,
            Setter = static (obj, value) => ((WorkHoursAddressOptionDto)obj).Label = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Label",
            JsonPropertyName = null,
            AttributeProviderFactory = () => typeof(WorkHoursAddressOptionDto).GetProperty("Label", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(string), Type.EmptyTypes, null),
        };
        properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);
        // Marks Label as a non-nullable reference. When the options respect nullable annotations,
        // a null Label is rejected when written or read; otherwise these flags have no effect.
        properties[1].IsGetNullable = false;
        properties[1].IsSetNullable = false;

        JsonPropertyInfoValues<string> info2 = new JsonPropertyInfoValues<string>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(WorkHoursAddressOptionDto),
            Converter = null,
            Getter = static (obj) => ((WorkHoursAddressOptionDto)obj).Owner,
            Setter = static (obj, value) => ((WorkHoursAddressOptionDto)obj).Owner = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "Owner",
            JsonPropertyName = null,
            AttributeProviderFactory = () => typeof(WorkHoursAddressOptionDto).GetProperty("Owner", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(string), Type.EmptyTypes, null),
        };
        properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);
        // Owner gets the same non-nullable marking as Label, with the same dependence on the
        // options.
        properties[2].IsGetNullable = false;
        properties[2].IsSetNullable = false;

        JsonPropertyInfoValues<bool> info3 = new JsonPropertyInfoValues<bool>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(WorkHoursAddressOptionDto),
            Converter = null,
            Getter = static (obj) => ((WorkHoursAddressOptionDto)obj).IsPrimary,
            Setter = static (obj, value) => ((WorkHoursAddressOptionDto)obj).IsPrimary = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "IsPrimary",
            JsonPropertyName = null,
            AttributeProviderFactory = () => typeof(WorkHoursAddressOptionDto).GetProperty("IsPrimary", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(bool), Type.EmptyTypes, null),
        };
        // The bool properties need no nullability flags because a value type can never hold null.
        properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);

        JsonPropertyInfoValues<bool> info4 = new JsonPropertyInfoValues<bool>
        {
            IsProperty = true,
            IsPublic = true,
            IsVirtual = false,
            DeclaringType = typeof(WorkHoursAddressOptionDto),
            Converter = null,
            Getter = static (obj) => ((WorkHoursAddressOptionDto)obj).HasLocation,
            Setter = static (obj, value) => ((WorkHoursAddressOptionDto)obj).HasLocation = value,
            IgnoreCondition = null,
            HasJsonInclude = false,
            IsExtensionData = false,
            NumberHandling = null,
            PropertyName = "HasLocation",
            JsonPropertyName = null,
            AttributeProviderFactory = () => typeof(WorkHoursAddressOptionDto).GetProperty("HasLocation", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, typeof(bool), Type.EmptyTypes, null),
        };
        properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info4);

        return properties;
    }

    /// <summary>
    /// Fast writer for the address option. It writes null for a null instance; otherwise it writes
    /// the five members in the same order as the property initializer.
    /// </summary>
    private void WorkHoursAddressOptionDtoSerializeHandler(Utf8JsonWriter writer, WorkHoursAddressOptionDto value)
    {
        if (value == null)
        {
            writer.WriteNullValue();
            return;
        }

        writer.WriteStartObject();
        writer.WriteNumber(PropName_entityAddressId, value.EntityAddressId);
        // Label and Owner go through WriteString, so on this path a null string is written as JSON
        // null rather than being rejected.
        writer.WriteString(PropName_label, value.Label);
        writer.WriteString(PropName_owner, value.Owner);
        writer.WriteBoolean(PropName_isPrimary, value.IsPrimary);
        writer.WriteBoolean(PropName_hasLocation, value.HasLocation);
        writer.WriteEndObject();
    }

    /// <summary>
    /// Lazily resolves and caches the WorkWeekDayDto metadata, following the same pattern as the
    /// address option property.
    /// </summary>
    public JsonTypeInfo<WorkWeekDayDto> WorkWeekDayDto =>
        _WorkWeekDayDto ?? (_WorkWeekDayDto = (JsonTypeInfo<WorkWeekDayDto>)Options.GetTypeInfo(typeof(WorkWeekDayDto)));

    /// <summary>
    /// Follows the same steps as Create_WorkHoursAddressOptionDto: skip building when the helper
    /// supplies an info, otherwise use the parameterless constructor, lazy property metadata and
    /// the fast serialize handler.
    /// </summary>
    private JsonTypeInfo<WorkWeekDayDto> Create_WorkWeekDayDto(JsonSerializerOptions options)
    {
        if (!TryGetTypeInfoForRuntimeCustomConverter<WorkWeekDayDto>(options, out JsonTypeInfo<WorkWeekDayDto> jsonTypeInfo))
        {
            JsonObjectInfoValues<WorkWeekDayDto> objectInfo = new JsonObjectInfoValues<WorkWeekDayDto>
            {
                ObjectCreator = () => new WorkWeekDayDto(),
                PropertyMetadataInitializer = _ => WorkWeekDayDtoPropInit(options),
                ConstructorAttributeProviderFactory = () => typeof(WorkWeekDayDto).GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null, Array.Empty<Type>(), null),
                SerializeHandler = WorkWeekDayDtoSerializeHandler,
                PolymorphismOptions = new JsonPolymorphismOptions()
            };

            jsonTypeInfo = JsonMetadataServices.CreateObjectInfo(options, objectInfo);
            // Defers number handling to the options, as for the other types.
            jsonTypeInfo.NumberHandling = null;
        }

        // Stamped after either branch, so the returned info always names this context as its
        // resolver.
        jsonTypeInfo.OriginatingResolver = this;
        return jsonTypeInfo;
    }
}
