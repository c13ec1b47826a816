/*
 * Gives System.Text.Json compile-time metadata for the product, settings, merge and
 * advanced-search DTOs, so they can be read and written without reflection. The source generator
 * reads the attributes on the class and emits a typed property for each listed type, such as
 * Default.ProductDto, which callers hand to JsonSerializer. A list shape needs its own entry,
 * which is why most DTOs appear twice, once alone and once as List<T>. A root type missing from
 * the list gets no property here, so serializing it through this context fails.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Products;
using Galtaro.Data.Dto.Products.Search;

namespace Galtaro.Api.Client.Serialization;

// CamelCase applies to every listed type: a property named ProductId is written as "productId",
// and on read the default case-sensitive matching expects that same spelling. Default mode lets
// the generator emit metadata and, where it can, direct serialization code. The class stays
// partial and empty because the generator adds its members, and a new DTO needs its own
// JsonSerializable entry here before it can go through this context.
[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase, GenerationMode = JsonSourceGenerationMode.Default)]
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

// Settings & Detail DTOs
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

// Merge DTOs
[JsonSerializable(typeof(ProductMergeRequest))]
[JsonSerializable(typeof(ProductMergePreviewDto))]
[JsonSerializable(typeof(ProductMergeTableCountDto))]
[JsonSerializable(typeof(List<ProductMergeTableCountDto>))]
[JsonSerializable(typeof(ProductMergeStockCollisionDto))]
[JsonSerializable(typeof(List<ProductMergeStockCollisionDto>))]
[JsonSerializable(typeof(ProductMergeHistoryDto))]
[JsonSerializable(typeof(List<ProductMergeHistoryDto>))]
[JsonSerializable(typeof(ProductMergeUndoResultDto))]

// Advanced Search DTOs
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
