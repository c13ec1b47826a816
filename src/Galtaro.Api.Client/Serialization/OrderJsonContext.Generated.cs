/*
 * Builds the System.Text.Json property metadata for OrderItemDto, so the serializer can read and
 * write its 26 properties through typed static accessors rather than runtime reflection.
 * OrderItemDtoPropInit fills one array slot per property. Each slot is first described in a
 * JsonPropertyInfoValues record, then turned by JsonMetadataServices.CreatePropertyInfo into a
 * JsonPropertyInfo bound to the options passed in. The finished array goes back to the caller
 * inside the OrderJsonContext partial class. The nullable directives turn reference-type
 * annotations off for this file but keep warnings on, and two slots set their nullability flags
 * explicitly after they are created.
 */
#nullable disable annotations
#nullable enable warnings

namespace Galtaro.Api.Client.Serialization
{
    using System;
    using System.Buffers;
    using System.Collections.Generic;
    using System.Collections.Immutable;
    using System.Diagnostics.CodeAnalysis;
    using System.Runtime.CompilerServices;
    using System.Text.Encodings.Web;
    using System.Text.Json;
    using System.Text.Json.Serialization;
    using System.Text.Json.Serialization.Converters;
    using System.Text.Json.Serialization.Metadata;
    using Galtaro.Data.Dto.Orders;
    using Galtaro.Data.Dto.Orders.Actions;
    using Galtaro.Data.Dto.Orders.Fulfillment;
    using Galtaro.Data.Dto.Orders.Search;
    using Galtaro.Data.Dto.PetContainment;

    public partial class OrderJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext, global::System.Text.Json.Serialization.Metadata.IJsonTypeInfoResolver
    {
        /// <summary>
        /// Runs once per options instance it is called with. Each call allocates a new array and
        /// new JsonPropertyInfo objects, so the result belongs to those options and is not shared
        /// with other option instances. The options argument is not checked here; it is passed
        /// straight to every CreatePropertyInfo call below.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] OrderItemDtoPropInit(global::System.Text.Json.JsonSerializerOptions options) 
        {
            // The length 26 must equal the number of slots filled below, indices 0 through 25. If
            // a property is added to the DTO without raising this number, the new assignment
            // throws IndexOutOfRangeException. If the number is raised without filling the new
            // slot, the returned array holds a null entry.
            var properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[26];

            // Describes Id as a public, non-virtual int property. Because Converter,
            // IgnoreCondition and NumberHandling are null, each falls back to what the options
            // supply when the property is used. Because JsonPropertyName is null, the JSON key
            // comes from PropertyName "Id" after any naming policy in the options; for example, a
            // camel-case policy writes it as "id".
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                // These flag settings are the same in every slot of this method. Only the value
                // type, the accessor lambdas, the name strings and the type passed to GetProperty
                // change from slot to slot.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).Id,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).Id = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Id",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto).GetProperty("Id", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };

            // CreatePropertyInfo combines the record with the options. Getter and Setter are
            // static lambdas that cast the object argument to OrderItemDto, so passing any other
            // type fails with InvalidCastException. As a plain int with no number handling of its
            // own, Id accepts a JSON number: 42 sets 42. A JSON null raises JsonException, and so
            // does "42" unless the options allow numbers in strings.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info0);

            // OrderId is a non-nullable int like Id. When the key is missing from the JSON, the
            // setter is never called, so the property keeps whatever value OrderItemDto's
            // construction gave it.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                // In every slot, AttributeProviderFactory looks the property up by name, by its
                // declared type and by an empty index-parameter list. That lookup matches the
                // plain property and never an indexer. The lookup is deferred inside a factory
                // until someone asks for the property's attributes.
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).OrderId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).OrderId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "OrderId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto).GetProperty("OrderId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Slot indices follow the order in which the records are built. When no per-property
            // order is set, this is also the order in which keys are written, so OrderId comes
            // right after Id in the output.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info1);

            // ParentId is int, not int?, so its value cannot be written as JSON null. It is always
            // written as a number; for example, it is written as 0 if the DTO leaves it at the int
            // default.
            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).ParentId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).ParentId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ParentId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto).GetProperty("ParentId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Setting slot 2 here keeps ParentId third in the written output.
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info2);

            // ProductId is a separate entry from the nested ProductDto in slot 24. This metadata
            // reads and writes each one on its own and does not check that the two agree.
            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).ProductId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).ProductId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ProductId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto).GetProperty("ProductId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Like the other int slots, a fractional JSON value such as 3.5 for ProductId cannot
            // be stored in an int, and the read fails with JsonException.
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info3);

            // InventoryLocationId is independent of the nested InventoryLocation object in slot
            // 21. Setting one from JSON leaves the other as it was.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).InventoryLocationId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).InventoryLocationId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "InventoryLocationId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto).GetProperty("InventoryLocationId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Slot 4 is complete here, and slots 5 through 8 below follow the same int pattern.
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info4);

            // Slots 5 through 8 (ReturnReasonId, ReturnToInventoryTypeId, ReplacementTypeId and
            // ReplaceWithId) are int properties built exactly like slot 0. Only the property name
            // and the lambdas change.
            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).ReturnReasonId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).ReturnReasonId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ReturnReasonId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto).GetProperty("ReturnReasonId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };

            // ReturnReasonId gets the default int converter from the options, because Converter is
            // null.
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info5);

            // ReturnToInventoryTypeId is again a non-nullable int. A JSON null for it raises
            // JsonException rather than leaving 0.
            var info6 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).ReturnToInventoryTypeId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).ReturnToInventoryTypeId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ReturnToInventoryTypeId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto).GetProperty("ReturnToInventoryTypeId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Slot 6 is filled, so the written order so far runs Id through
            // ReturnToInventoryTypeId.
            properties[6] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info6);

            // ReplacementTypeId follows the same int rules as the slots above.
            var info7 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).ReplacementTypeId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).ReplacementTypeId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ReplacementTypeId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto).GetProperty("ReplacementTypeId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Slot 7 holds ReplacementTypeId.
            properties[7] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info7);

            // ReplaceWithId is the last of the int identifiers before the bool block begins.
            var info8 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).ReplaceWithId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).ReplaceWithId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "ReplaceWithId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto).GetProperty("ReplaceWithId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Slot 8 is filled, so slots 0 through 8 are all int-valued.
            properties[8] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info8);

            // Slots 9 through 13 are bool properties. The default bool converter accepts only the
            // JSON literals true and false. Values such as 1, "true" or null raise JsonException
            // instead of being coerced.
            var info9 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).IsTaxable,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).IsTaxable = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsTaxable",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto).GetProperty("IsTaxable", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };

            // The type argument of CreatePropertyInfo must match the record's type argument, or
            // the code does not compile. This keeps each slot's declared type in step with its
            // accessors.
            properties[9] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info9);

            // IsSerialized is the second bool slot. An absent key leaves the value it had at
            // construction, as with the int slots.
            var info10 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).IsSerialized,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).IsSerialized = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsSerialized",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto).GetProperty("IsSerialized", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Slot 10 holds IsSerialized.
            properties[10] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info10);

            // IsIncoming is stored in its own slot, separate from IsOutgoing in slot 12. This
            // metadata does not stop both from being true or both false.
            var info11 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).IsIncoming,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).IsIncoming = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsIncoming",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto).GetProperty("IsIncoming", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Slot 11 holds IsIncoming.
            properties[11] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info11);

            // IsOutgoing is read and written independently of IsIncoming.
            var info12 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).IsOutgoing,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).IsOutgoing = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsOutgoing",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto).GetProperty("IsOutgoing", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Slot 12 holds IsOutgoing.
            properties[12] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info12);

            // IsDeleted is an ordinary bool slot. It is serialized whatever its value, unless the
            // options' ignore condition skips default values, in which case false is left out.
            var info13 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).IsDeleted,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).IsDeleted = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "IsDeleted",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto).GetProperty("IsDeleted", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Slot 13 closes the bool block.
            properties[13] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info13);

            // Slots 14 through 16 hold decimals. System.Text.Json writes a decimal as a JSON
            // number that keeps its scale, so a Discount of 2.50m is written as 2.50. It reads the
            // value back as a decimal without passing through double.
            var info14 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<decimal>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).Discount,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).Discount = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Discount",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto).GetProperty("Discount", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Slot 14 holds Discount.
            properties[14] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<decimal>(options, info14);

            // Price is a decimal. For example, 19.99 in the JSON sets exactly 19.99m, with no
            // binary rounding.
            var info15 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<decimal>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).Price,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).Price = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Price",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto).GetProperty("Price", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Slot 15 holds Price.
            properties[15] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<decimal>(options, info15);

            // Quantity is decimal rather than int, so fractional amounts such as 1.5 pass through
            // unchanged in both directions.
            var info16 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<decimal>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).Quantity,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).Quantity = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Quantity",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto).GetProperty("Quantity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(decimal), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Slot 16 holds Quantity.
            properties[16] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<decimal>(options, info16);

            // Slots 17 through 19 are strings. Unlike slots 24 and 25, they keep the nullability
            // flags CreatePropertyInfo gives them. A null Description is therefore written as JSON
            // null, unless the options' ignore condition skips nulls, and a JSON null sets it back
            // to null.
            var info17 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).Description,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).Description = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Description",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto).GetProperty("Description", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Slot 17 holds Description. Text in it is escaped by whatever encoder the options use
            // when written.
            properties[17] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info17);

            // Notes follows the same string rules as Description.
            var info18 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).Notes,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).Notes = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Notes",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto).GetProperty("Notes", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Slot 18 holds Notes.
            properties[18] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info18);

            // SerialNumber is a string, so leading zeros and letters survive a round trip; a JSON
            // number in this slot is rejected rather than converted.
            var info19 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<string>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).SerialNumber,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).SerialNumber = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "SerialNumber",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto).GetProperty("SerialNumber", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(string), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Slot 19 holds SerialNumber.
            properties[19] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<string>(options, info19);

            // Show is a bool slot placed after the strings, so in the output it appears after
            // SerialNumber.
            var info20 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<bool>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).Show,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).Show = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Show",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto).GetProperty("Show", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(bool), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Slot 20 holds Show.
            properties[20] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<bool>(options, info20);

            // InventoryLocation is a nested InventoryLocationDto with no converter set here. When
            // it is read or written, the options must be able to supply type information for
            // InventoryLocationDto. Its nullability flags stay as created, so null is accepted.
            var info21 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Galtaro.Data.Dto.Products.InventoryLocationDto>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).InventoryLocation,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).InventoryLocation = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "InventoryLocation",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto).GetProperty("InventoryLocation", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Galtaro.Data.Dto.Products.InventoryLocationDto), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Slot 21 holds InventoryLocation. Its contents are handled by InventoryLocationDto's
            // own metadata, not by this method.
            properties[21] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Galtaro.Data.Dto.Products.InventoryLocationDto>(options, info21);

            // UpsellEntityId is an int like the identifiers in slots 0 through 8. It sits just
            // before the UpsellEntity object in slot 23.
            var info22 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).UpsellEntityId,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).UpsellEntityId = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "UpsellEntityId",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto).GetProperty("UpsellEntityId", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Slot 22 holds UpsellEntityId.
            properties[22] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info22);

            // UpsellEntity is a nested EntityLiteDto. As with slot 21, its converter comes from
            // the options when used, and null passes through because the flags are left alone.
            var info23 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Galtaro.Data.Dto.Entities.EntityLiteDto>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).UpsellEntity,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).UpsellEntity = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "UpsellEntity",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto).GetProperty("UpsellEntity", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Galtaro.Data.Dto.Entities.EntityLiteDto), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Slot 23 holds UpsellEntity.
            properties[23] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Galtaro.Data.Dto.Entities.EntityLiteDto>(options, info23);

            // Product is a nested ProductDto, built like the other object slots until the flags
            // set just after its creation.
            var info24 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::Galtaro.Data.Dto.Products.ProductDto>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).Product,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).Product = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Product",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto).GetProperty("Product", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::Galtaro.Data.Dto.Products.ProductDto), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Slot 24 holds Product. The two lines below change its nullability only after the
            // JsonPropertyInfo already exists.
            properties[24] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::Galtaro.Data.Dto.Products.ProductDto>(options, info24);
            // With IsGetNullable cleared, writing an OrderItemDto whose Product is null throws
            // JsonException when the options enforce nullable annotations. When enforcement is
            // off, this flag has no effect.
            properties[24].IsGetNullable = false;
            // IsSetNullable false applies the same rule when reading. Under enforcement, a JSON
            // null for Product is rejected, but a missing Product key is not checked by this flag.
            properties[24].IsSetNullable = false;

            // Configurations is a List of OrderItemConfigStatusDto. When read, it is filled with
            // elements converted through the options, then stored through the setter.
            var info25 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Orders.OrderItemConfigStatusDto>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto),
                Converter = null,
                Getter = static obj => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).Configurations,
                Setter = static (obj, value) => ((global::Galtaro.Data.Dto.Orders.OrderItemDto)obj).Configurations = value,
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Configurations",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Orders.OrderItemDto).GetProperty("Configurations", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic, null, typeof(global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Orders.OrderItemConfigStatusDto>), global::System.Array.Empty<global::System.Type>(), null),
            };

            // Slot 25 holds Configurations, the last property. Its flags are tightened below in
            // the same way as slot 24's.
            properties[25] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Generic.List<global::Galtaro.Data.Dto.Orders.OrderItemConfigStatusDto>>(options, info25);
            // Under nullable enforcement, writing a DTO whose Configurations is null throws
            // JsonException. An empty list is still written, as [].
            properties[25].IsGetNullable = false;
            // Under nullable enforcement, a JSON null for Configurations is rejected on read.
            // Without enforcement, the setter receives null.
            properties[25].IsSetNullable = false;

            // The method keeps no reference to the array after returning it. Every
            // JsonPropertyInfo in it is bound to the options passed in, so the array belongs with
            // that same options instance.
            return properties;
        }
    }
}
