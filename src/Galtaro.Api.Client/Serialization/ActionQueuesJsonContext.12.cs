/*
 * Describes ActionQueueItemDto to System.Text.Json as part of the ActionQueuesJsonContext partial
 * class, in two ways that must stay in step. ActionQueueItemDtoPropInit builds per-property
 * metadata (type, getter, setter, nullability and a lazy reflection hook for attributes) from the
 * caller's JsonSerializerOptions. ActionQueueItemDtoSerializeHandler writes an instance straight
 * to a Utf8JsonWriter without consulting that metadata. Both walk the same twelve properties in
 * the same order, from QueueId to Facts. Property names and nested values are taken from other
 * members of the same context: the PropName_ fields, the list handlers and the
 * ActionQueueItemStatusEnum, NullableInt32 and NullableDateTime type-info members.
 */
namespace Galtaro.Api.Client.Serialization
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Metadata;

    public partial class ActionQueuesJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        /// <summary>
        /// Returns one JsonPropertyInfo per DTO property, bound to the given options, at fixed
        /// indexes 0 to 11 in declaration order. Each entry pairs a static getter and setter
        /// lambda, which cast the boxed object to ActionQueueItemDto, with flags saying it is a
        /// public, non-virtual property. No entry sets a converter, ignore condition, number
        /// handling or explicit JSON name, so all of those are left to the options.
        /// </summary>
        private static JsonPropertyInfo[] ActionQueueItemDtoPropInit(JsonSerializerOptions options)
        {
            // The length must equal the number of entries filled in below. Adding a DTO property
            // without growing this array throws IndexOutOfRangeException, and growing it without
            // filling the slot leaves a null entry.
            JsonPropertyInfo[] properties = new JsonPropertyInfo[12];

            // QueueId is a plain int. Because JsonPropertyName is null, its JSON name comes from
            // PropertyName, passed through the options' naming policy if one is set.
            JsonPropertyInfoValues<int> propInfo1 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto)obj).QueueId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto)obj).QueueId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "QueueId",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto).GetProperty("QueueId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(int), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            // CreatePropertyInfo merges these values with the options, which is where the int
            // converter is resolved, since Converter is null.
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, propInfo1);

            // SourceId follows the same pattern as QueueId: a non-nullable int with no custom
            // converter or number handling.
            JsonPropertyInfoValues<int> propInfo2 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto)obj).SourceId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto)obj).SourceId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "SourceId",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto).GetProperty("SourceId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(int), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, propInfo2);

            // The AttributeProviderFactory lambda runs only when attributes are requested. It
            // finds the property by name, matching both public and non-public instance members,
            // and requires a string return type with no index parameters.
            JsonPropertyInfoValues<string> propInfo3 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto)obj).Title,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto)obj).Title = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Title",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto).GetProperty("Title", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, propInfo3);
            // Title is marked non-nullable for both reading and writing. These two flags only take
            // effect when the options respect nullable annotations; then a null Title is rejected
            // instead of being written or assigned.
            properties[2].IsGetNullable = false;
            properties[2].IsSetNullable = false;

            // Subtitle keeps the default nullability of a reference type, unlike Title, so a null
            // value passes through whatever the options' nullable-annotation setting is.
            JsonPropertyInfoValues<string> propInfo4 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto)obj).Subtitle,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto)obj).Subtitle = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Subtitle",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto).GetProperty("Subtitle", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, propInfo4);

            JsonPropertyInfoValues<global::System.Collections.Generic.List<string>> propInfo5 = new JsonPropertyInfoValues<global::System.Collections.Generic.List<string>>
            {
                // Values is a List<string>. Its element handling is not configured here; it comes
                // from the List<string> metadata that the options resolve.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto)obj).Values,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto)obj).Values = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Values",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto).GetProperty("Values", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::System.Collections.Generic.List<string>), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[4] = JsonMetadataServices.CreatePropertyInfo(options, propInfo5);
            // As with Title, a null Values list counts as a violation only under options that
            // respect nullable annotations.
            properties[4].IsGetNullable = false;
            properties[4].IsSetNullable = false;

            JsonPropertyInfoValues<global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemStatusEnum> propInfo6 = new JsonPropertyInfoValues<global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemStatusEnum>
            {
                // Status uses whatever enum converter the options supply. With no string-enum
                // converter registered, System.Text.Json writes enums as their numeric value.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto)obj).Status,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto)obj).Status = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Status",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto).GetProperty("Status", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemStatusEnum), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[5] = JsonMetadataServices.CreatePropertyInfo(options, propInfo6);

            JsonPropertyInfoValues<global::System.Nullable<int>> propInfo7 = new JsonPropertyInfoValues<global::System.Nullable<int>>
            {
                // ClaimedByUserId is int? and so may hold null; it is serialized as a JSON null
                // when no claim is present.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto)obj).ClaimedByUserId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto)obj).ClaimedByUserId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ClaimedByUserId",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto).GetProperty("ClaimedByUserId", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::System.Nullable<int>), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[6] = JsonMetadataServices.CreatePropertyInfo(options, propInfo7);

            // ClaimedByName is a string with default nullability, so null is allowed in both
            // directions.
            JsonPropertyInfoValues<string> propInfo8 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto)obj).ClaimedByName,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto)obj).ClaimedByName = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ClaimedByName",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto).GetProperty("ClaimedByName", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[7] = JsonMetadataServices.CreatePropertyInfo(options, propInfo8);

            JsonPropertyInfoValues<global::System.Nullable<global::System.DateTime>> propInfo9 = new JsonPropertyInfoValues<global::System.Nullable<global::System.DateTime>>
            {
                // ClaimedTime is DateTime?. With the default DateTime converter, a value is
                // written as an ISO 8601 string and a missing value as null.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto)obj).ClaimedTime,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto)obj).ClaimedTime = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ClaimedTime",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto).GetProperty("ClaimedTime", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::System.Nullable<global::System.DateTime>), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[8] = JsonMetadataServices.CreatePropertyInfo(options, propInfo9);

            JsonPropertyInfoValues<global::System.Nullable<global::System.DateTime>> propInfo10 = new JsonPropertyInfoValues<global::System.Nullable<global::System.DateTime>>
            {
                // SnoozeUntil shares ClaimedTime's type and is handled in the same way.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto)obj).SnoozeUntil,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto)obj).SnoozeUntil = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "SnoozeUntil",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto).GetProperty("SnoozeUntil", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::System.Nullable<global::System.DateTime>), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[9] = JsonMetadataServices.CreatePropertyInfo(options, propInfo10);

            // LastOutcome is a string left at default nullability, like Subtitle and
            // ClaimedByName.
            JsonPropertyInfoValues<string> propInfo11 = new JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto)obj).LastOutcome,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto)obj).LastOutcome = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "LastOutcome",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto).GetProperty("LastOutcome", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[10] = JsonMetadataServices.CreatePropertyInfo(options, propInfo11);

            JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ActionQueues.ActionQueueFactDto>> propInfo12 = new JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ActionQueues.ActionQueueFactDto>>
            {
                // Facts is a list of ActionQueueFactDto. Metadata for the element type is resolved
                // separately through the options.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto)obj).Facts,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto)obj).Facts = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Facts",
                JsonPropertyName = null,
                AttributeProviderFactory = () => typeof(global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto).GetProperty("Facts", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic, binder: null, returnType: typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.ActionQueues.ActionQueueFactDto>), types: global::System.Array.Empty<global::System.Type>(), modifiers: null),
            };
            properties[11] = JsonMetadataServices.CreatePropertyInfo(options, propInfo12);
            // Facts is the third of the three properties marked non-nullable, along with Title and
            // Values.
            properties[11].IsGetNullable = false;
            properties[11].IsSetNullable = false;

            // The index order here matches the write order in ActionQueueItemDtoSerializeHandler,
            // so keep the two aligned when reordering.
            return properties;
        }

        /// <summary>
        /// Writes the DTO as a JSON object with all twelve properties, every time, in declaration
        /// order. No property is skipped for being null or default, because no branch below checks
        /// for that. Names come from the precomputed PropName_ fields rather than from the metadata
        /// built above.
        /// </summary>
        private void ActionQueueItemDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.ActionQueues.ActionQueueItemDto value)
        {
            // A null DTO becomes the JSON literal null instead of an exception.
            if (value is null)
            {
                writer.WriteNullValue();
                // Returning here is needed; falling through would dereference the null value on
                // the next property access.
                return;
            }

            writer.WriteStartObject();

            // QueueId and SourceId are written directly as JSON numbers, bypassing any
            // number-handling options.
            writer.WriteNumber(PropName_queueId, value.QueueId);

            writer.WriteNumber(PropName_sourceId, value.SourceId);

            // Utf8JsonWriter.WriteString writes a JSON null when the string is null, so Title,
            // Subtitle, ClaimedByName and LastOutcome are all written even when empty or null.
            writer.WriteString(PropName_title, value.Title);

            writer.WriteString(PropName_subtitle, value.Subtitle);

            // The property name is written first, and the nested handler then writes only the
            // value. That value could be an array or whatever the handler emits for a null list.
            writer.WritePropertyName(PropName_values);
            this.ListStringSerializeHandler(writer, value.Values);

            writer.WritePropertyName(PropName_status);
            // Status goes through the ActionQueueItemStatusEnum type info, so its number-or-string
            // form is decided by that metadata and not fixed here.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.Status, this.ActionQueueItemStatusEnum);

            writer.WritePropertyName(PropName_claimedByUserId);
            // Serializing through NullableInt32 writes either the number or a JSON null for an
            // unclaimed item.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ClaimedByUserId, this.NullableInt32);

            // ClaimedByName is written as a string, or as null when no name is set.
            writer.WriteString(PropName_claimedByName, value.ClaimedByName);

            writer.WritePropertyName(PropName_claimedTime);
            // ClaimedTime and SnoozeUntil share the NullableDateTime type info, so both use the
            // same date format and write a JSON null when empty.
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.ClaimedTime, this.NullableDateTime);

            writer.WritePropertyName(PropName_snoozeUntil);
            global::System.Text.Json.JsonSerializer.Serialize(writer, value.SnoozeUntil, this.NullableDateTime);

            // LastOutcome follows the same string-or-null rule as the other string properties.
            writer.WriteString(PropName_lastOutcome, value.LastOutcome);

            writer.WritePropertyName(PropName_facts);
            // Facts is handed to the fact-list handler in the same name-then-value pattern as
            // Values.
            this.ListActionQueueFactDtoSerializeHandler(writer, value.Facts);

            // Closing the object is paired with WriteStartObject above. An early exit between the
            // two would leave the writer inside an unclosed object.
            writer.WriteEndObject();
        }
    }
}
