/*
 * Declares a compile-time System.Text.Json serializer context for the product, vendor, commission,
 * product merge and advanced search DTOs. From these attributes the source generator fills in the
 * rest of this partial class. It emits a metadata property for each listed type, plus a Default
 * instance, so JsonSerializer can read and write these types without runtime reflection. Types
 * reached through the listed types' properties get metadata too. Each List<T> entry lets that list
 * be used directly as the root type of a request or response body. A type used as a root through
 * this context but missing from the list fails at runtime, so new DTOs must be added here.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Products;
using Galtaro.Data.Dto.Products.Search;

namespace Galtaro.Api.Client.Serialization;

// These options apply to every type in the context. CamelCase turns a property named ProductId
// into the JSON key "productId". WriteIndented = false writes compact JSON with no line breaks or
// indentation. The server's JSON must use the same key casing, or the mismatched properties will
// not bind.
[JsonSourceGenerationOptions(
    WriteIndented = false,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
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
// Merge preview/execute:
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
public partial class ProductJsonContext : JsonSerializerContext;
