/*
 * Supplies System.Text.Json contracts for the purchase order DTOs and the value and collection
 * types they use, with camelCase names and compact output. Each public property lazily asks the
 * context's Options for its type's JsonTypeInfo and keeps the answer in a private field. The
 * matching Create_ method builds the contract. It first calls
 * TryGetTypeInfoForRuntimeCustomConverter, and only when that returns false does it wrap a
 * built-in converter or describe a collection. Collection contracts carry serialize handlers that
 * write a JSON array by calling the element's handler once per item, and every contract built here
 * is tagged with this context as its originating resolver.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
namespace Galtaro.Api.Client.Serialization
{
    // CamelCase affects property names only, so a DTO property named OrderNumber appears in JSON
    // as "orderNumber", and WriteIndented false keeps each payload on one line. Each
    // JsonSerializable entry makes an exact type resolvable as a root. That is why the constructed
    // PagedResult of list items and the two List types are named separately rather than relying on
    // their element types being listed.
    [JsonSourceGenerationOptions(
        GenerationMode = JsonSourceGenerationMode.Default,
        PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
        WriteIndented = false)]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderInformationDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.PurchaseOrders.NewPurchaseOrderRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPatchRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemPatchRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.PurchaseOrders.AddPurchaseOrderItemRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipListItemDto))]
    [JsonSerializable(typeof(List<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipListItemDto>))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipInformationDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipItemDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipPatchRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipItemQuantityRequestDto))]
    [JsonSerializable(typeof(global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderDeleteResultDto))]
    [JsonSerializable(typeof(List<string>))]
    public partial class PurchaseOrderJsonContext : JsonSerializerContext, IJsonTypeInfoResolver
    {
        // Stays null until the Boolean property is first read; after that the same contract
        // instance is handed back without another lookup.
        private JsonTypeInfo<bool> _Boolean;
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<bool> Boolean
        {
            // GetTypeInfo returns the non-generic JsonTypeInfo for the requested type from the
            // options bound to this context; the cast narrows it to the bool form, and ??= stores
            // it so later reads return the field.
            get => _Boolean ??= (JsonTypeInfo<bool>)Options.GetTypeInfo(typeof(bool));
        }

        // Builds the bool contract for the options passed in; the properties above never call it
        // directly, they go through Options.
        private JsonTypeInfo<bool> Create_Boolean(JsonSerializerOptions options)
        {
            // When the helper reports a contract it is kept as is and the built-in converter is
            // skipped; either way control reaches the tagging step below.
            if (!TryGetTypeInfoForRuntimeCustomConverter<bool>(options, out JsonTypeInfo<bool> jsonTypeInfo))
            {
                // CreateValueInfo wraps a single converter, so a bool is read and written as the
                // JSON literal true or false with no property metadata.
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<bool>(options, JsonMetadataServices.BooleanConverter);
            }

            // Assigned on both branches, so even a contract the helper supplied is recorded as
            // originating from this context.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        // Cache for the decimal contract, filled on the first read of Decimal and reused
        // afterwards.
        private JsonTypeInfo<decimal> _Decimal;
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<decimal> Decimal
        {
            // Same lazy pattern as Boolean: one GetTypeInfo call per context instance on the first
            // read, then the cached field.
            get => _Decimal ??= (JsonTypeInfo<decimal>)Options.GetTypeInfo(typeof(decimal));
        }

        private JsonTypeInfo<decimal> Create_Decimal(JsonSerializerOptions options)
        {
            // A contract from the helper takes precedence over the built-in decimal converter.
            if (!TryGetTypeInfoForRuntimeCustomConverter<decimal>(options, out JsonTypeInfo<decimal> jsonTypeInfo))
            {
                // The built-in decimal converter writes the value as a JSON number, for example
                // 12.5 is written as 12.5, not as a string.
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<decimal>(options, JsonMetadataServices.DecimalConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        // Separate cache from _Decimal because decimal? is a distinct type with its own contract.
        private JsonTypeInfo<decimal?> _NullableDecimal;
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<decimal?> NullableDecimal
        {
            get => _NullableDecimal ??= (JsonTypeInfo<decimal?>)Options.GetTypeInfo(typeof(decimal?));
        }

        // Builds the decimal? contract; a null value and a present value take different paths
        // inside the converter chosen below.
        private JsonTypeInfo<decimal?> Create_NullableDecimal(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<decimal?>(options, out JsonTypeInfo<decimal?> jsonTypeInfo))
            {
                // GetNullableConverter wraps the decimal converter that the options resolve, so
                // null is written as JSON null and any other value, such as 3.5, is handled
                // exactly as a plain decimal.
                JsonConverter<decimal?> numberConverter = JsonMetadataServices.GetNullableConverter<decimal>(options);
                // The nullable converter is wrapped the same way as the plain value types, so this
                // contract also has no property metadata.
                jsonTypeInfo = JsonMetadataServices.CreateValueInfo<decimal?>(options, numberConverter);
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        // Cache for the contract of a List of PurchaseOrderItemDto, filled on first read of the
        // property below.
        private JsonTypeInfo<List<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto>> _ListPurchaseOrderItemDto;
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<List<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto>> ListPurchaseOrderItemDto
        {
            // Resolves the closed List type, not the element type; the element contract is
            // resolved separately when needed.
            get => _ListPurchaseOrderItemDto ??= (JsonTypeInfo<List<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto>>)Options.GetTypeInfo(typeof(List<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto>));
        }

        private JsonTypeInfo<List<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto>> Create_ListPurchaseOrderItemDto(JsonSerializerOptions options)
        {
            // If the helper supplies a contract, the collection metadata below is never built and
            // the list handler is not attached.
            if (!TryGetTypeInfoForRuntimeCustomConverter<List<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto>>(options, out JsonTypeInfo<List<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto>> jsonTypeInfo))
            {
                // ObjectCreator gives deserialization an empty list to append into,
                // SerializeHandler is the direct writer, and the empty JsonPolymorphismOptions
                // with no classifier declares no derived element types.
                JsonCollectionInfoValues<List<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto>> collectionInfo = new JsonCollectionInfoValues<List<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto>>
                {
                    ObjectCreator = static () => new List<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto>(),
                    SerializeHandler = ListPurchaseOrderItemDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                // CreateListInfo pairs the list with its element type, so when the direct handler
                // is not used each element is read and written through PurchaseOrderItemDto's own
                // contract.
                jsonTypeInfo = JsonMetadataServices.CreateListInfo<List<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto>, global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto>(options, collectionInfo);
                // Leaves number handling unset on the list contract itself instead of choosing a
                // mode for it.
                jsonTypeInfo.NumberHandling = default;
            }

            // Tagged after either branch so the list contract, like the value contracts, names
            // this context as its source.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        // Writes the list straight to the writer. Two items produce an array of two objects in
        // list order, an empty list produces [], and a null list produces the literal null rather
        // than an empty array.
        private void ListPurchaseOrderItemDtoSerializeHandler(Utf8JsonWriter writer, List<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto> value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
            }
            else
            {
                writer.WriteStartArray();

                // Walking by index keeps the array in the same order as the list.
                for (int i = 0; i < value.Count; i++)
                {
                    // Each element goes through the item's own handler, so every item shares that
                    // handler's format.
                    PurchaseOrderItemDtoSerializeHandler(writer, value[i]);
                }

                writer.WriteEndArray();
            }
        }

        // Cache for the contract of a List of PurchaseOrderPackingSlipItemDto; null until first
        // read.
        private JsonTypeInfo<List<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipItemDto>> _ListPurchaseOrderPackingSlipItemDto;
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<List<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipItemDto>> ListPurchaseOrderPackingSlipItemDto
        {
            get => _ListPurchaseOrderPackingSlipItemDto ??= (JsonTypeInfo<List<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipItemDto>>)Options.GetTypeInfo(typeof(List<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipItemDto>));
        }

        // Follows the same steps as the item list: helper first, otherwise list metadata with a
        // direct writer, then tagging.
        private JsonTypeInfo<List<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipItemDto>> Create_ListPurchaseOrderPackingSlipItemDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<List<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipItemDto>>(options, out JsonTypeInfo<List<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipItemDto>> jsonTypeInfo))
            {
                JsonCollectionInfoValues<List<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipItemDto>> collectionInfo = new JsonCollectionInfoValues<List<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipItemDto>>
                {
                    // A fresh empty list per deserialized array, so no two results share a list
                    // instance.
                    ObjectCreator = static () => new List<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipItemDto>(),
                    SerializeHandler = ListPurchaseOrderPackingSlipItemDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                // The element type argument must match the list's element type, or the contract
                // would not fit the list it describes.
                jsonTypeInfo = JsonMetadataServices.CreateListInfo<List<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipItemDto>, global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipItemDto>(options, collectionInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        // Writes null for a null list and otherwise an array with one entry per packing slip item,
        // in list order; three items give an array of three objects.
        private void ListPurchaseOrderPackingSlipItemDtoSerializeHandler(Utf8JsonWriter writer, List<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipItemDto> value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
            }
            else
            {
                writer.WriteStartArray();

                for (int i = 0; i < value.Count; i++)
                {
                    PurchaseOrderPackingSlipItemDtoSerializeHandler(writer, value[i]);
                }

                writer.WriteEndArray();
            }
        }

        // Cache for the List of PurchaseOrderPackingSlipListItemDto contract, which is also named
        // as a root type in the attributes.
        private JsonTypeInfo<List<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipListItemDto>> _ListPurchaseOrderPackingSlipListItemDto;
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<List<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipListItemDto>> ListPurchaseOrderPackingSlipListItemDto
        {
            get => _ListPurchaseOrderPackingSlipListItemDto ??= (JsonTypeInfo<List<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipListItemDto>>)Options.GetTypeInfo(typeof(List<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipListItemDto>));
        }

        // Builds the contract for a list of packing slip list entries in the same order of steps
        // as the other List contracts.
        private JsonTypeInfo<List<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipListItemDto>> Create_ListPurchaseOrderPackingSlipListItemDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<List<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipListItemDto>>(options, out JsonTypeInfo<List<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipListItemDto>> jsonTypeInfo))
            {
                JsonCollectionInfoValues<List<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipListItemDto>> collectionInfo = new JsonCollectionInfoValues<List<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipListItemDto>>
                {
                    ObjectCreator = static () => new List<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipListItemDto>(),
                    SerializeHandler = ListPurchaseOrderPackingSlipListItemDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                // CreateListInfo is given this collection metadata, so the direct writer below is
                // attached to the contract.
                jsonTypeInfo = JsonMetadataServices.CreateListInfo<List<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipListItemDto>, global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipListItemDto>(options, collectionInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        // An empty list gives [] and a null list gives null; each present entry is written by
        // PurchaseOrderPackingSlipListItemDtoSerializeHandler.
        private void ListPurchaseOrderPackingSlipListItemDtoSerializeHandler(Utf8JsonWriter writer, List<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipListItemDto> value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
            }
            else
            {
                writer.WriteStartArray();

                for (int i = 0; i < value.Count; i++)
                {
                    PurchaseOrderPackingSlipListItemDtoSerializeHandler(writer, value[i]);
                }

                writer.WriteEndArray();
            }
        }

        // Cache for the List of string contract, the one list here whose elements are plain values
        // rather than DTOs.
        private JsonTypeInfo<List<string>> _ListString;
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<List<string>> ListString
        {
            get => _ListString ??= (JsonTypeInfo<List<string>>)Options.GetTypeInfo(typeof(List<string>));
        }

        // Builds the string list contract; no element handler is needed because strings are
        // written directly by the writer.
        private JsonTypeInfo<List<string>> Create_ListString(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<List<string>>(options, out JsonTypeInfo<List<string>> jsonTypeInfo))
            {
                JsonCollectionInfoValues<List<string>> collectionInfo = new JsonCollectionInfoValues<List<string>>
                {
                    ObjectCreator = static () => new List<string>(),
                    SerializeHandler = ListStringSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                // The element type is string, so when the direct writer is not used each entry
                // goes through the string contract.
                jsonTypeInfo = JsonMetadataServices.CreateListInfo<List<string>, string>(options, collectionInfo);
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        // Writes a list of strings as a JSON array without going through a converter per element.
        private void ListStringSerializeHandler(Utf8JsonWriter writer, List<string> value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
            }
            else
            {
                writer.WriteStartArray();

                for (int i = 0; i < value.Count; i++)
                {
                    // WriteStringValue escapes each entry, and a null entry is written as the JSON
                    // literal null, so a list holding "a" and null becomes ["a",null].
                    writer.WriteStringValue(value[i]);
                }

                writer.WriteEndArray();
            }
        }

        // Cache for the contract of an ImmutableList of PurchaseOrderListItemDto, filled on first
        // read of the property below.
        private JsonTypeInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>> _ImmutableListPurchaseOrderListItemDto;
        /// <summary>
        /// Defines the source generated JSON serialization contract metadata for a given type.
        /// </summary>
        public JsonTypeInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>> ImmutableListPurchaseOrderListItemDto
        {
            get => _ImmutableListPurchaseOrderListItemDto ??= (JsonTypeInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>>)Options.GetTypeInfo(typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>));
        }

        // Unlike the List contracts, reading cannot fill the collection in place, so this contract
        // is built with a factory instead of a creator.
        private JsonTypeInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>> Create_ImmutableListPurchaseOrderListItemDto(JsonSerializerOptions options)
        {
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>>(options, out JsonTypeInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>> jsonTypeInfo))
            {
                JsonCollectionInfoValues<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>> collectionInfo = new JsonCollectionInfoValues<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>>
                {
                    // Null because an ImmutableList cannot be created empty and then appended to
                    // by the reader.
                    ObjectCreator = null,
                    SerializeHandler = ImmutableListPurchaseOrderListItemDtoSerializeHandler,
                    PolymorphismOptions = new JsonPolymorphismOptions(),
                    TypeClassifierFactory = null
                };

                // CreateImmutableEnumerableInfo gathers the elements first and then calls the
                // factory once with them; ImmutableList.CreateRange turns that sequence into one
                // immutable list, keeping element order.
                jsonTypeInfo = JsonMetadataServices.CreateImmutableEnumerableInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>, global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>(options, collectionInfo, static source => global::System.Collections.Immutable.ImmutableList.CreateRange<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>(source));
                // As with the List contracts, no number handling mode is set on the collection
                // itself.
                jsonTypeInfo.NumberHandling = default;
            }

            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }

        // Writes null for a null list and otherwise one array entry per element; an empty
        // immutable list yields [].
        private void ImmutableListPurchaseOrderListItemDtoSerializeHandler(Utf8JsonWriter writer, global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto> value)
        {
            if (value is null)
            {
                writer.WriteNullValue();
            }
            else
            {
                writer.WriteStartArray();

                // foreach enumerates the immutable list in index order, so the array matches the
                // list's order.
                foreach (global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto element in value)
                {
                    // Each element is written by the list item handler, the same element type that
                    // PagedResult carries.
                    PurchaseOrderListItemDtoSerializeHandler(writer, element);
                }

                writer.WriteEndArray();
            }
        }

        // Caches for further contracts, one per type, covering dates, numbers, strings, entity,
        // product and purchase order DTOs; each starts null.
        private JsonTypeInfo<global::System.DateOnly> _DateOnly;

        private JsonTypeInfo<global::System.DateOnly?> _NullableDateOnly;

        private JsonTypeInfo<global::System.DateTime> _DateTime;

        private JsonTypeInfo<global::System.DateTime?> _NullableDateTime;

        private JsonTypeInfo<global::Galtaro.Data.Dto.Entities.EntityLiteDto> _EntityLiteDto;

        // Typed for the exact constructed PagedResult listed in the attributes, not for
        // PagedResult in general.
        private JsonTypeInfo<global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>> _PagedResultPurchaseOrderListItemDto;

        private JsonTypeInfo<global::Galtaro.Data.Dto.Products.ProductCategoryDto> _ProductCategoryDto;

        private JsonTypeInfo<global::Galtaro.Data.Dto.Products.ProductDto> _ProductDto;

        // Request DTO caches sit beside response caches, since the context covers both directions
        // of the purchase order calls.
        private JsonTypeInfo<global::Galtaro.Data.Dto.PurchaseOrders.AddPurchaseOrderItemRequestDto> _AddPurchaseOrderItemRequestDto;

        private JsonTypeInfo<global::Galtaro.Data.Dto.PurchaseOrders.NewPurchaseOrderRequestDto> _NewPurchaseOrderRequestDto;

        private JsonTypeInfo<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderDeleteResultDto> _PurchaseOrderDeleteResultDto;

        private JsonTypeInfo<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderInformationDto> _PurchaseOrderInformationDto;

        private JsonTypeInfo<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto> _PurchaseOrderItemDto;

        private JsonTypeInfo<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemPatchRequestDto> _PurchaseOrderItemPatchRequestDto;

        private JsonTypeInfo<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto> _PurchaseOrderListItemDto;

        private JsonTypeInfo<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipInformationDto> _PurchaseOrderPackingSlipInformationDto;

        private JsonTypeInfo<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipItemDto> _PurchaseOrderPackingSlipItemDto;

        private JsonTypeInfo<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipItemQuantityRequestDto> _PurchaseOrderPackingSlipItemQuantityRequestDto;

        private JsonTypeInfo<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipListItemDto> _PurchaseOrderPackingSlipListItemDto;

        private JsonTypeInfo<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipPatchRequestDto> _PurchaseOrderPackingSlipPatchRequestDto;

        private JsonTypeInfo<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPatchRequestDto> _PurchaseOrderPatchRequestDto;

        // int and int? get separate caches for the same reason as decimal and decimal?: each is
        // its own type with its own contract.
        private JsonTypeInfo<int> _Int32;

        private JsonTypeInfo<int?> _NullableInt32;

        // string and string[] are held separately from List of string, as each collection shape
        // needs its own contract.
        private JsonTypeInfo<string> _String;

        private JsonTypeInfo<string[]> _StringArray;

        // Combines instance with both public and non-public visibility, so reflection lookups
        // using it find private and public instance members but skip static ones.
        private const BindingFlags InstanceMemberBindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
    }
}
