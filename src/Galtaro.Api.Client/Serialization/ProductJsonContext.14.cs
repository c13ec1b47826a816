using System.CodeDom.Compiler;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using Galtaro.Data.Dto.Products;
using Galtaro.Data.Dto.Products.Search;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Orders;

namespace Galtaro.Api.Client.Serialization;

/// <summary>
/// System.Text.Json source-generated context for the product DTO types serialized over the wire.
/// </summary>
[JsonSourceGenerationOptions(WriteIndented = false, PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
[JsonSerializable(typeof(ProductSearchResultDto))]
[JsonSerializable(typeof(System.Collections.Generic.List<ProductSearchResultDto>))]
[JsonSerializable(typeof(ProductDto))]
[JsonSerializable(typeof(Galtaro.Data.Dto.Products.ProductCategoryDto))]
[JsonSerializable(typeof(System.Collections.Generic.List<Galtaro.Data.Dto.Products.ProductCategoryDto>))]
[JsonSerializable(typeof(ProductTypeDto))]
[JsonSerializable(typeof(System.Collections.Generic.List<ProductTypeDto>))]
[JsonSerializable(typeof(ProductStatusDto))]
[JsonSerializable(typeof(System.Collections.Generic.List<ProductStatusDto>))]
[JsonSerializable(typeof(ProductTagDto))]
[JsonSerializable(typeof(System.Collections.Generic.List<ProductTagDto>))]
[JsonSerializable(typeof(ProductTagTypeDto))]
[JsonSerializable(typeof(System.Collections.Generic.List<ProductTagTypeDto>))]
[JsonSerializable(typeof(VendorDto))]
[JsonSerializable(typeof(System.Collections.Generic.List<VendorDto>))]
[JsonSerializable(typeof(ProductMaintenanceDto))]
[JsonSerializable(typeof(ProductViewHistoryDto))]
[JsonSerializable(typeof(System.Collections.Generic.List<ProductViewHistoryDto>))]
[JsonSerializable(typeof(ProductCompanySettingsDto))]
[JsonSerializable(typeof(System.Collections.Generic.List<ProductCompanySettingsDto>))]
[JsonSerializable(typeof(ProductCompanyPriceDto))]
[JsonSerializable(typeof(System.Collections.Generic.List<ProductCompanyPriceDto>))]
[JsonSerializable(typeof(ProductBatterySettingsDto))]
[JsonSerializable(typeof(ProductBatteryPlanSettingsDto))]
[JsonSerializable(typeof(ProductBundleSettingsDto))]
[JsonSerializable(typeof(ProductBundleItemDto))]
[JsonSerializable(typeof(System.Collections.Generic.List<ProductBundleItemDto>))]
[JsonSerializable(typeof(ProductEquipmentMaintenanceDto))]
[JsonSerializable(typeof(System.Collections.Generic.List<ProductEquipmentMaintenanceDto>))]
[JsonSerializable(typeof(ProductCommissionDto))]
[JsonSerializable(typeof(System.Collections.Generic.List<ProductCommissionDto>))]
[JsonSerializable(typeof(ProductVendorSkuDto))]
[JsonSerializable(typeof(System.Collections.Generic.List<ProductVendorSkuDto>))]
[JsonSerializable(typeof(ProductBarcodeDto))]
[JsonSerializable(typeof(System.Collections.Generic.List<ProductBarcodeDto>))]
[JsonSerializable(typeof(CommissionDto))]
[JsonSerializable(typeof(System.Collections.Generic.List<CommissionDto>))]
[JsonSerializable(typeof(ProductMergeRequest))]
[JsonSerializable(typeof(ProductMergePreviewDto))]
[JsonSerializable(typeof(ProductMergeTableCountDto))]
[JsonSerializable(typeof(System.Collections.Generic.List<ProductMergeTableCountDto>))]
[JsonSerializable(typeof(ProductMergeStockCollisionDto))]
[JsonSerializable(typeof(System.Collections.Generic.List<ProductMergeStockCollisionDto>))]
[JsonSerializable(typeof(ProductMergeHistoryDto))]
[JsonSerializable(typeof(System.Collections.Generic.List<ProductMergeHistoryDto>))]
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
