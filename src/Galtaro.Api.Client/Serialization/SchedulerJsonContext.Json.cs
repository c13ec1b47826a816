// Source Generator-based JsonSerializerContext partial
#pragma warning disable CS8618, CS0109, SA1121, SA1129, SA1202, SA1203, SA1204, SA1205, SA1402, SA1509

namespace Galtaro.Api.Client.Serialization
{
    using System.Collections.Generic;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;
    using Galtaro.Data.Dto.Scheduler;

    // The attributes set the options this context works with: camelCase property names and compact
    // output with no indentation. Each JsonSerializable entry registers a DTO or a List of DTOs
    // that the context can give metadata for. For example, the CLR property CalendarId is written
    // as "calendarId" because no JsonPropertyName overrides it. The class also implements
    // IJsonTypeInfoResolver, so it can sit in a JsonSerializerOptions resolver chain. A type that
    // is missing from this list cannot be resolved through this context.
    [System.Text.Json.Serialization.JsonSourceGenerationOptionsAttribute(GenerationMode = JsonSourceGenerationMode.Default, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, WriteIndented = false)]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.DeletedAppointmentDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.DeletedAppointmentDto>))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentDto>))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentRoleDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentRoleDto>))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.AppointmentAdornmentDto>))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.AppointmentTileData))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.AppointmentTileData>))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.AppointmentTileRequestDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.TileCatalogEntryDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.TileCatalogEntryDto>))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.CalendarTileAssignmentDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::System.String>))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.AdornmentTemplateDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.AdornmentTemplateDto>))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.AdornmentImageDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.AdornmentImageDto>))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.AdornmentToggleDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.CalendarDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.CalendarDto>))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.CalendarDetailDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.EventFilterDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.EventFilterRuleDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.ResourceDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.ResourceDto>))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.CompanyDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.CompanyDto>))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.CalendarEventRoleDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.CalendarEventRoleDto>))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.CalendarMaintenanceDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.CalendarMaintenanceOptionsDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.OptimizerSlotRequestDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.OptimizerSlotResponseDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.OptimizerSlotDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.OptimizerSlotDto>))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.OptimizerStopDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.OptimizerPointDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.OptimizerBookRequestDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.OptimizerBookResponseDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.ReoptimizeRequestDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.ReoptimizeResponseDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.ReoptimizeMoveDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.ReoptimizeMoveDto>))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.ReoptimizeApplyRequestDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.ReoptimizeApplyResponseDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.FlexibilityOptimizerRule))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.CalendarLookupOptionDto>))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.CalendarRoleAssignmentDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.CalendarRoleAssignmentDto>))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentSaveDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.CalendarQuickCreateDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.SchedulerAppointmentMoveDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.AppointmentCopySlotDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.AppointmentCopySlotDto>))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.AppointmentChangesRequestDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.AppointmentChangesDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.DateRangeDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.DateRangeDto>))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.WorkWeekDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.WorkWeekDayDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.WorkWeekDayDto>))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.WorkDayOverrideDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.WorkDayOverrideDto>))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto>))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::Galtaro.Data.Dto.Scheduler.WorkHoursAddressOptionDto))]
    [System.Text.Json.Serialization.JsonSerializableAttribute(typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Scheduler.WorkHoursAddressOptionDto>))]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Text.Json.SourceGeneration", "11.0.15.3018")]
    public partial class SchedulerJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {

        /// <summary>
        /// Writes a ReoptimizeMoveDto straight to the Utf8JsonWriter without building property
        /// metadata, so the order of the writes below is the order of the keys in the output. Only
        /// three values go through other metadata: the Rule object goes through the
        /// FlexibilityOptimizerRule type info, and OpenSlotEventIds goes through the
        /// List&lt;int&gt; handler. Every other member is written directly with WriteNumber or
        /// WriteString under its pre-encoded camelCase name. If a property is added to the DTO, it
        /// must also be added here, or this path will leave it out of the output.
        /// </summary>
        private void ReoptimizeMoveDtoSerializeHandler(Utf8JsonWriter writer, global::Galtaro.Data.Dto.Scheduler.ReoptimizeMoveDto? value)
        {
            // A null DTO becomes the JSON literal null instead of an empty object. The early
            // return keeps the writer from opening an object that would never be closed.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            // The start and end object calls must stay balanced. With default writer validation, a
            // missing WriteEndObject or an extra property outside an object throws
            // InvalidOperationException.
            writer.WriteStartObject();
            writer.WriteNumber(PropName_eventId, value.EventId);
            writer.WriteString(PropName_eventName, value.EventName);
            // Writing the name alone leaves the writer waiting for a value. The Serialize call on
            // the next line must supply it, so these two lines must stay together and in this
            // order.
            writer.WritePropertyName(PropName_rule);
            // Rule is serialized through the FlexibilityOptimizerRule metadata that this context
            // exposes, so its nested shape follows that type's own handler or converter and is not
            // inlined here.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.Rule, FlexibilityOptimizerRule);
            // The resource and time fields come in from/to pairs. Together they describe where the
            // event sits now and where the move would put it.
            writer.WriteNumber(PropName_fromResourceId, value.FromResourceId);
            writer.WriteString(PropName_fromResourceName, value.FromResourceName);
            writer.WriteString(PropName_fromStart, value.FromStart);
            writer.WriteString(PropName_fromEnd, value.FromEnd);
            writer.WriteNumber(PropName_toResourceId, value.ToResourceId);
            writer.WriteString(PropName_toResourceName, value.ToResourceName);
            writer.WriteString(PropName_toStart, value.ToStart);
            writer.WriteString(PropName_toEnd, value.ToEnd);
            // The savings figures are written as plain JSON numbers, so their precision follows
            // the CLR types of SavedDriveMinutes and SavedMiles.
            writer.WriteNumber(PropName_savedDriveMinutes, value.SavedDriveMinutes);
            writer.WriteNumber(PropName_savedMiles, value.SavedMiles);
            // As with Rule, the name is written first and the list handler on the next line writes
            // the array value, or null when the list is null.
            writer.WritePropertyName(PropName_openSlotEventIds);
            ListInt32SerializeHandler(writer, value.OpenSlotEventIds);
            writer.WriteEndObject();
        }

        /// <summary>
        /// This property returns the metadata for ReoptimizeRequestDto and caches it in the
        /// property's backing field on first use. Later reads return the cached instance without
        /// asking Options again. If two threads read it before it is set, both may call
        /// GetTypeInfo, and the field keeps whichever result was assigned last.
        /// </summary>
        public JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.ReoptimizeRequestDto> ReoptimizeRequestDto
        {
            get => field ?? (field = (JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.ReoptimizeRequestDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Scheduler.ReoptimizeRequestDto)));
        }

        /// <summary>
        /// Builds the metadata for ReoptimizeRequestDto for the given options. If the options hold
        /// a converter for this type, that converter-based info is used and the object description
        /// below is skipped. Otherwise the type is described as an object that is created with its
        /// parameterless constructor, has five properties, and uses
        /// ReoptimizeRequestDtoSerializeHandler for fast writing.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.ReoptimizeRequestDto> Create_ReoptimizeRequestDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // TryGetTypeInfoForRuntimeCustomConverter lets a converter registered on the options
            // at runtime take priority over the metadata built in this method.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Scheduler.ReoptimizeRequestDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.ReoptimizeRequestDto> jsonTypeInfo))
            {
                // The property list is given as a delegate, so ReoptimizeRequestDtoPropInit runs
                // only when the serializer first needs the properties. The constructor attribute
                // provider reflects over the type only when attributes are actually asked for. No
                // parameterized constructor or polymorphic classifier is set, so deserialization
                // always creates the object with new() and then fills it through the setters.
                JsonObjectInfoValues<global::Galtaro.Data.Dto.Scheduler.ReoptimizeRequestDto> objectInfo = new()
                {
                    ObjectCreator = () => new global::Galtaro.Data.Dto.Scheduler.ReoptimizeRequestDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ReoptimizeRequestDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Scheduler.ReoptimizeRequestDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = ReoptimizeRequestDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };

                // CreateObjectInfo combines the object description with the options into the final
                // JsonTypeInfo, including the fast-path SerializeHandler.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Scheduler.ReoptimizeRequestDto>(options, objectInfo);
                // Setting NumberHandling to null means the type has no number handling of its own,
                // so the options' setting (for example, whether numbers may be read from strings)
                // applies.
                jsonTypeInfo.NumberHandling = null;
            }
            // OriginatingResolver is set on both paths, including the converter path, so the
            // returned info is marked as coming from this context whichever branch built it.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        /// <summary>
        /// Returns one descriptor for each serialized property of ReoptimizeRequestDto, in
        /// declaration order: CalendarId, StartDate, Days, ResourceIds and MinimumSavingMinutes.
        /// The array length of 5 must match the number of descriptors filled in. A smaller array
        /// would throw IndexOutOfRangeException, and a larger one would leave null entries. The
        /// getters and setters are static lambdas that cast the boxed object to the DTO, so they
        /// access the members directly without reflection.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] ReoptimizeRequestDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[5];

            // CalendarId is a non-nullable int. If the key is missing from the JSON, the setter is
            // not called and the value stays as the constructor left it.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.ReoptimizeRequestDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.ReoptimizeRequestDto)obj).CalendarId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.ReoptimizeRequestDto)obj).CalendarId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CalendarId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.ReoptimizeRequestDto).GetProperty("CalendarId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // CreatePropertyInfo binds the descriptor to the options, so the converter for the int
            // value is looked up from the options and not from this descriptor, which has
            // Converter set to null.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info0);

            // StartDate is a DateOnly value. Its text format comes from whatever DateOnly
            // converter the options resolve, because no converter is given here.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.DateOnly>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.ReoptimizeRequestDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.ReoptimizeRequestDto)obj).StartDate,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.ReoptimizeRequestDto)obj).StartDate = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "StartDate",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.ReoptimizeRequestDto).GetProperty("StartDate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::System.DateOnly), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info1);

            // Days is nullable. A JSON null sets it to null, a number such as 7 sets it to 7, and
            // a missing key leaves its initial value.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.ReoptimizeRequestDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.ReoptimizeRequestDto)obj).Days,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.ReoptimizeRequestDto)obj).Days = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Days",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.ReoptimizeRequestDto).GetProperty("Days", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::System.Nullable<int>), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info2);

            // ResourceIds is read as a List<int>, so a JSON array such as [3, 8] becomes a list
            // with two elements in that order.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<int>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.ReoptimizeRequestDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.ReoptimizeRequestDto)obj).ResourceIds,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.ReoptimizeRequestDto)obj).ResourceIds = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ResourceIds",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.ReoptimizeRequestDto).GetProperty("ResourceIds", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::System.Collections.Generic.List<int>), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info3);

            // MinimumSavingMinutes follows the same nullable-int rules as Days, so a JSON null and
            // a missing key are both accepted.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.ReoptimizeRequestDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.ReoptimizeRequestDto)obj).MinimumSavingMinutes,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.ReoptimizeRequestDto)obj).MinimumSavingMinutes = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "MinimumSavingMinutes",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.ReoptimizeRequestDto).GetProperty("MinimumSavingMinutes", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, typeof(global::System.Nullable<int>), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo(options, info4);

            return properties;
        }

        /// <summary>
        /// Fast-path writer for ReoptimizeRequestDto. It writes the same five properties as the
        /// metadata above and in the same order, but without going through the property
        /// descriptors. CalendarId is written directly as a number. StartDate and the two nullable
        /// ints are passed to their own type infos, so their formatting and null handling match the
        /// metadata path. ResourceIds uses the shared List&lt;int&gt; handler.
        /// </summary>
        private void ReoptimizeRequestDtoSerializeHandler(Utf8JsonWriter writer, global::Galtaro.Data.Dto.Scheduler.ReoptimizeRequestDto? value)
        {
            // A null request object is written as the JSON literal null, and nothing else is
            // written.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }

            writer.WriteStartObject();
            // CalendarId is written directly as a JSON number, so a value of 42 produces
            // "calendarId":42.
            writer.WriteNumber(PropName_calendarId, value.CalendarId);
            writer.WritePropertyName(PropName_startDate);
            // DateOnly is passed through its own type info, so this path and the metadata path
            // produce the same date text.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.StartDate, DateOnly);
            writer.WritePropertyName(PropName_days);
            // Serializing through the Nullable<int> type info writes "days":null when Days has no
            // value and "days":7 when it holds 7. The key is written in both cases, not left out.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.Days, NullableInt32);
            writer.WritePropertyName(PropName_resourceIds);
            // Passes ResourceIds to the List<int> handler, which also writes the array for
            // OpenSlotEventIds in the move DTO. A change there affects both outputs.
            ListInt32SerializeHandler(writer, value.ResourceIds);
            writer.WritePropertyName(PropName_minimumSavingMinutes);
            // MinimumSavingMinutes follows the same null-or-number pattern as Days, and its key is
            // always present in the output.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.MinimumSavingMinutes, NullableInt32);
            writer.WriteEndObject();
        }

        /// <summary>
        /// This property works like the request property above: it caches the ReoptimizeResponseDto
        /// metadata in its backing field after the first Options.GetTypeInfo call. A concurrent
        /// first read may resolve it twice before one of the results is stored.
        /// </summary>
        public JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.ReoptimizeResponseDto> ReoptimizeResponseDto
        {
            get => field ?? (field = (JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.ReoptimizeResponseDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Scheduler.ReoptimizeResponseDto)));
        }

        /// <summary>
        /// Builds the ReoptimizeResponseDto metadata in the same two-branch way as the request
        /// type. A runtime converter on the options wins. Otherwise an object description is built
        /// with a parameterless constructor, properties loaded on first use, and
        /// ReoptimizeResponseDtoSerializeHandler as the fast writer.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.ReoptimizeResponseDto> Create_ReoptimizeResponseDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Scheduler.ReoptimizeResponseDto>(options, out JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.ReoptimizeResponseDto> jsonTypeInfo))
            {
                // As for the request, deserialization creates the response with its parameterless
                // constructor and fills it through setters. The property list is built only when
                // first needed.
                JsonObjectInfoValues<global::Galtaro.Data.Dto.Scheduler.ReoptimizeResponseDto> objectInfo = new()
                {
                    ObjectCreator = () => new global::Galtaro.Data.Dto.Scheduler.ReoptimizeResponseDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ReoptimizeResponseDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.Scheduler.ReoptimizeResponseDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = ReoptimizeResponseDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };

                // The options passed in here are the same ones the property initializer closes
                // over, so the type and its properties resolve converters from one set of options.
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Scheduler.ReoptimizeResponseDto>(options, objectInfo);
                // With no type-level number handling, the response's numeric fields follow the
                // number handling set on the options.
                jsonTypeInfo.NumberHandling = null;
            }
            // The resolver is marked on both branches before the info is returned, just as in
            // Create_ReoptimizeRequestDto.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
