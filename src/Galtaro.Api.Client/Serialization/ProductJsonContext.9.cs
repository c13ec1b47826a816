/*
 * Declares a compile-time System.Text.Json serializer context for the API client's product,
 * vendor, commission, merge and advanced-search DTOs. The source generator reads the attributes
 * below and emits the rest of this partial class, with serialization metadata for each registered
 * type and for the types reached through their properties. Callers hand the generated type info to
 * JsonSerializer in place of runtime reflection. All serializers produced from this context share
 * one set of options, so naming and formatting stay the same for every DTO listed.
 */
using System.Collections.Generic;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Products;
using Galtaro.Data.Dto.Products.Search;

namespace Galtaro.Api.Client.Serialization
{
    // CamelCase turns a property named ProductId into the JSON key productId, unless a property
    // carries its own name attribute. WriteIndented false writes compact JSON with no whitespace
    // between tokens. Default generation mode emits both the metadata and the fast-path writer
    // where the generator supports it. Each root shape needs its own attribute, so a List of a DTO
    // is registered separately from the DTO itself. To serialize a new top-level type or
    // collection through this context, add a matching JsonSerializable line here.
    [JsonSourceGenerationOptions(
        PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
        WriteIndented = false,
        GenerationMode = JsonSourceGenerationMode.Default)]
    [JsonSerializable(typeof(ProductSearchResultDto))]
    [JsonSerializable(typeof(List<ProductSearchResultDto>))]
    [JsonSerializable(typeof(ProductDto))]
    [JsonSerializable(typeof(ProductCategoryDto))]
    [JsonSerializable(typeof(List<ProductCategoryDto>))]
    [JsonSerializable(typeof(ProductTypeDto))]
    [JsonSerializable(typeof(List<ProductTypeDto>))]
    [JsonSerializable(typeof(ProductStatusDto))]
    [JsonSerializable(typeof(List<ProductStatusDto>))]
    [JsonSerializable(typeof(ProductTagDto))]
    [JsonSerializable(typeof(List<ProductTagDto>))]
    [JsonSerializable(typeof(ProductTagTypeDto))]
    [JsonSerializable(typeof(List<ProductTagTypeDto>))]
    [JsonSerializable(typeof(VendorDto))]
    [JsonSerializable(typeof(List<VendorDto>))]
    [JsonSerializable(typeof(ProductMaintenanceDto))]
    [JsonSerializable(typeof(ProductViewHistoryDto))]
    [JsonSerializable(typeof(List<ProductViewHistoryDto>))]
    [JsonSerializable(typeof(ProductCompanySettingsDto))]
    [JsonSerializable(typeof(List<ProductCompanySettingsDto>))]
    [JsonSerializable(typeof(ProductCompanyPriceDto))]
    [JsonSerializable(typeof(List<ProductCompanyPriceDto>))]
    [JsonSerializable(typeof(ProductBatterySettingsDto))]
    [JsonSerializable(typeof(ProductBatteryPlanSettingsDto))]
    [JsonSerializable(typeof(ProductBundleSettingsDto))]
    [JsonSerializable(typeof(ProductBundleItemDto))]
    [JsonSerializable(typeof(List<ProductBundleItemDto>))]
    [JsonSerializable(typeof(ProductEquipmentMaintenanceDto))]
    [JsonSerializable(typeof(List<ProductEquipmentMaintenanceDto>))]
    [JsonSerializable(typeof(ProductCommissionDto))]
    [JsonSerializable(typeof(List<ProductCommissionDto>))]
    [JsonSerializable(typeof(ProductVendorSkuDto))]
    [JsonSerializable(typeof(List<ProductVendorSkuDto>))]
    [JsonSerializable(typeof(ProductBarcodeDto))]
    [JsonSerializable(typeof(List<ProductBarcodeDto>))]
    [JsonSerializable(typeof(CommissionDto))]
    [JsonSerializable(typeof(List<CommissionDto>))]
    [JsonSerializable(typeof(ProductMergeRequest))]
    [JsonSerializable(typeof(ProductMergePreviewDto))]
    [JsonSerializable(typeof(ProductMergeTableCountDto))]
    [JsonSerializable(typeof(List<ProductMergeTableCountDto>))]
    [JsonSerializable(typeof(ProductMergeStockCollisionDto))]
    [JsonSerializable(typeof(List<ProductMergeStockCollisionDto>))]
    [JsonSerializable(typeof(ProductMergeHistoryDto))]
    [JsonSerializable(typeof(List<ProductMergeHistoryDto>))]
    [JsonSerializable(typeof(ProductMergeUndoResultDto))]
    [JsonSerializable(typeof(AdvancedSearchTokenDto))]
    [JsonSerializable(typeof(AdvancedProductSearchRequestDto))]
    [JsonSerializable(typeof(AdvancedProductSearchResultDto))]
    [JsonSerializable(typeof(AdvancedEntityAddressDto))]
    [JsonSerializable(typeof(AdvancedProductSearchRowDto))]
    [JsonSerializable(typeof(AdvancedMaintenanceSearchRequestDto))]
    [JsonSerializable(typeof(AdvancedMaintenanceSearchResultDto))]
    [JsonSerializable(typeof(AdvancedMaintenanceSearchRowDto))]
    [JsonSerializable(typeof(AdvancedSerialSearchRequestDto))]
    [JsonSerializable(typeof(AdvancedSerialSearchResultDto))]
    [JsonSerializable(typeof(AdvancedSerialInventoryRowDto))]
    [JsonSerializable(typeof(AdvancedSerialTransactionRowDto))]
    public partial class ProductJsonContext : JsonSerializerContext
    {
    }
}
