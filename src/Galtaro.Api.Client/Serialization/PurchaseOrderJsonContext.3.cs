/*
 * Supplies System.Text.Json metadata for the paged purchase-order list result and for product
 * categories. PagedResultPurchaseOrderListItemDtoPropInit describes the six properties the
 * serializer can read and write. PagedResultPurchaseOrderListItemDtoCtorParamInit lists the four
 * values handed to the constructor when reading.
 * PagedResultPurchaseOrderListItemDtoSerializeHandler writes the same object straight to a
 * Utf8JsonWriter without consulting that property metadata. The ProductCategoryDto property lazily
 * asks the context's options for category metadata, which Create_ProductCategoryDto builds unless
 * a runtime converter supplies it, and both paths stamp the result with this context as its
 * resolver.
 */
using Galtaro.Data.Dto.PurchaseOrders;

#pragma warning disable CS8765, CS8767
namespace Galtaro.Api.Client.Serialization
{
    public partial class PurchaseOrderJsonContext : global::System.Text.Json.Serialization.JsonSerializerContext
    {
        /// <summary>
        /// Builds one JsonPropertyInfo per PagedResult property from the options it is given. The
        /// index of each entry fixes the property's position in the returned array. A property
        /// added to PagedResult needs its own block here, a larger array, and a matching write in
        /// the serialize handler, or it will be skipped in one direction.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] PagedResultPurchaseOrderListItemDtoPropInit(global::System.Text.Json.JsonSerializerOptions options)
        {
            // The length of 6 must equal the number of info blocks below; a slot left unfilled
            // would stay null in the returned array.
            global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[] properties = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfo[6];

            // Describes Items as a public, non-virtual instance property. A null Converter and a
            // null NumberHandling mean the converter and number handling come from the options
            // rather than from the property.
            var info0 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>)obj).Items,
                Setter = static (obj, value) => __GenericAccessors_PagedResultPurchaseOrderListItemDto_0<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>.__set_PagedResultPurchaseOrderListItemDto_Items((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Items",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>).GetProperty("Items", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>), global::System.Array.Empty<global::System.Type>(), null),
            };
            // The options are passed so that converters and naming settings registered on them
            // apply to this property.
            properties[0] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>>(options, info0);
            // Marking both directions as non-nullable lets the serializer reject a null Items when
            // the options enforce nullable annotations. Only Items needs the flags, because the
            // other five properties are value types.
            properties[0].IsGetNullable = false;
            properties[0].IsSetNullable = false;

            // Page, PageSize and TotalCount share this shape and differ only in name, accessor and
            // attribute lookup.
            var info1 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>)obj).Page,
                Setter = static (obj, value) => __GenericAccessors_PagedResultPurchaseOrderListItemDto_0<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>.__set_PagedResultPurchaseOrderListItemDto_Page((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "Page",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>).GetProperty("Page", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            // A value-type property needs no nullability flags because it can never hold null.
            properties[1] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info1);

            var info2 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>)obj).PageSize,
                Setter = static (obj, value) => __GenericAccessors_PagedResultPurchaseOrderListItemDto_0<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>.__set_PagedResultPurchaseOrderListItemDto_PageSize((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "PageSize",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>).GetProperty("PageSize", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[2] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info2);

            var info3 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<int>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>)obj).TotalCount,
                Setter = static (obj, value) => __GenericAccessors_PagedResultPurchaseOrderListItemDto_0<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>.__set_PagedResultPurchaseOrderListItemDto_TotalCount((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "TotalCount",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>).GetProperty("TotalCount", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(int), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[3] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<int>(options, info3);

            // GrandTotal and GrandBalance are decimals and do not appear in the constructor
            // parameter list. When reading, their values reach the object through the setters
            // shown here, after the four-argument construction.
            var info4 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<decimal>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>)obj).GrandTotal,
                Setter = static (obj, value) => __GenericAccessors_PagedResultPurchaseOrderListItemDto_0<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>.__set_PagedResultPurchaseOrderListItemDto_GrandTotal((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "GrandTotal",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>).GetProperty("GrandTotal", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[4] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<decimal>(options, info4);

            var info5 = new global::System.Text.Json.Serialization.Metadata.JsonPropertyInfoValues<decimal>
            {
                IsProperty = true,
                IsPublic = true,
                IsVirtual = false,
                DeclaringType = typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>),
                Converter = null,
                Getter = static (obj) => ((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>)obj).GrandBalance,
                Setter = static (obj, value) => __GenericAccessors_PagedResultPurchaseOrderListItemDto_0<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>.__set_PagedResultPurchaseOrderListItemDto_GrandBalance((global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>)obj, value),
                IgnoreCondition = null,
                HasJsonInclude = false,
                IsExtensionData = false,
                NumberHandling = null,
                PropertyName = "GrandBalance",
                JsonPropertyName = null,
                AttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>).GetProperty("GrandBalance", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, null, typeof(decimal), global::System.Array.Empty<global::System.Type>(), null),
            };
            properties[5] = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreatePropertyInfo<decimal>(options, info5);

            // The array order matches the declaration order of the blocks, from Items through
            // GrandBalance.
            return properties;
        }

        /// <summary>
        /// Fast path that writes the object field by field with cached property names and no
        /// per-property metadata lookup. A null instance becomes a JSON null.
        /// </summary>
        private void PagedResultPurchaseOrderListItemDtoSerializeHandler(global::System.Text.Json.Utf8JsonWriter writer, global::Galtaro.Data.Dto.PagedResult<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>? value)
        {
            if (value == null)
            {
                // Returning right after the null keeps the writer from opening an object for a
                // missing value.
                writer.WriteNullValue();
                return;
            }

            // Properties are written in a fixed order: the Items array first, then the five
            // numbers. A client reading this output sees that order every time.
            writer.WriteStartObject();
            writer.WritePropertyName(PropName_items);
            // The list is delegated to its own handler, which writes the nested array of list-item
            // objects.
            ImmutableListPurchaseOrderListItemDtoSerializeHandler(writer, value.Items);
            // The integers are written with WriteNumber, so a Page of 3 comes out as the JSON
            // number 3 rather than a string.
            writer.WriteNumber(PropName_page, value.Page);
            writer.WriteNumber(PropName_pageSize, value.PageSize);
            writer.WriteNumber(PropName_totalCount, value.TotalCount);
            // The decimals are written as JSON numbers at full decimal precision. For example, a
            // GrandTotal of 1250.50m is written as 1250.50.
            writer.WriteNumber(PropName_grandTotal, value.GrandTotal);
            writer.WriteNumber(PropName_grandBalance, value.GrandBalance);

            writer.WriteEndObject();
        }

        /// <summary>
        /// Describes the constructor that deserialization calls: four required, non-nullable
        /// arguments matched to JSON properties by name. Positions 0 to 3 must follow the real
        /// constructor's parameter order, or values would land in the wrong arguments.
        /// </summary>
        private static global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues[] PagedResultPurchaseOrderListItemDtoCtorParamInit()
        {
            return new[]
            {
                new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
                {
                    // Items is position 0 and has no default, so the incoming JSON has to supply
                    // it for the constructor call to receive a list.
                    Name = "Items",
                    ParameterType = typeof(global::System.Collections.Immutable.ImmutableList<global::Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>),
                    Position = 0,
                    HasDefaultValue = false,
                    DefaultValue = null,
                    IsNullable = false,
                },
                new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
                {
                    // Page, PageSize and TotalCount follow in positions 1, 2 and 3, each an int
                    // without a default value.
                    Name = "Page",
                    ParameterType = typeof(int),
                    Position = 1,
                    HasDefaultValue = false,
                    DefaultValue = null,
                    IsNullable = false,
                },
                new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
                {
                    Name = "PageSize",
                    ParameterType = typeof(int),
                    Position = 2,
                    HasDefaultValue = false,
                    DefaultValue = null,
                    IsNullable = false,
                },
                new global::System.Text.Json.Serialization.Metadata.JsonParameterInfoValues
                {
                    Name = "TotalCount",
                    ParameterType = typeof(int),
                    Position = 3,
                    HasDefaultValue = false,
                    DefaultValue = null,
                    IsNullable = false,
                },
            };
        }

        /// <summary>
        /// The first call resolves the metadata through Options.GetTypeInfo and stores it in
        /// _ProductCategoryDto. Later calls return the stored instance without touching the options
        /// again.
        /// </summary>
        public global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Products.ProductCategoryDto> ProductCategoryDto => _ProductCategoryDto ??= (global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Products.ProductCategoryDto>)Options.GetTypeInfo(typeof(global::Galtaro.Data.Dto.Products.ProductCategoryDto));

        /// <summary>
        /// Produces category metadata for the given options. A runtime converter takes precedence,
        /// and only without one is the object-shaped metadata assembled.
        /// </summary>
        private global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Products.ProductCategoryDto> Create_ProductCategoryDto(global::System.Text.Json.JsonSerializerOptions options)
        {
            // When this returns true, its jsonTypeInfo is used as is, and none of the object
            // metadata below is built.
            if (!TryGetTypeInfoForRuntimeCustomConverter<global::Galtaro.Data.Dto.Products.ProductCategoryDto>(options, out global::System.Text.Json.Serialization.Metadata.JsonTypeInfo<global::Galtaro.Data.Dto.Products.ProductCategoryDto> jsonTypeInfo))
            {
                var objectInfo = new global::System.Text.Json.Serialization.Metadata.JsonObjectInfoValues<global::Galtaro.Data.Dto.Products.ProductCategoryDto>
                {
                    // Categories are created through the public parameterless constructor, and
                    // properties are assigned afterwards, since no parameterized creator or
                    // constructor parameters are supplied.
                    ObjectCreator = static () => new global::Galtaro.Data.Dto.Products.ProductCategoryDto(),
                    ObjectWithParameterizedConstructorCreator = null,
                    PropertyMetadataInitializer = _ => ProductCategoryDtoPropInit(options),
                    ConstructorParameterMetadataInitializer = null,
                    ConstructorAttributeProviderFactory = static () => typeof(global::Galtaro.Data.Dto.Products.ProductCategoryDto).GetConstructor(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance, binder: null, global::System.Array.Empty<global::System.Type>(), modifiers: null),
                    SerializeHandler = ProductCategoryDtoSerializeHandler,
                    PolymorphismOptions = new global::System.Text.Json.Serialization.Metadata.JsonPolymorphismOptions(),
                    TypeClassifierFactory = null,
                };
                jsonTypeInfo = global::System.Text.Json.Serialization.Metadata.JsonMetadataServices.CreateObjectInfo<global::Galtaro.Data.Dto.Products.ProductCategoryDto>(options, objectInfo);
                // A null value here sets no type-level number handling, leaving the options'
                // setting in force for this type.
                jsonTypeInfo.NumberHandling = null;

            }

            // Runs on both branches, so metadata from a runtime converter is marked as produced by
            // this context just like the object metadata built above.
            jsonTypeInfo.OriginatingResolver = this;
            return jsonTypeInfo;
        }
    }
}
