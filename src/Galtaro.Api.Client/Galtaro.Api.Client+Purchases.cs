using RestSharp;
using System.Text.Json;
using Galtaro.Api.Client.Serialization;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.PurchaseOrders;

namespace Galtaro.Api.Client;

public partial class CalviNexClient
{
    /// <summary>
    /// Gets purchase orders from the Api.
    /// </summary>
    /// <remarks>
    /// This method calls the endpoint at
    /// <code>GET /api/PurchaseOrders</code>
    /// </remarks>
    public async Task<PagedResult<PurchaseOrderListItemDto>> GetPurchaseOrdersAsync() {
        var request = new RestRequest($"{ServiceName}/PurchaseOrders");
        var result = await _client.ExecuteAsync(request);
        // The list endpoint uses the plural "PurchaseOrders" segment and wraps items in
        // PagedResult. Single-order routes use the singular "PurchaseOrder/{id}".
        return JsonSerializer.Deserialize(result.Content!, PurchaseOrderJsonContext.Default.PagedResultPurchaseOrderListItemDto)!;
    }

    /// <summary>
    /// Gets information about a specified purchase order from the Api.
    /// </summary>
    /// <remarks>
    /// This method calls the endpoint at
    /// <code>GET /api/PurchaseOrder/{id}</code>
    /// </remarks>
    public async Task<PurchaseOrderInformationDto> GetPurchaseOrderAsync(int id) {
        // The id is placed straight into the path, so with ServiceName "api" and id 42 the route
        // is "api/PurchaseOrder/42".
        var request = new RestRequest($"{ServiceName}/PurchaseOrder/{id}");
        var result = await _client.ExecuteAsync(request);
        return JsonSerializer.Deserialize(result.Content!, PurchaseOrderJsonContext.Default.PurchaseOrderInformationDto)!;
    }

    /// <summary>
    /// Gets information about a specified purchase order from the Api.
    /// </summary>
    /// <remarks>
    /// This method calls the endpoint at
    /// <code>GET /api/PurchaseOrder/{id}</code>
    /// </remarks>
    public Task<PurchaseOrderInformationDto>
        GetPurchaseOrderAsync(int id,
                              bool includeItems = true,
                              bool includePackingSlips = true) =>
        GetPurchaseOrderAsync(id);

    /// <summary>
    /// Creates a new purchase order in the Api.
    /// </summary>
    /// <remarks>
    /// This method calls the endpoint at
    /// <code>POST /api/PurchaseOrders</code>
    /// </remarks>
    public async Task<PurchaseOrderInformationDto> CreatePurchaseOrderAsync(
        NewPurchaseOrderRequestDto request) {

        // The type info comes from the source-generated PurchaseOrderJsonContext. Any new request
        // DTO must be listed there with JsonSerializable, or no generated metadata exists for it.
        // The camelCase naming policy in that context sets the JSON property names sent.
        var restRequest = new RestRequest($"{ServiceName}/PurchaseOrders", Method.Post).AddJsonBody(
            request,
            PurchaseOrderJsonContext.Default.NewPurchaseOrderRequestDto);

        var result = await _client.ExecuteAsync(restRequest);
        // Creation returns the full order information type, the same type used by the single-order
        // GET.
        return JsonSerializer.Deserialize(result.Content!, PurchaseOrderJsonContext.Default.PurchaseOrderInformationDto)!;
    }

    /// <summary>
    /// Updates a purchase order's customer, date, dock, or truck ID in the Api.
    /// </summary>
    public async Task<PurchaseOrderInformationDto> UpdatePurchaseOrderAsync(
        int id,
        PurchaseOrderPatchRequestDto request) {

        // PATCH sends only the fields in the patch DTO. The response is parsed as the full order
        // information, not the patch type.
        var restRequest = new RestRequest($"{ServiceName}/PurchaseOrder/{id}", Method.Patch)
            .AddJsonBody(request, PurchaseOrderJsonContext.Default.PurchaseOrderPatchRequestDto);

        var result = await _client.ExecuteAsync(restRequest);
        return JsonSerializer.Deserialize(result.Content!,
            PurchaseOrderJsonContext.Default.PurchaseOrderInformationDto)!;
    }

    /// <summary>
    /// Updates a purchase order item's product, quantity, or price in the Api.
    /// </summary>
    public async Task<PurchaseOrderInformationDto> UpdatePurchaseOrderItemAsync(
        int id,
        int itemId,
        PurchaseOrderItemPatchRequestDto request) {

        // Both the order id and the item id are path segments, so the item is addressed within its
        // order, for example "PurchaseOrder/42/Item/7".
        var restRequest = new RestRequest($"{ServiceName}/PurchaseOrder/{id}/Item/{itemId}", Method.Patch)
            .AddJsonBody(request, PurchaseOrderJsonContext.Default.PurchaseOrderItemPatchRequestDto);

        var result = await _client.ExecuteAsync(restRequest);
        return JsonSerializer.Deserialize(result.Content!,
            PurchaseOrderJsonContext.Default.PurchaseOrderInformationDto)!;
    }

    /// <summary>
    /// Adds an item to a purchase order in the Api.
    /// </summary>
    public async Task<PurchaseOrderInformationDto> AddPurchaseOrderItem(
        int id,
        AddPurchaseOrderItemRequestDto request) {

        // Adding an item posts to an "AddItem" action segment rather than to the Item collection
        // path. The response is the whole updated order.
        var restRequest = new RestRequest($"{ServiceName}/PurchaseOrder/{id}/AddItem", Method.Post)
            .AddJsonBody(request, PurchaseOrderJsonContext.Default.AddPurchaseOrderItemRequestDto);

        var result = await _client.ExecuteAsync(restRequest);
        return JsonSerializer.Deserialize(result.Content!,
            PurchaseOrderJsonContext.Default.PurchaseOrderInformationDto)!;
    }

    /// <summary>
    /// Removes an item from a purchase order in the Api.
    /// </summary>
    public async Task DeletePurchaseOrderItem(int id, int itemId) {
        var request = new RestRequest($"{ServiceName}/PurchaseOrder/{id}/Item/{itemId}", Method.Delete);
        var result = await _client.ExecuteAsync(request);

        // There is no response body to parse, so success is judged only from IsSuccessful. A
        // failure becomes an InvalidOperationException that carries the HTTP status.
        if (!result.IsSuccessful)
            throw new InvalidOperationException($"Failed to remove item {itemId} from PO {id} (HTTP {result.StatusCode}).");
    }

    /// <summary>
    /// Gets packing slips for a purchase order in the Api.
    /// </summary>
    public async Task<List<PurchaseOrderPackingSlipListItemDto>> GetPurchaseOrderPackingSlipsAsync(int id) {
        // This returns a plain List rather than PagedResult, which matches the List registration
        // in the JSON context.
        var request = new RestRequest($"{ServiceName}/PurchaseOrder/{id}/PackingSlips");
        var result = await _client.ExecuteAsync(request);

        return JsonSerializer.Deserialize(result.Content!,
            PurchaseOrderJsonContext.Default.ListPurchaseOrderPackingSlipListItemDto)!;
    }

    /// <summary>
    /// Gets information about a specified packing slip from the Api.
    /// </summary>
    public async Task<PurchaseOrderPackingSlipInformationDto> GetPurchaseOrderPackingSlipAsync(
        int id,
        int? psId = null) {

        // psId is optional only to keep the signature flexible; a null value throws before any
        // request is sent, because the route needs a packing slip id segment.
        if (psId is null)
            throw new InvalidOperationException(
                "The Galtaro Api requires a PackingSlipId to retrieve a packing slip.");

        var request = new RestRequest($"{ServiceName}/PurchaseOrder/{id}/PackingSlip/{psId}");
        var result = await _client.ExecuteAsync(request);

        return JsonSerializer.Deserialize(result.Content!,
            PurchaseOrderJsonContext.Default.PurchaseOrderPackingSlipInformationDto)!;
    }

    /// <summary>
    /// Updates the number or date for a purchase order packing slip in the Api.
    /// </summary>
    public async Task<PurchaseOrderPackingSlipInformationDto> UpdatePurchaseOrderPackingSlipAsync(
        int id,
        int psId,
        PurchaseOrderPackingSlipPatchRequestDto request) {

        // The patch and the response use different packing slip types. Both must stay registered
        // in the JSON context for this call to serialize and parse.
        var restRequest = new RestRequest($"{ServiceName}/PurchaseOrder/{id}/PackingSlip/{psId}", Method.Patch)
            .AddJsonBody(request, PurchaseOrderJsonContext.Default.PurchaseOrderPackingSlipPatchRequestDto);

        var result = await _client.ExecuteAsync(restRequest);
        return JsonSerializer.Deserialize(result.Content!,
            PurchaseOrderJsonContext.Default.PurchaseOrderPackingSlipInformationDto)!;
    }

    /// <summary>
    /// Deletes a purchase order packing slip from the Api.
    /// </summary>
    public async Task<PurchaseOrderDeleteResultDto> DeletePurchaseOrderPackingSlipAsync(int id, int psId) {
        // Unlike the item deletes, this call returns a result body, so it parses the response
        // instead of checking IsSuccessful and throwing.
        var request = new RestRequest($"{ServiceName}/PurchaseOrder/{id}/PackingSlip/{psId}", Method.Delete);
        var result = await _client.ExecuteAsync(request);

        return JsonSerializer.Deserialize(result.Content!,
            PurchaseOrderJsonContext.Default.PurchaseOrderDeleteResultDto)!;
    }

    /// <summary>
    /// Adds an existing purchase order item to a packing slip in the Api.
    /// </summary>
    public async Task<PurchaseOrderPackingSlipInformationDto> AddPurchaseOrderPackingSlipItemAsync(
        int id,
        int psId,
        int itemId,
        PurchaseOrderPackingSlipItemQuantityRequestDto request) {

        // This is the same route as the quantity update below, but it uses POST, which adds the
        // existing order item to the slip. The quantity update uses PATCH on an item already on
        // the slip.
        var restRequest = new RestRequest($"{ServiceName}/PurchaseOrder/{id}/PackingSlip/{psId}/Item/{itemId}",
                Method.Post)
            .AddJsonBody(request, PurchaseOrderJsonContext.Default.PurchaseOrderPackingSlipItemQuantityRequestDto);

        var result = await _client.ExecuteAsync(restRequest);
        return JsonSerializer.Deserialize(result.Content!,
            PurchaseOrderJsonContext.Default.PurchaseOrderPackingSlipInformationDto)!;
    }

    /// <summary>
    /// Updates the quantity allocated to a packing slip item in the Api.
    /// </summary>
    public async Task<PurchaseOrderPackingSlipInformationDto> UpdatePurchaseOrderPackingSlipItemQuantityAsync(
        int id,
        int psId,
        int itemId,
        PurchaseOrderPackingSlipItemQuantityRequestDto request) {

        // The PATCH verb is what separates this from the add call above; the URL and body type are
        // identical.
        var restRequest = new RestRequest($"{ServiceName}/PurchaseOrder/{id}/PackingSlip/{psId}/Item/{itemId}",
                Method.Patch)
            .AddJsonBody(request, PurchaseOrderJsonContext.Default.PurchaseOrderPackingSlipItemQuantityRequestDto);

        var result = await _client.ExecuteAsync(restRequest);
        return JsonSerializer.Deserialize(result.Content!,
            PurchaseOrderJsonContext.Default.PurchaseOrderPackingSlipInformationDto)!;
    }

    /// <summary>
    /// Removes a purchase order item from a packing slip in the Api.
    /// </summary>
    public async Task DeletePurchaseOrderPackingSlipItemAsync(int id, int psId, int itemId) {
        var request = new RestRequest($"{ServiceName}/PurchaseOrder/{id}/PackingSlip/{psId}/Item/{itemId}",
            Method.Delete);
        var result = await _client.ExecuteAsync(request);

        // The status check is the only failure signal here, because the method returns nothing to
        // the caller.
        if (!result.IsSuccessful)
            throw new InvalidOperationException(
                $"Failed to remove item {itemId} from packing slip {psId} on PO {id} (HTTP {result.StatusCode}).");
    }

    /// <summary>
    /// Marks a purchase order as received in the Api.
    /// </summary>
    public async Task MarkPurchaseOrderReceived(int id) {
        var request = new RestRequest($"{ServiceName}/PurchaseOrder/{id}/Receive", Method.Post);
        var result = await _client.ExecuteAsync(request);

        // Receiving returns no body, so a non-success status is reported as an exception carrying
        // the status code.
        if (!result.IsSuccessful)
            throw new InvalidOperationException($"Failed to mark PO {id} as received (HTTP {result.StatusCode}).");
    }
}
