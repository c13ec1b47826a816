using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.PurchaseOrders;

namespace Galtaro.Api.Client.Areas.PurchaseOrder
{
    /// <summary>
    /// Managed client for the Purchase Orders + Packing Slips controller.
    /// </summary>
    public class PurchaseOrderArea : GaltaroTenantAreaBase
    {
        /// <summary>
        /// The second argument is the route segment every relative path below is appended to, so ""
        /// targets the purchase-order root and "{id}/items" becomes purchaseorder/{id}/items.
        /// </summary>
        public PurchaseOrderArea(IAuthenticatedWebClient client)
            : base(client, "purchaseorder")
        {
        }

        #region Purchase Orders

        /// <summary>
        /// Paginated purchase-order list for a specific vendor. Filters are
        /// applied by the backend (optional closed/status/type, optional date range,
        /// vendor-scoped).
        /// </summary>
        public async Task<PagedResult<PurchaseOrderListItemDto>> GetPurchaseOrdersForVendorAsync(
            int vendorId,
            int page = 1,
            int pageSize = 50,
            DateOnly? from = null,
            DateOnly? to = null,
            int? typeId = null,
            int? statusId = null,
            bool includeClosed = false)
        {
            // Paging, vendor and includeClosed are always sent, so the backend gets explicit
            // defaults (page 1, 50 per page, closed orders hidden) even when the caller passes
            // none.
            var query = new Dictionary<string, object?>
            {
                ["vendorId"] = vendorId,
                ["page"] = page,
                ["pageSize"] = pageSize,
                ["includeClosed"] = includeClosed,
            };
            // The "o" format writes a DateOnly as yyyy-MM-dd, so June 3rd 2024 goes out as
            // "2024-06-03"; a null bound is left out of the query rather than sent empty.
            if (from.HasValue)   query["from"]   = from.Value.ToString("o");
            if (to.HasValue)     query["to"]     = to.Value.ToString("o");
            // Type and status are added only when given, so a null means no filter instead of
            // matching id 0.
            if (typeId.HasValue)   query["typeId"]   = typeId.Value;
            if (statusId.HasValue) query["statusId"] = statusId.Value;

            // An empty path sends the list request to the area root, with the vendor scope carried
            // in the query string only.
            return await GetAsync<PagedResult<PurchaseOrderListItemDto>>("", query);
        }

        /// <summary>Fetch a single Purchase Order with its header, items, and shipments.</summary>
        public async Task<PurchaseOrderInformationDto> GetPurchaseOrderAsync(int purchaseOrderId)
        {
            // The id is the whole relative path here, so this and the PATCH and DELETE below share
            // one route and differ only by HTTP verb.
            return await GetAsync<PurchaseOrderInformationDto>($"{purchaseOrderId}");
        }

        /// <summary>Create a new Purchase Order header. Returns the full DTO so the caller can jump to "edit".</summary>
        public async Task<PurchaseOrderInformationDto> CreatePurchaseOrderAsync(NewPurchaseOrderRequestDto request)
        {
            return await PostAsync<PurchaseOrderInformationDto>("", request);
        }

        /// <summary>
        /// Update editable header fields from <paramref name="patch"/>.
        /// Returns the full updated DTO.
        /// </summary>
        public async Task<PurchaseOrderInformationDto> PatchPurchaseOrderAsync(
            int purchaseOrderId, PurchaseOrderPatchRequestDto patch)
        {
            return await PatchAsync<PurchaseOrderInformationDto>($"{purchaseOrderId}", patch);
        }

        /// <summary>Post the Purchase Order.</summary>
        public async Task<PurchaseOrderInformationDto> PostPurchaseOrderAsync(int purchaseOrderId)
        {
            // Post, unpost and close are bodiless POSTs to action sub-routes; each returns the
            // refreshed order so the caller need not fetch it again.
            return await PostAsync<PurchaseOrderInformationDto>($"{purchaseOrderId}/post");
        }

        /// <summary>Unpost the Purchase Order.</summary>
        public async Task<PurchaseOrderInformationDto> UnpostPurchaseOrderAsync(int purchaseOrderId)
        {
            return await PostAsync<PurchaseOrderInformationDto>($"{purchaseOrderId}/unpost");
        }

        /// <summary>Close the Purchase Order.</summary>
        public async Task<PurchaseOrderInformationDto> ClosePurchaseOrderAsync(int purchaseOrderId)
        {
            return await PostAsync<PurchaseOrderInformationDto>($"{purchaseOrderId}/close");
        }

        /// <summary>
        /// Delete a Purchase Order. The result carries the backend's outcome.
        /// </summary>
        public async Task<PurchaseOrderDeleteResultDto> DeletePurchaseOrderAsync(int purchaseOrderId)
        {
            // Deletion returns a result DTO instead of throwing on a refused delete, so callers
            // must read the outcome rather than assume the order is gone.
            return await DeleteAsync<PurchaseOrderDeleteResultDto>($"{purchaseOrderId}");
        }

        /// <summary>Delete a packing slip of a Purchase Order.</summary>
        public async Task<PurchaseOrderDeleteResultDto> DeletePackingSlipAsync(
            int purchaseOrderId, int packingSlipId)
        {
            return await DeleteAsync<PurchaseOrderDeleteResultDto>(
                $"{purchaseOrderId}/packingslips/{packingSlipId}");
        }

        #endregion

        #region Purchase-order item line management

        /// <summary>Add a line to an existing Purchase Order.</summary>
        public async Task<PurchaseOrderInformationDto> AddItemAsync(
            int purchaseOrderId, AddPurchaseOrderItemRequestDto request)
        {
            // Line edits return the whole purchase order rather than the line, because the header
            // and other lines can change along with it.
            return await PostAsync<PurchaseOrderInformationDto>($"{purchaseOrderId}/items", request);
        }

        /// <summary>Edit a line of a Purchase Order. Returns the full updated DTO.</summary>
        public async Task<PurchaseOrderInformationDto> PatchItemAsync(
            int purchaseOrderId, int itemId, PurchaseOrderItemPatchRequestDto patch)
        {
            return await PatchAsync<PurchaseOrderInformationDto>($"{purchaseOrderId}/items/{itemId}", patch);
        }

        /// <summary>Delete a purchase-order item line.</summary>
        public async Task<PurchaseOrderInformationDto> DeleteItemAsync(int purchaseOrderId, int itemId)
        {
            // Even a delete returns the full order DTO, so the screen can redraw from the
            // response.
            return await DeleteAsync<PurchaseOrderInformationDto>($"{purchaseOrderId}/items/{itemId}");
        }

        #endregion

        #region Packing slips

        /// <summary>List the packing slips attached to a Purchase Order.</summary>
        public async Task<List<PurchaseOrderPackingSlipListItemDto>> GetPackingSlipsForPurchaseOrderAsync(int purchaseOrderId)
        {
            return await GetAsync<List<PurchaseOrderPackingSlipListItemDto>>($"{purchaseOrderId}/packingslips");
        }

        /// <summary>Fetch a single packing slip.</summary>
        public async Task<PurchaseOrderPackingSlipInformationDto> GetPackingSlipAsync(int packingSlipId)
        {
            // Slip lookups use "packingslips/{id}" with no order id, because a slip id alone
            // identifies it; only list and create are nested under an order.
            return await GetAsync<PurchaseOrderPackingSlipInformationDto>($"packingslips/{packingSlipId}");
        }

        /// <summary>Create a packing slip under a Purchase Order.</summary>
        public async Task<PurchaseOrderPackingSlipInformationDto> CreatePackingSlipAsync(int purchaseOrderId)
        {
            // No body is sent; the server builds the new slip from the order itself.
            return await PostAsync<PurchaseOrderPackingSlipInformationDto>($"{purchaseOrderId}/packingslips");
        }

        /// <summary>Post the packing slip.</summary>
        public async Task<PurchaseOrderPackingSlipInformationDto> PostPackingSlipAsync(int packingSlipId)
        {
            return await PostAsync<PurchaseOrderPackingSlipInformationDto>($"packingslips/{packingSlipId}/post");
        }

        /// <summary>Unpost the packing slip.</summary>
        public async Task<PurchaseOrderPackingSlipInformationDto> UnpostPackingSlipAsync(int packingSlipId)
        {
            return await PostAsync<PurchaseOrderPackingSlipInformationDto>($"packingslips/{packingSlipId}/unpost");
        }

        /// <summary>Update editable packing-slip header fields.</summary>
        public async Task<PurchaseOrderPackingSlipInformationDto> PatchPackingSlipAsync(
            int packingSlipId, PurchaseOrderPackingSlipPatchRequestDto patch)
        {
            return await PatchAsync<PurchaseOrderPackingSlipInformationDto>($"packingslips/{packingSlipId}", patch);
        }

        /// <summary>
        /// Set a packing-slip item's quantity on the slip form.
        /// </summary>
        public async Task<PurchaseOrderPackingSlipInformationDto> SetPackingSlipItemQuantityAsync(
            int packingSlipItemId, decimal quantity)
        {
            // The quantity is wrapped in a request DTO rather than sent as a bare number.
            var body = new PurchaseOrderPackingSlipItemQuantityRequestDto { Quantity = quantity };
            return await PatchAsync<PurchaseOrderPackingSlipInformationDto>(
                $"packingslips/items/{packingSlipItemId}/quantity", body);
        }

        /// <summary>Replace the full serial list on a packing-slip item.</summary>
        public async Task<PurchaseOrderPackingSlipInformationDto> SetPackingSlipItemSerialsAsync(
            int packingSlipItemId, List<string> serials)
        {
            // The list is sent as the whole body and replaces every serial on the item, so an
            // empty list clears them all and a partial list drops the rest.
            return await PatchAsync<PurchaseOrderPackingSlipInformationDto>(
                $"packingslips/items/{packingSlipItemId}/serials", serials);
        }

        #endregion
    }
}
