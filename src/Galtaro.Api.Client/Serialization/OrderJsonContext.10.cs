/*
 * Describes the eleven serialized properties of the order fulfillment status history DTO so
 * System.Text.Json can read and write it through fixed accessors rather than discovering members
 * by reflection. The single method fills an array with one JsonPropertyInfo per property, each
 * built from a typed JsonPropertyInfoValues record holding a getter, a setter, the CLR name and a
 * lazy reflection lookup for attributes. The options passed in are bound into every entry, so
 * settings such as naming policy, ignore condition and number handling come from that instance
 * wherever a record leaves them null. Nothing here is shared between calls; each call builds a
 * fresh array.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json.Nodes;
using System.Collections.Immutable;
using System.Numerics;
using System.Reflection;
namespace Galtaro.Api.Client.Serialization
{
    public partial class OrderJsonContext : JsonSerializerContext
    {
        /// <summary>
        /// Builds the property list for one JsonSerializerOptions instance; the result is tied to
        /// those options because CreatePropertyInfo resolves converters and policies against them,
        /// so an array built for one options object should not be reused with another.
        /// </summary>
        private static JsonPropertyInfo[] OrderFulfillmentStatusHistoryDtoPropInit(JsonSerializerOptions options)
        {
            // The size must match the number of entries filled below; eleven slots map to indexes
            // 0 through 10, and adding a property without raising this count would throw
            // IndexOutOfRangeException at the new index.
            var properties = new JsonPropertyInfo[11];

            // Id is a non-nullable int, so a JSON null for it cannot be stored and the default int
            // converter rejects it with a JsonException instead of leaving zero.
            var info0 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto)obj).Id,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto)obj).Id = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto).GetProperty("Id", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, binder: null, returnType: typeof(int), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)!,
            };
            // CreatePropertyInfo combines the record with the options; with Converter null it
            // picks the converter for int from the options, and with JsonPropertyName null the
            // wire name comes from PropertyName after any naming policy, so "Id" stays "Id" with
            // no policy and becomes "id" under camel case.
            properties[0] = JsonMetadataServices.CreatePropertyInfo(options, info0);

            // FromStatusId is int?, so JSON null reads back as a null value and a missing status
            // is kept distinct from status zero.
            var info1 = new JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto)obj).FromStatusId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto)obj).FromStatusId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "FromStatusId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto).GetProperty("FromStatusId", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, binder: null, returnType: typeof(int?), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)!,
            };
            // Each entry's getter and setter cast the untyped object to the DTO type; passing any
            // other object type throws InvalidCastException rather than returning a default.
            properties[1] = JsonMetadataServices.CreatePropertyInfo(options, info1);

            // string? and string share one runtime type, which is why the reflection lookup below
            // asks for typeof(string) even though the record is typed with the nullable
            // annotation.
            var info2 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto)obj).FromStatusName,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto)obj).FromStatusName = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "FromStatusName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto).GetProperty("FromStatusName", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)!,
            };
            // With IgnoreCondition null, whether a null FromStatusName is written as null or left
            // out follows the options' DefaultIgnoreCondition.
            properties[2] = JsonMetadataServices.CreatePropertyInfo(options, info2);

            // ToStatusId mirrors FromStatusId as the nullable target of the transition and is read
            // and written the same way.
            var info3 = new JsonPropertyInfoValues<int?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto)obj).ToStatusId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto)obj).ToStatusId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ToStatusId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto).GetProperty("ToStatusId", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, binder: null, returnType: typeof(int?), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)!,
            };
            // Stored at index 3, directly after ToStatusName's partner fields, keeping the array
            // order identical to the sequence in which the properties are described here.
            properties[3] = JsonMetadataServices.CreatePropertyInfo(options, info3);

            // ToStatusName is a nullable string with no custom converter, so any JSON string, or
            // null, is accepted unchanged.
            var info4 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto)obj).ToStatusName,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto)obj).ToStatusName = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ToStatusName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto).GetProperty("ToStatusName", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)!,
            };
            // The AttributeProviderFactory on each record is a lambda, so the reflection lookup
            // only runs if attribute data is actually requested, not while this array is built.
            properties[4] = JsonMetadataServices.CreatePropertyInfo(options, info4);

            // Note is another free-form nullable string; empty and null remain different values
            // because nothing here converts one into the other.
            var info5 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto)obj).Note,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto)obj).Note = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Note",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto).GetProperty("Note", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)!,
            };
            // Index 5 holds Note; indexes must stay unique and contiguous, since any slot left
            // unassigned stays null in the returned array.
            properties[5] = JsonMetadataServices.CreatePropertyInfo(options, info5);

            // Source is an enum property; with Converter null the converter comes from the
            // options, so it is written as its underlying number unless the options register a
            // string enum converter.
            var info6 = new JsonPropertyInfoValues<global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentSourceEnum>
            {
                // IsProperty, IsPublic and IsVirtual describe the member as a public, non-virtual
                // instance property, matching the BindingFlags.Instance lookup used by the
                // attribute factory.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto)obj).Source,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto)obj).Source = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Source",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto).GetProperty("Source", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, binder: null, returnType: typeof(global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentSourceEnum), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)!,
            };
            // The null-forgiving operator on GetProperty in these factories assumes the named
            // property exists with the stated type; if it were renamed or retyped the lookup would
            // return null and attribute consumers would receive null.
            properties[6] = JsonMetadataServices.CreatePropertyInfo(options, info6);

            // ActionQueueName is a nullable string passed through as is, with no length or format
            // checks at this level.
            var info7 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto)obj).ActionQueueName,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto)obj).ActionQueueName = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ActionQueueName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto).GetProperty("ActionQueueName", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)!,
            };
            // Every getter and setter here is a static lambda, so no state is captured and the
            // same delegates serve all DTO instances.
            properties[7] = JsonMetadataServices.CreatePropertyInfo(options, info7);

            // CreateTime is a DateTime with no custom converter, so the default System.Text.Json
            // DateTime handling applies, which uses ISO 8601 text, for example
            // 2024-01-05T10:30:00Z, and keeps the DateTimeKind implied by any offset suffix.
            var info8 = new JsonPropertyInfoValues<DateTime>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto)obj).CreateTime,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto)obj).CreateTime = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CreateTime",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto).GetProperty("CreateTime", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, binder: null, returnType: typeof(DateTime), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)!,
            };
            // Unlike the status ids, CreateTime is not nullable, so a JSON null here fails
            // deserialization rather than producing DateTime.MinValue.
            properties[8] = JsonMetadataServices.CreatePropertyInfo(options, info8);

            // CreateUserId is a plain int; NumberHandling is null, so whether a quoted number such
            // as "42" is accepted depends on the options' NumberHandling setting.
            var info9 = new JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto)obj).CreateUserId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto)obj).CreateUserId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "CreateUserId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto).GetProperty("CreateUserId", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, binder: null, returnType: typeof(int), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)!,
            };
            // Index 9 holds CreateUserId, leaving index 10 as the last free slot for UserName.
            properties[9] = JsonMetadataServices.CreatePropertyInfo(options, info9);

            // UserName is the final nullable string and is handled like the other optional text
            // fields.
            var info10 = new JsonPropertyInfoValues<string?>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto)obj).UserName,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto)obj).UserName = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "UserName",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.Fulfillment.OrderFulfillmentStatusHistoryDto).GetProperty("UserName", BindingFlags.Public | BindingFlags.Instance | BindingFlags.NonPublic, binder: null, returnType: typeof(string), types: global::System.Array.Empty<global::System.Type>(), modifiers: null)!,
            };
            // This fills the last slot; after it every index from 0 to 10 holds a property, so the
            // returned array has no null entries.
            properties[10] = JsonMetadataServices.CreatePropertyInfo(options, info10);

            // The serializer keeps the array's order when writing unless order attributes or
            // settings reorder it, so moving entries here can change the JSON field sequence.
            return properties;
        }
    }
}
