/*
 * Declares a System.Text.Json source-generation context for the product, vendor, commission,
 * product-merge and advanced-search DTOs. At compile time the generator fills in this empty
 * partial class with serialization metadata for each listed type, so a JsonSerializer call given
 * this context does not need runtime reflection. The options attribute applies to all of these
 * types: property names are written in camelCase, and output is compact with no indentation.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Products;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Products.Search;

namespace Galtaro.Api.Client.Serialization;

// Each attribute registers one root type. A List<T> needs its own entry, separate from T, to be
// passed directly as a list. Types reached only through properties are picked up by the generator
// automatically. A root type with no entry here gets no JsonTypeInfo from this context, so
// serializing it through the context fails. When a DTO is added, add it here too. With the
// camelCase policy, a property such as ProductId is written and read as "productId".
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
// Merge
[JsonSerializable(typeof(ProductMergeRequest))]
[JsonSerializable(typeof(ProductMergePreviewDto))]
[JsonSerializable(typeof(ProductMergeTableCountDto))]
[JsonSerializable(typeof(List<ProductMergeTableCountDto>))]
[JsonSerializable(typeof(ProductMergeStockCollisionDto))]
[JsonSerializable(typeof(List<ProductMergeStockCollisionDto>))]
[JsonSerializable(typeof(ProductMergeHistoryDto))]
[JsonSerializable(typeof(List<ProductMergeHistoryDto>))]
[JsonSerializable(typeof(ProductMergeUndoResultDto))]
// Advanced search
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
[JsonSourceGenerationOptions(
    WriteIndented = false,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
public partial class ProductJsonContext : JsonSerializerContext
{
}
