using System.Text.Json.Serialization;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.PurchaseOrders;


namespace Galtaro.Api.Client.Serialization;

[JsonSourceGenerationOptions(
    WriteIndented = false,
    PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
[JsonSerializable(typeof(PurchaseOrderInformationDto))]
[JsonSerializable(typeof(PurchaseOrderListItemDto))]
[JsonSerializable(typeof(PagedResult<PurchaseOrderListItemDto>))]
[JsonSerializable(typeof(NewPurchaseOrderRequestDto))]
[JsonSerializable(typeof(PurchaseOrderPatchRequestDto))]
[JsonSerializable(typeof(PurchaseOrderItemPatchRequestDto))]
[JsonSerializable(typeof(AddPurchaseOrderItemRequestDto))]
[JsonSerializable(typeof(PurchaseOrderItemDto))]
[JsonSerializable(typeof(PurchaseOrderPackingSlipListItemDto))]
[JsonSerializable(typeof(List<PurchaseOrderPackingSlipListItemDto>))]
[JsonSerializable(typeof(PurchaseOrderPackingSlipInformationDto))]
[JsonSerializable(typeof(PurchaseOrderPackingSlipItemDto))]
[JsonSerializable(typeof(PurchaseOrderPackingSlipPatchRequestDto))]
[JsonSerializable(typeof(PurchaseOrderPackingSlipItemQuantityRequestDto))]
[JsonSerializable(typeof(PurchaseOrderDeleteResultDto))]
[JsonSerializable(typeof(List<string>))]
public partial class PurchaseOrderJsonContext : JsonSerializerContext
{
}
