using System.Net;
using System.Text.Json;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto;
using Galtaro.Api.Client.Serialization;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Orders.Actions;
using Galtaro.Data.Dto.Orders.Fulfillment;
using Galtaro.Data.Dto.PetContainment;

namespace Galtaro.Api.Client.Areas.Order;

/// <summary>
/// Every route below is relative to the "order" area base, so an empty path addresses the area root
/// and "{orderId}" addresses a single order.
/// </summary>
public class OrderArea : GaltaroTenantAreaBase
{
  public OrderArea(IAuthenticatedWebClient client) : base(client, "order") { }

  #region Orders

  /// <summary>
  /// Only entityId, page and pageSize are always sent; each filter is added only when supplied, so
  /// omitted filters never reach the server as empty values.
  /// </summary>
  public async Task<PagedResult<OrderListItemDto>?> GetOrdersForEntityAsync(
      int entityId, int page = 1, int pageSize = 50,
      DateOnly? from = null, DateOnly? to = null,
      int? typeId = null, int? statusId = null, string? search = null)
  {
    Dictionary<string, object?> qs = new()
    {
      ["entityId"] = entityId,
      ["page"] = page,
      ["pageSize"] = pageSize
    };
    // DateOnly's "o" format is ISO yyyy-MM-dd, e.g. 2024-03-05, so both bounds travel as date-only
    // strings.
    if (from.HasValue) qs["from"] = from.Value.ToString("o");
    if (to.HasValue) qs["to"] = to.Value.ToString("o");
    if (typeId.HasValue) qs["typeId"] = typeId.Value;
    if (statusId.HasValue) qs["statusId"] = statusId.Value;
    // A blank or whitespace-only search is dropped rather than sent as an empty filter.
    if (!string.IsNullOrWhiteSpace(search)) qs["search"] = search;

    return await GetAsync<PagedResult<OrderListItemDto>>("", qs);
  }

  public async Task<OrderInformationDto?> GetOrderAsync(int orderId) =>
      await GetAsync<OrderInformationDto>($"{orderId}");

  // Sets the order's fulfillment status. Pass statusId = null to clear it; the optional note goes with the change.
  public async Task<OrderInformationDto?> SetFulfillmentStatusAsync(int orderId, int? statusId, string? note = null) =>
      await PutAsync<OrderInformationDto>($"{orderId}/fulfillment-status",
          new OrderFulfillmentStatusChangeRequestDto { FulfillmentStatusId = statusId, Note = note });

  // The order's fulfillment status history.
  public async Task<List<OrderFulfillmentStatusHistoryDto>?> GetFulfillmentHistoryAsync(int orderId) =>
      await GetAsync<List<OrderFulfillmentStatusHistoryDto>>($"{orderId}/fulfillment-history");

  // Orders linked to the event.
  public async Task<List<OrderListItemDto>?> GetOrdersForEventAsync(int eventId) =>
      await GetAsync<List<OrderListItemDto>>($"for-event/{eventId}");

  // Link an existing order to the event.
  public async Task<EventOrderLinkResultDto?> LinkOrderToEventAsync(int eventId, int orderId) =>
      await PostAsync<EventOrderLinkResultDto>($"for-event/{eventId}/link/{orderId}", null);

  // Unlink an order from the event.
  public async Task<EventOrderLinkResultDto?> UnlinkOrderFromEventAsync(int eventId, int orderId) =>
      await DeleteAsync<EventOrderLinkResultDto>($"for-event/{eventId}/link/{orderId}");

  /// <summary>
  /// The response is the created order's full view, so callers can use it without a second fetch.
  /// </summary>
  public async Task<OrderInformationDto?> CreateOrderAsync(NewOrderRequestDto request) =>
      await PostAsync<OrderInformationDto>("", request);

  public async Task<OrderInformationDto?> PatchOrderAsync(int orderId, OrderPatchRequestDto patch) =>
      await PatchAsync<OrderInformationDto>($"{orderId}", patch);

  public async Task<OrderInformationDto?> AddOrderItemAsync(int orderId, AddOrderItemRequestDto request) =>
      await PostAsync<OrderInformationDto>($"{orderId}/items", request);

  /// <summary>
  /// Fetches the order-detail action catalog — one entry per order action, carrying its permission flags,
  /// availability, parameter schema and optional disabled reason.
  /// </summary>
  public async Task<List<OrderActionConfigDto>?> GetOrderActionsAsync() =>
      await GetAsync<List<OrderActionConfigDto>>("actions");

  // ── SERIALS — DEVICE IMPORT (order-detail ⋮ action) ──

  // Resolve pasted device entries against the order; a preview only, each entry comes back with a Status.
  public async Task<OrderItemImportPreviewDto?> PreviewItemImportAsync(
      int orderId, OrderItemImportPreviewRequestDto request) =>
      await PostAsync<OrderItemImportPreviewDto>($"{orderId}/actions/import-items/preview", request);

  // The single write: create the batch's resolved lines.
  public async Task<OrderItemImportResultDto?> CommitItemImportAsync(
      int orderId, OrderItemImportCommitRequestDto request) =>
      await PostAsync<OrderItemImportResultDto>($"{orderId}/actions/import-items/commit", request);

  /// <summary>
  /// Line-item mutations return the whole refreshed order rather than the single line, so totals
  /// and other lines can be re-rendered from one response.
  /// </summary>
  public async Task<OrderInformationDto?> PatchOrderItemAsync(int orderId, int itemId, OrderItemPatchRequestDto patch) =>
      await PatchAsync<OrderInformationDto>($"{orderId}/items/{itemId}", patch);

  /// <summary>
  /// Swaps a line's product in place and returns the refreshed <see cref="OrderInformationDto"/>.
  /// </summary>
  public async Task<OrderInformationDto?> ReplaceOrderItemProductAsync(int orderId, int itemId, int productId) =>
      await PutAsync<OrderInformationDto>($"{orderId}/items/{itemId}/product",
          new ReplaceOrderItemProductRequestDto { ProductId = productId });

  public async Task<OrderInformationDto?> DeleteOrderItemAsync(int orderId, int itemId) =>
      await DeleteAsync<OrderInformationDto>($"{orderId}/items/{itemId}");

  /// <summary>
  /// The returnBatteries flag goes on the query string only when true; false sends the bare path,
  /// leaving the server default in force.
  /// </summary>
  public async Task<OrderDeleteResultDto?> DeleteOrderAsync(int orderId, bool returnBatteries = false)
  {
    string path = returnBatteries ? $"{orderId}?returnBatteries=true" : $"{orderId}";
    return await DeleteAsync<OrderDeleteResultDto>(path);
  }

  /// <summary>
  /// overrideReasons=true asks the server to post despite reported blockers; a 422 with blockers
  /// comes back as data, not as an exception.
  /// </summary>
  public Task<OrderPostResultDto?> PostOrderAsync(int orderId, bool overrideReasons = false) =>
      PostOrUnpostAsync(orderId, "post", overrideReasons);

  public Task<OrderPostResultDto?> UnpostOrderAsync(int orderId, bool overrideReasons = false) =>
      PostOrUnpostAsync(orderId, "unpost", overrideReasons);

  // /post and /unpost answer HTTP 422 when the engine reports errors. The body is the same OrderPostResultDto
  // envelope as a 200, carrying the blockers — so surface it as data instead of letting the base client throw
  // GaltaroClientException; the caller shows the reasons and may post again with overrideReasons=true.
  private async Task<OrderPostResultDto?> PostOrUnpostAsync(int orderId, string action, bool overrideReasons)
  {
    // The flag is appended only when true, e.g. order 42 with override gives
    // "42/post?overrideReasons=true".
    string path = overrideReasons ? $"{orderId}/{action}?overrideReasons=true" : $"{orderId}/{action}";
    try
    {
      return await PostAsync<OrderPostResultDto>(path);
    }
    catch (GaltaroClientException ex) when (ex.StatusCode == (int)HttpStatusCode.UnprocessableEntity
                                           && !string.IsNullOrWhiteSpace(ex.ResponseContent))
    {
      // result stays null if the body fails to parse, which routes that case to the rethrow below.
      OrderPostResultDto? result = null;
      try
      {
        // Uses the source-generated OrderJsonContext so the error body is read with the same
        // contract as a normal 200 response.
        result = JsonSerializer.Deserialize(ex.ResponseContent!, OrderJsonContext.Default.OrderPostResultDto);
      }
      catch (JsonException)
      {
        // Unparseable error body — fall through and rethrow the original exception below.
      }

      // Not a result envelope 🡒 let the caller handle the real error.
      if (result is null || result.Errors.Count == 0) throw;

      // Reached only for a 422 whose body parsed and lists at least one error; every other failure
      // keeps its original exception.
      return result;
    }
  }

  #endregion

  #region Payments

  public async Task<List<OrderPaymentDto>?> GetOrderPaymentsAsync(int orderId) =>
      await GetAsync<List<OrderPaymentDto>>($"{orderId}/payments");

  public async Task<OrderInformationDto?> AddOrderPaymentAsync(int orderId, AddOrderPaymentRequestDto request) =>
      await PostAsync<OrderInformationDto>($"{orderId}/payments", request);

  /// <summary>
  /// Voiding is a POST to its own route and is distinct from DeleteOrderPaymentAsync.
  /// </summary>
  public async Task<OrderInformationDto?> VoidOrderPaymentAsync(int orderId, int paymentId) =>
      await PostAsync<OrderInformationDto>($"{orderId}/payments/{paymentId}/void");

  public async Task<OrderInformationDto?> UpdateOrderPaymentAsync(int orderId, int paymentId, AddOrderPaymentRequestDto request) =>
      await PutAsync<OrderInformationDto>($"{orderId}/payments/{paymentId}", request);

  public async Task<OrderInformationDto?> DeleteOrderPaymentAsync(int orderId, int paymentId) =>
      await DeleteAsync<OrderInformationDto>($"{orderId}/payments/{paymentId}");

  #endregion

  #region Commissions

  public async Task<List<OrderCommissionDto>?> GetOrderCommissionsAsync(int orderId) =>
      await GetAsync<List<OrderCommissionDto>>($"{orderId}/commissions");

  /// <summary>
  /// Employees for the commission-payroll screen's Employee picker.
  /// Never null after the coalesce — an empty list when there are none.
  /// </summary>
  public async Task<List<CommissionPayrollEmployeeDto>> GetCommissionPayrollEmployeesAsync() =>
      await GetAsync<List<CommissionPayrollEmployeeDto>>("commission-payroll/employees")
      ?? new List<CommissionPayrollEmployeeDto>();

  /// <summary>
  /// The tenant's commission-basis configuration, returning <see cref="CommissionPayBasis"/>;
  /// the enum crosses the wire as an int.
  /// </summary>
  public async Task<CommissionPayBasis> GetCommissionPayBasisAsync() =>
      (CommissionPayBasis)await GetAsync<int>("commission-payroll/basis");

  /// <summary>
  /// The selected employee's current commission payroll period.
  /// </summary>
  public async Task<CommissionPayrollDto?> GetCommissionPayrollAsync(int employeeId) =>
      await GetAsync<CommissionPayrollDto>($"commission-payroll/{employeeId}");

  /// <summary>
  /// The tenant's processed commission lines from <paramref name="from"/>; <paramref name="to"/> null 🡒
  /// open-ended. Never null — empty list when none qualify.
  /// </summary>
  public async Task<List<CommissionPayrollLineDto>> GetCommissionPayrollProcessedAsync(
      DateOnly from, DateOnly? to)
  {
    // Dates are sent as yyyy-MM-dd; a null upper bound is omitted entirely rather than sent empty.
    Dictionary<string, object?> qs = new() { ["from"] = from.ToString("yyyy-MM-dd") };
    if (to.HasValue) qs["to"] = to.Value.ToString("yyyy-MM-dd");

    // A null response body is coalesced to an empty list, so callers never null-check.
    return await GetAsync<List<CommissionPayrollLineDto>>("commission-payroll/processed", qs)
           ?? new List<CommissionPayrollLineDto>();
  }

  /// <summary>
  /// Stamps a pay period onto the selected employee's unpaid commission lines, returning the employee-summary data.
  /// </summary>
  public async Task<CommissionPayrollResultDto?> StampCommissionPayrollAsync(
      CommissionPayrollStampRequestDto request) =>
      await PostAsync<CommissionPayrollResultDto>("commission-payroll/stamp", request);

  /// <summary>
  /// Clears the pay stamp off one processed run, returning the employee-summary data.
  /// </summary>
  public async Task<CommissionPayrollResultDto?> UnstampCommissionPayrollAsync(
      CommissionPayrollUnstampRequestDto request) =>
      await PostAsync<CommissionPayrollResultDto>("commission-payroll/unstamp", request);

  #endregion

  #region Invoice

  public async Task<InvoiceDto?> GetInvoiceAsync(int orderId) =>
      await GetAsync<InvoiceDto>($"invoice/{orderId}");

  #endregion

  #region Roles

  public async Task<List<OrderRoleDto>?> GetOrderRolesAsync(int orderId) =>
      await GetAsync<List<OrderRoleDto>>($"{orderId}/roles");

  public async Task<OrderInformationDto?> AddOrderEntityAsync(int orderId, AddOrderEntityRequestDto request) =>
      await PostAsync<OrderInformationDto>($"{orderId}/entities", request);

  public async Task<OrderInformationDto?> PatchOrderEntityAsync(int orderId, int orderEntityId, OrderEntityPatchRequestDto patch) =>
      await PatchAsync<OrderInformationDto>($"{orderId}/entities/{orderEntityId}", patch);

  public async Task<OrderInformationDto?> DeleteOrderEntityAsync(int orderId, int orderEntityId) =>
      await DeleteAsync<OrderInformationDto>($"{orderId}/entities/{orderEntityId}");

  #endregion

  #region Operational details — serials

  /// <summary>
  /// An inventoryLocationId of zero or below is treated as no filter and is not sent.
  /// </summary>
  public async Task<List<string>?> GetAvailableSerialsAsync(int productId, int? inventoryLocationId = null)
  {
    Dictionary<string, object?> qs = new();
    if (inventoryLocationId.HasValue && inventoryLocationId.Value > 0)
      qs["inventoryLocationId"] = inventoryLocationId.Value;

    return await GetAsync<List<string>>($"products/{productId}/serials", qs);
  }

  /// <summary>
  /// Serials of the product sold to this order's customer — the return serial picker's source.
  /// </summary>
  public async Task<List<string>?> GetSerialsSoldToCustomerAsync(int orderId, int productId) =>
      await GetAsync<List<string>>($"{orderId}/sold-serials", new Dictionary<string, object?> { ["productId"] = productId });

  /// <summary>
  /// The Add-panel SERIAL picker's source: the product's available serials with their holding location.
  /// </summary>
  public async Task<List<AvailableSerialDto>?> GetAvailableSerialsByLocationAsync(int orderId, int productId) =>
      await GetAsync<List<AvailableSerialDto>>($"{orderId}/products/{productId}/serials-by-location");

  // Usage lookup for a serial the operator typed.
  public async Task<string?> GetSerialUsageAsync(int orderId, int productId, string serial) =>
      await GetAsync<string>($"{orderId}/serial-usage",
          new Dictionary<string, object?> { ["productId"] = productId, ["serial"] = serial });

  #endregion

  #region Line editor — Return option vocabularies

  /// <summary>Value vocabularies for the Return line-editor options.</summary>
  public async Task<ReturnConfigOptionsDto?> GetReturnConfigOptionsAsync() =>
      await GetAsync<ReturnConfigOptionsDto>("config/return-options");

  /// <summary>Battery-plan config options for the line.</summary>
  public async Task<ConfigureBatteryPlanOptionsDto?> GetBatteryPlanOptionsAsync(int orderId, int itemId) =>
      await GetAsync<ConfigureBatteryPlanOptionsDto>($"{orderId}/items/{itemId}/config/battery-options");

  /// <summary>Saves the line's Return configuration.</summary>
  public async Task<OrderInformationDto?> SaveReturnConfigAsync(int orderId, int itemId, OrderItemReturnDto config) =>
      await PutAsync<OrderInformationDto>($"{orderId}/items/{itemId}/config/return", config);

  /// <summary>Saves the line's battery-plan config; returns the refreshed view.</summary>
  public async Task<OrderInformationDto?> SaveBatteryPlanConfigAsync(int orderId, int itemId, ConfigureBatteryPlanDto config) =>
      await PostAsync<OrderInformationDto>($"{orderId}/items/{itemId}/config/battery", config);

  #endregion

  #region Upsell filter

  /// <summary>
  /// Returns null when the response body is empty, as the other getters do.
  /// </summary>
  public async Task<UpsellFilterDto?> GetUpsellFilterAsync(int orderId) =>
      await GetAsync<UpsellFilterDto>($"{orderId}/upsell-filter");

  #endregion
}
