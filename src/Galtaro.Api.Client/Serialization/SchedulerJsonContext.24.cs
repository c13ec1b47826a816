/*
 * Supplies System.Text.Json metadata and a direct writer for scheduler DTOs as part of the
 * SchedulerJsonContext partial class. The WorkDayPlanDto property fetches its type info from
 * Options on first read and caches it in a backing field, so later reads return the same instance.
 * WorkDayOverrideDtoPropInit describes the nine serializable properties of WorkDayOverrideDto,
 * each with a typed getter, setter and deferred reflection lookup.
 * WorkDayOverrideDtoSerializeHandler writes the same nine properties straight to a Utf8JsonWriter,
 * handing nested values to the context's DateOnly, NullableTimeOnly and NullableInt32 type infos.
 */
#pragma warning disable
using System.Text.Json.Serialization.Metadata;

namespace Galtaro.Api.Client.Serialization
{
    using global::System;
    using global::System.Collections.Generic;
    using global::System.Diagnostics.CodeAnalysis;
    using global::System.Text.Json;
    using global::System.Text.Json.Serialization;
    using global::System.Text.Json.Serialization.Metadata;
    using global::Galtaro.Data.Dto.Scheduler;

    /// <summary>
    /// Uses JsonSerializableAttribute and JsonSourceGenerationOptionsAttribute to generate
    /// the source code for a JsonSerializerContext-derived class.
    /// </summary>
    public partial class SchedulerJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Gets the JSON metadata for type <see cref="WorkDayPlanDto"/>.
        /// </summary>
        public JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto> WorkDayPlanDto => _WorkDayPlanDto ??= (JsonTypeInfo<global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Scheduler.WorkDayPlanDto));

        /// <summary>
        /// Builds one JsonPropertyInfo per WorkDayOverrideDto property, using the options passed
        /// in. Array position fixes the property order the metadata path uses, which matches the
        /// write order in WorkDayOverrideDtoSerializeHandler (Id first, Note last).
        /// </summary>
        private static JsonPropertyInfo[] WorkDayOverrideDtoPropInit(JsonSerializerOptions options)
        {
            // The length of 9 must equal the number of infoN blocks below. Adding a DTO property
            // without raising this count makes the extra index assignment throw
            // IndexOutOfRangeException.
            var properties = new JsonPropertyInfo[9];

            // Converter and NumberHandling are null, so the int uses whatever the options resolve
            // for int. The getter and setter cast the boxed object straight to WorkDayOverrideDto,
            // so passing any other type throws InvalidCastException.
            var info0 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.WorkDayOverrideDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.WorkDayOverrideDto)obj).Id,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.WorkDayOverrideDto)obj).Id = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.WorkDayOverrideDto).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Each CreatePropertyInfo call binds the description to the options passed into this
            // method, so these infos belong to that options instance.
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

            // EntityId follows the same shape as Id: a non-nullable int property with no custom
            // converter, ignore rule or rename.
            var info1 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.WorkDayOverrideDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.WorkDayOverrideDto)obj).EntityId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.WorkDayOverrideDto)obj).EntityId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EntityId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.WorkDayOverrideDto).GetProperty("EntityId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Slot 1 keeps EntityId second, matching its position in the handler below.
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);

            // DateOnly values go through the DateOnly converter resolved from the options. The
            // handler uses the context's DateOnly type info for the same value.
            var info2 = new JsonPropertyInfoValues<global::System.DateOnly>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.WorkDayOverrideDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.WorkDayOverrideDto)obj).WorkDate,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.WorkDayOverrideDto)obj).WorkDate = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "WorkDate",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.WorkDayOverrideDto).GetProperty("WorkDate", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.DateOnly), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Slot 2 holds WorkDate.
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);

            // IsOff is a plain bool. IgnoreCondition is null here too, so the value is written
            // whether it is true or false.
            var info3 = new JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.WorkDayOverrideDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.WorkDayOverrideDto)obj).IsOff,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.WorkDayOverrideDto)obj).IsOff = value!,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsOff",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.WorkDayOverrideDto).GetProperty("IsOff", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(bool), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Slot 3 holds IsOff.
            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);

            // Declared as TimeOnly?, so both null and a time value are valid when reading and when
            // writing.
            var info4 = new JsonPropertyInfoValues<global::System.TimeOnly?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.WorkDayOverrideDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.WorkDayOverrideDto)obj).StartTime,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.WorkDayOverrideDto)obj).StartTime = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "StartTime",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.WorkDayOverrideDto).GetProperty("StartTime", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.TimeOnly?), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Slot 4 holds StartTime.
            properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info4);

            // EndTime has the same nullable TimeOnly shape as StartTime. Nothing in this metadata
            // relates one to the other, so an EndTime earlier than StartTime is accepted.
            var info5 = new JsonPropertyInfoValues<global::System.TimeOnly?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.WorkDayOverrideDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.WorkDayOverrideDto)obj).EndTime,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.WorkDayOverrideDto)obj).EndTime = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EndTime",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.WorkDayOverrideDto).GetProperty("EndTime", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(global::System.TimeOnly?), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Slot 5 holds EndTime.
            properties[5] = JsonMetadataServices.CreatePropertyInfo(options, info5);

            // A nullable int id. Because IgnoreCondition is null, a missing value still appears as
            // an explicit JSON null.
            var info6 = new JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.WorkDayOverrideDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.WorkDayOverrideDto)obj).StartEntityAddressId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.WorkDayOverrideDto)obj).StartEntityAddressId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "StartEntityAddressId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.WorkDayOverrideDto).GetProperty("StartEntityAddressId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int?), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Slot 6 holds StartEntityAddressId.
            properties[6] = JsonMetadataServices.CreatePropertyInfo(options, info6);

            // EndEntityAddressId has the same nullable int shape as StartEntityAddressId.
            var info7 = new JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.WorkDayOverrideDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.WorkDayOverrideDto)obj).EndEntityAddressId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.WorkDayOverrideDto)obj).EndEntityAddressId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "EndEntityAddressId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.WorkDayOverrideDto).GetProperty("EndEntityAddressId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(int?), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Slot 7 holds EndEntityAddressId.
            properties[7] = JsonMetadataServices.CreatePropertyInfo(options, info7);

            // The reflection lookup in AttributeProviderFactory runs only when the factory is
            // called. It matches by name "Note" and return type string with no index parameters,
            // so renaming or retyping the DTO property makes it find nothing.
            var info8 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Scheduler.WorkDayOverrideDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Scheduler.WorkDayOverrideDto)obj).Note,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Scheduler.WorkDayOverrideDto)obj).Note = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Note",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Scheduler.WorkDayOverrideDto).GetProperty("Note", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, typeof(string), global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // Slot 8 holds Note, the last of the nine.
            properties[8] = JsonMetadataServices.CreatePropertyInfo(options, info8);

            // Returns the filled array. Every slot from 0 to 8 is assigned above, so no entry is
            // left null.
            return properties;
        }

        /// <summary>
        /// Writes a WorkDayOverrideDto as one JSON object without going through per-property
        /// metadata. Property names come from the PropName_ fields, so they must match the names
        /// the metadata path produces, or the two paths give different JSON for the same object.
        /// </summary>
        private void WorkDayOverrideDtoSerializeHandler(Utf8JsonWriter writer, WorkDayOverrideDto? value)
        {
            // A null DTO becomes the JSON literal null instead of an object, and nothing else is
            // written for it.
            if (value is null)
            {
                writer.WriteNullValue();
                return;
            }
            // Properties are written in the same order as the metadata array. Each property is
            // written on every call, so the object always has nine members.
            writer.WriteStartObject();
            // Ints are written as JSON numbers directly. For example, Id 42 gives a number value
            // 42, not a string.
            writer.WriteNumber(PropName_id, value.Id);
            writer.WriteNumber(PropName_entityId, value.EntityId);
            // The name is written first, and the Serialize call that follows supplies its value
            // through the context's DateOnly type info.
            writer.WritePropertyName(PropName_workDate);
            JsonSerializer.Serialize(writer, value.WorkDate, DateOnly);
            // IsOff becomes JSON true or false.
            writer.WriteBoolean(PropName_isOff, value.IsOff);
            writer.WritePropertyName(PropName_startTime);
            // A null StartTime is written as JSON null under the startTime name, so the property
            // is present rather than left out.
            JsonSerializer.Serialize(writer, value.StartTime, NullableTimeOnly);
            writer.WritePropertyName(PropName_endTime);
            JsonSerializer.Serialize(writer, value.EndTime, NullableTimeOnly);
            writer.WritePropertyName(PropName_startEntityAddressId);
            // The nullable ints go through NullableInt32, so a value of 7 becomes the number 7 and
            // no value becomes null.
            JsonSerializer.Serialize(writer, value.StartEntityAddressId, NullableInt32);
            writer.WritePropertyName(PropName_endEntityAddressId);
            JsonSerializer.Serialize(writer, value.EndEntityAddressId, NullableInt32);
            // A null Note becomes JSON null, because Utf8JsonWriter.WriteString writes a null
            // literal for a null string.
            writer.WriteString(PropName_note, value.Note);
            // Closes the object opened above. Leaving it out leaves the writer inside an unclosed
            // object.
            writer.WriteEndObject();
        }
    }
}
