using System.Text.Json;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.PurchaseOrders;
namespace Galtaro.Api.Client.Serialization
{
    /// <summary>
    /// Source-generated <see cref="JsonSerializerContext"/> for the purchase order DTOs.
    /// <para>
    /// Property naming is <see cref="JsonKnownNamingPolicy.CamelCase"/>.
    /// </para>
    /// <para>
    /// Closed-generic envelopes (e.g. <c>PagedResult&lt;PurchaseOrderListItemDto&gt;</c>) are
    /// registered explicitly.
    /// </para>
    /// </summary>
    [JsonSourceGenerationOptions(
        GenerationMode = JsonSourceGenerationMode.Default,
        PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase,
        WriteIndented = false)]
    [JsonSerializable(typeof(Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderInformationDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.PagedResult<Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderListItemDto>))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.PurchaseOrders.NewPurchaseOrderRequestDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPatchRequestDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemPatchRequestDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.PurchaseOrders.AddPurchaseOrderItemRequestDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderItemDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipListItemDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipListItemDto>))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipInformationDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipItemDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipPatchRequestDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderPackingSlipItemQuantityRequestDto))]
    [JsonSerializable(typeof(Galtaro.Data.Dto.PurchaseOrders.PurchaseOrderDeleteResultDto))]
    [JsonSerializable(typeof(System.Collections.Generic.List<string>))]
    public partial class PurchaseOrderJsonContext : JsonSerializerContext
    {
    }
}
