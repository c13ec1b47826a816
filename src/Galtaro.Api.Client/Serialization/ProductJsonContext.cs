namespace Galtaro.Api.Client.Serialization;

using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Products;
using Galtaro.Data.Dto.Products.Search;

/// <summary>
/// Source-generation context for Product, Entity and Order DTOs.
/// </summary>
[JsonSourceGenerationOptions(
	PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
	WriteIndented = false)]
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
