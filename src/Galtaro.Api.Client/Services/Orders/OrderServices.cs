/*
 * Exposes the order REST endpoints under api/Orders as typed async methods covering orders, items,
 * payments, commissions and payroll, roles, invoices, fulfillment status and search. Nearly every
 * method obtains an HttpClient from the inherited GetClient, disposes it through a using
 * declaration when the call ends, and serializes any request body with OrderJsonContext metadata.
 * Plain reads go through GetFromJsonAsync, which throws HttpRequestException on a non-success
 * status. Writes hand the HttpResponseMessage, plus the caller's name from nameof, to an inherited
 * helper such as GetOrderPostResultAsync that builds the result DTO. The paged order lookup is the
 * exception: it is delegated to a PagingBaseClient created once in the constructor.
 */
using Galtaro.Data.Dto.Orders.Actions;
using System.Net.Http.Json;
using Microsoft.Extensions.Logging;
using Galtaro.Api.Client.Serialization;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Orders.Fulfillment;
using Galtaro.Data.Dto.Orders.Search;
using Galtaro.Data.Dto.PetContainment;

namespace Galtaro.Api.Client.Services.Orders;

/// <summary>
/// Relative paths such as api/Orders/{id} are resolved against whatever base address the client
/// from GetClient carries, and int ids are formatted straight into the path or query string.
/// </summary>
public class OrderServices : BaseClient, IOrderServices
{
    /// <summary>
    /// Built once per instance from the same factory and logger factory as the base class and used
    /// only by GetOrdersPageAsync. Because it is readonly, every page request shares this one
    /// paging client.
    /// </summary>
    private readonly PagingBaseClient<OrderListItemDto, OrderJsonContext> _orderPagingClient;

    #region Constructor - DI

    public OrderServices(IHttpClientFactory httpClientFactory, ILoggerFactory? loggerFactory = null) 
        : base(httpClientFactory, loggerFactory)
    {
        // Runs after the base constructor has already received the factory, so a null factory is
        // rejected here before the paging client is created with it.
        ArgumentNullException.ThrowIfNull(httpClientFactory);
        _orderPagingClient = new PagingBaseClient<OrderListItemDto, OrderJsonContext>(httpClientFactory, loggerFactory);
    }

    #endregion
    /// <summary>
    /// Posts the new order. The result helper receives the response whatever its status, so success
    /// and failure handling both live in GetOrderPostResultAsync, which also gets the string
    /// "CreateOrderAsync".
    /// </summary>
    public async Task<OrderPostResultDto> CreateOrderAsync(NewOrderRequestDto request)
    {
        using var httpClient = GetClient();
        var response = await httpClient.PostAsJsonAsync("api/Orders", request, OrderJsonContext.Default.NewOrderRequestDto);
        return await GetOrderPostResultAsync(response, nameof(CreateOrderAsync));
    }
    /// <summary>
    /// A non-success status makes GetFromJsonAsync throw HttpRequestException, so null is returned
    /// only when the body is the JSON literal null.
    /// </summary>
    public async Task<OrderInformationDto?> GetAsync(int id)
    {
        using var httpClient = GetClient();
        return await httpClient.GetFromJsonAsync($"api/Orders/{id}", OrderJsonContext.Default.OrderInformationDto);
    }

    /// <summary>
    /// The PATCH sends only what OrderPatchRequestDto serializes, with each property name written
    /// with a lower-case first letter under the camelCase policy.
    /// </summary>
    public async Task<OrderPostResultDto> UpdateOrderAsync(int id, OrderPatchRequestDto request)
    {
        using var httpClient = GetClient();
        var response = await httpClient.PatchAsJsonAsync($"api/Orders/{id}", request, OrderJsonContext.Default.OrderPatchRequestDto);
        return await GetOrderPostResultAsync(response, nameof(UpdateOrderAsync));
    }
    /// <summary>
    /// Targets a single line of the order by both ids, using the same PATCH-then-helper pattern as
    /// UpdateOrderAsync.
    /// </summary>
    public async Task<OrderPostResultDto> UpdateOrderItemAsync(int id, int itemId, OrderItemPatchRequestDto request)
    {
        using var httpClient = GetClient();
        var response = await httpClient.PatchAsJsonAsync($"api/Orders/{id}/items/{itemId}", request, OrderJsonContext.Default.OrderItemPatchRequestDto);
        return await GetOrderPostResultAsync(response, nameof(UpdateOrderItemAsync));
    }

    /// <summary>
    /// productEntityId goes into the query string rather than the path, and the list is read with
    /// the context's ListUpsellFilterDto metadata.
    /// </summary>
    public async Task<List<UpsellFilterDto>?> GetAvailableUpsellFiltersAsync(int productEntityId)
    {
        using var httpClient = GetClient();
        return await httpClient.GetFromJsonAsync($"api/Orders/items/upsell-filters?productEntityId={productEntityId}", OrderJsonContext.Default.ListUpsellFilterDto);
    }
    
    /// <summary>
    /// Adds a line to order id with POST and reports through the shared post-result helper.
    /// </summary>
    public async Task<OrderPostResultDto> AddOrderItemAsync(int id, AddOrderItemRequestDto request)
    {
        using var httpClient = GetClient();
        var response = await httpClient.PostAsJsonAsync($"api/Orders/{id}/items", request, OrderJsonContext.Default.AddOrderItemRequestDto);
        return await GetOrderPostResultAsync(response, nameof(AddOrderItemAsync));
    }

    /// <summary>
    /// PATCHes only the product of an existing line, on the item's product sub-path.
    /// </summary>
    public async Task<OrderPostResultDto> ReplaceOrderItemProductAsync(int id, int itemId, ReplaceOrderItemProductRequestDto request)
    {
        using var httpClient = GetClient();
        var response = await httpClient.PatchAsJsonAsync($"api/Orders/{id}/items/{itemId}/product", request, OrderJsonContext.Default.ReplaceOrderItemProductRequestDto);
        return await GetOrderPostResultAsync(response, nameof(ReplaceOrderItemProductAsync));
    }
    
    /// <summary>
    /// Records a payment against the order. The payment list itself is read back separately with
    /// GetPaymentsAsync.
    /// </summary>
    public async Task<OrderPostResultDto> AddPaymentAsync(int id, AddOrderPaymentRequestDto request)
    {
        using var httpClient = GetClient();
        var response = await httpClient.PostAsJsonAsync($"api/Orders/{id}/payments", request, OrderJsonContext.Default.AddOrderPaymentRequestDto);
        return await GetOrderPostResultAsync(response, nameof(AddPaymentAsync));
    }
    
    public async Task<List<OrderPaymentDto>?> GetPaymentsAsync(int orderId)
    {
        using var httpClient = GetClient();
        return await httpClient.GetFromJsonAsync($"api/Orders/{orderId}/payments", OrderJsonContext.Default.ListOrderPaymentDto);
    }
    
    public async Task<List<OrderCommissionDto>?> GetCommissionsAsync(int orderId)
    {
        using var httpClient = GetClient();
        return await httpClient.GetFromJsonAsync($"api/Orders/{orderId}/commissions", OrderJsonContext.Default.ListOrderCommissionDto);
    }

    public async Task<List<CommissionPayrollEmployeeDto>?> GetCommissionPayrollEmployeesAsync()
    {
        using var httpClient = GetClient();
        return await httpClient.GetFromJsonAsync("api/Orders/commissions/payroll/employees", OrderJsonContext.Default.ListCommissionPayrollEmployeeDto);
    }

    /// <summary>
    /// Returns the same CommissionPayrollEmployeeDto list shape as
    /// GetCommissionPayrollEmployeesAsync; only the server route differs, and the same metadata
    /// reads each.
    /// </summary>
    public async Task<List<CommissionPayrollEmployeeDto>?> GetCommissionPayrollEmployeesWithPeriodsAsync()
    {
        using var httpClient = GetClient();
        return await httpClient.GetFromJsonAsync("api/Orders/commissions/payroll/employees/with-periods", OrderJsonContext.Default.ListCommissionPayrollEmployeeDto);
    }

    public async Task<List<CommissionPayrollLineDto>?> GetCommissionPayrollLinesAsync(int employeeEntityId, int payrollPeriodSetupId)
    {
        using var httpClient = GetClient();
        return await httpClient.GetFromJsonAsync($"api/Orders/commissions/payroll/employees/{employeeEntityId}/payroll-periods/{payrollPeriodSetupId}", OrderJsonContext.Default.ListCommissionPayrollLineDto);
    }

    /// <summary>
    /// Uses the same employee and payroll-period route as GetCommissionPayrollLinesAsync with
    /// /summary appended, and returns one aggregate DTO instead of the line list.
    /// </summary>
    public async Task<CommissionPayrollDto?> GetCommissionPayrollAsync(int employeeEntityId, int payrollPeriodSetupId)
    {
        using var httpClient = GetClient();
        return await httpClient.GetFromJsonAsync($"api/Orders/commissions/payroll/employees/{employeeEntityId}/payroll-periods/{payrollPeriodSetupId}/summary", OrderJsonContext.Default.CommissionPayrollDto);
    }

    /// <summary>
    /// Stamp and unstamp both POST to the payroll route and share GetCommissionPayrollResultAsync,
    /// which also receives the calling method's name.
    /// </summary>
    public async Task<CommissionPayrollResultDto> StampCommissionPayrollAsync(CommissionPayrollStampRequestDto request)
    {
        using var httpClient = GetClient();
        var response = await httpClient.PostAsJsonAsync(
            "api/Orders/commissions/payroll/stamp",
            request,
            OrderJsonContext.Default.CommissionPayrollStampRequestDto);

        return await GetCommissionPayrollResultAsync(response, nameof(StampCommissionPayrollAsync));
    }

    public async Task<CommissionPayrollResultDto> UnstampCommissionPayrollAsync(CommissionPayrollUnstampRequestDto request)
    {
        using var httpClient = GetClient();
        var response = await httpClient.PostAsJsonAsync(
            "api/Orders/commissions/payroll/unstamp",
            request,
            OrderJsonContext.Default.CommissionPayrollUnstampRequestDto);

        return await GetCommissionPayrollResultAsync(response, nameof(UnstampCommissionPayrollAsync));
    }

    /// <summary>
    /// The DELETE carries no body; the order and item ids in the path identify what is removed, and
    /// GetOrderDeleteResultAsync turns the response into the result.
    /// </summary>
    public async Task<OrderDeleteResultDto> DeleteOrderItemAsync(int id, int itemId)
    {
        using var httpClient = GetClient();
        var response = await httpClient.DeleteAsync($"api/Orders/{id}/items/{itemId}");
        return await GetOrderDeleteResultAsync(response, nameof(DeleteOrderItemAsync));
    }
    
    public async Task<List<OrderItemDto>?> GetOrderItemsAsync(int id)
    {
        using var httpClient = GetClient();
        return await httpClient
            .GetFromJsonAsync($"api/Orders/{id}/items", OrderJsonContext.Default.ListOrderItemDto);
    }

    /// <summary>
    /// Fetches the options a return of this line may use. The chosen values are sent by
    /// ReturnOrderItemAsync to the sibling /return path.
    /// </summary>
    public async Task<ReturnConfigOptionsDto?> GetReturnConfigAsync(int id, int itemId)
    {
        using var httpClient = GetClient();
        return await httpClient
            .GetFromJsonAsync($"api/Orders/{id}/items/{itemId}/return-config", OrderJsonContext.Default.ReturnConfigOptionsDto);
    }

    public async Task<OrderPostResultDto> ReturnOrderItemAsync(int id, int itemId, OrderItemReturnDto request)
    {
        using var httpClient = GetClient();
        var response = await httpClient.PostAsJsonAsync($"api/Orders/{id}/items/{itemId}/return", request, OrderJsonContext.Default.OrderItemReturnDto);
        return await GetOrderPostResultAsync(response, nameof(ReturnOrderItemAsync));
    }

    /// <summary>
    /// PATCHes the battery plan. GetPetContainmentOptionsAsync reads from the sibling /options
    /// path, and RemovePetContainmentAsync posts to /remove.
    /// </summary>
    public async Task<OrderPostResultDto> PetContainmentConfigure(int id, int itemId, ConfigureBatteryPlanDto request)
    {
        using var httpClient = GetClient();
        var response = await httpClient.PatchAsJsonAsync($"api/Orders/{id}/items/{itemId}/pet-containment/configure", request, OrderJsonContext.Default.ConfigureBatteryPlanDto);
        return await GetOrderPostResultAsync(response, nameof(PetContainmentConfigure));
    }

    public async Task<ConfigureBatteryPlanOptionsDto?> GetPetContainmentOptionsAsync(int id, int itemId) {
        using var httpClient = GetClient();
        return await httpClient
            .GetFromJsonAsync($"api/Orders/{id}/items/{itemId}/pet-containment/options", OrderJsonContext.Default.ConfigureBatteryPlanOptionsDto);
    }

    /// <summary>
    /// POST with null content sends no body, so the ids in the path are the whole request.
    /// </summary>
    public async Task<OrderPostResultDto> RemovePetContainmentAsync(int id, int itemId)
    {
        using var httpClient = GetClient();
        var response = await httpClient.PostAsync($"api/Orders/{id}/items/{itemId}/pet-containment/remove", null);
        return await GetOrderPostResultAsync(response, nameof(RemovePetContainmentAsync));
    }
    /// <summary>
    /// Unlike the other list reads, a JSON null body becomes an empty list, so callers never get
    /// null. A non-success status still throws HttpRequestException from GetFromJsonAsync.
    /// </summary>
    public async Task<List<OrderActionConfigDto>> GetOrderActionConfigsAsync(int id)
    {
        using var httpClient = GetClient();
        var result = await httpClient
            .GetFromJsonAsync($"api/Orders/{id}/order-actions", OrderJsonContext.Default.ListOrderActionConfigDto);
        return result ?? new List<OrderActionConfigDto>();
    }
    
    /// <summary>
    /// The body is deserialized only on a success status. A failure, or a success whose body is
    /// JSON null, reaches the throw at the return. For a 400 response, result stays null and
    /// GetErrorMessageAsync builds the InvalidOperationException message from that response.
    /// </summary>
    public async Task<OrderItemImportPreviewDto> PreviewOrderItemImportAsync(int id, OrderItemImportPreviewRequestDto request)
    {
        using var httpClient = GetClient();
        var response = await httpClient.PostAsJsonAsync($"api/Orders/{id}/order-actions/import-items/preview", request, OrderJsonContext.Default.OrderItemImportPreviewRequestDto);
        var result = response.IsSuccessStatusCode
            ? await response.Content.ReadFromJsonAsync(OrderJsonContext.Default.OrderItemImportPreviewDto)
            : null;
        return result ?? throw new InvalidOperationException(await GetErrorMessageAsync(response));
    }

    /// <summary>
    /// Follows the same success-then-read pattern as the preview, posting to the commit path of the
    /// import action.
    /// </summary>
    public async Task<OrderItemImportResultDto> CommitOrderItemImportAsync(int id, OrderItemImportCommitRequestDto request)
    {
        using var httpClient = GetClient();
        var response = await httpClient.PostAsJsonAsync($"api/Orders/{id}/order-actions/import-items/commit", request, OrderJsonContext.Default.OrderItemImportCommitRequestDto);
        var result = response.IsSuccessStatusCode
            ? await response.Content.ReadFromJsonAsync(OrderJsonContext.Default.OrderItemImportResultDto)
            : null;
        return result ?? throw new InvalidOperationException(await GetErrorMessageAsync(response));
    }

    /// <summary>
    /// Does not use GetClient; the paging client performs the request to api/Orders/lookup with
    /// page and pageSize. Optional filters are passed by name even when null, and sortDescending is
    /// always present as a boxed bool, false by default.
    /// </summary>
    public async Task<PagedResult<OrderListItemDto>> GetOrdersPageAsync(int page, int pageSize, string? searchTerm = null, int? messagePendingEntityId = null, int? calendarEventId = null, int? orderNotesEntityId = null, string? sortColumn = null, bool sortDescending = false)
    {
        return await _orderPagingClient.GetPageAsync(
            "api/Orders/lookup",
            page,
            pageSize,
            new Dictionary<string, object?>
            {
                ["searchTerm"] = searchTerm,
                ["messagePendingEntityId"] = messagePendingEntityId,
                ["calendarEventId"] = calendarEventId,
                ["orderNotesEntityId"] = orderNotesEntityId,
                ["sortColumn"] = sortColumn,
                ["sortDescending"] = sortDescending
            },
            OrderJsonContext.Default.ListOrderListItemDto);
    }

    /// <summary>
    /// Returns the created role entity itself rather than a post result. A failed status or a null
    /// body throws InvalidOperationException with the GetErrorMessageAsync text.
    /// </summary>
    public async Task<OrderEntityDto> AddOrderEntityAsync(int id, AddOrderEntityRequestDto request)
    {
        using var httpClient = GetClient();
        var response = await httpClient.PostAsJsonAsync($"api/Orders/{id}/roles", request, OrderJsonContext.Default.AddOrderEntityRequestDto);
        var dto = response.IsSuccessStatusCode
            ? await response.Content.ReadFromJsonAsync(OrderJsonContext.Default.OrderEntityDto)
            : null;
        return dto ?? throw new InvalidOperationException(await GetErrorMessageAsync(response));
    }

    /// <summary>
    /// entityId sits in the roles path next to the order id, and the result comes through the
    /// post-result helper.
    /// </summary>
    public async Task<OrderPostResultDto> UpdateOrderEntityAsync(int id, int entityId, OrderEntityPatchRequestDto request)
    {
        using var httpClient = GetClient();
        var response = await httpClient.PatchAsJsonAsync($"api/Orders/{id}/roles/{entityId}", request, OrderJsonContext.Default.OrderEntityPatchRequestDto);
        return await GetOrderPostResultAsync(response, nameof(UpdateOrderEntityAsync));
    }
    
    /// <summary>
    /// This overload takes an order id and returns the roles attached to that order as
    /// OrderEntityDto. The parameterless overload further down returns the OrderRoleDto list from
    /// api/Orders/roles.
    /// </summary>
    public async Task<List<OrderEntityDto>?> GetOrderRolesAsync(int id)
    {
        using var httpClient = GetClient();
        return await httpClient.GetFromJsonAsync($"api/Orders/{id}/roles", OrderJsonContext.Default.ListOrderEntityDto);
    }
    
    /// <summary>
    /// POST without a body; the accept-quote action is chosen entirely by the path.
    /// </summary>
    public async Task<OrderPostResultDto> AcceptQuoteAsync(int id)
    {
        using var httpClient = GetClient();
        var response = await httpClient.PostAsync($"api/Orders/{id}/accept-quote", null);
        return await GetOrderPostResultAsync(response, nameof(AcceptQuoteAsync));
    }

    /// <summary>
    /// Status changes are PATCHed here, and their record is read back through
    /// GetFulfillmentStatusHistoryAsync on the /history sub-path.
    /// </summary>
    public async Task<OrderPostResultDto> ChangeFulfillmentStatusAsync(int id, OrderFulfillmentStatusChangeRequestDto request)
    {
        using var httpClient = GetClient();
        var response = await httpClient.PatchAsJsonAsync($"api/Orders/{id}/fulfillment-status", request, OrderJsonContext.Default.OrderFulfillmentStatusChangeRequestDto);
        return await GetOrderPostResultAsync(response, nameof(ChangeFulfillmentStatusAsync));
    }

    public async Task<List<OrderFulfillmentStatusHistoryDto>?> GetFulfillmentStatusHistoryAsync(int id)
    {
        using var httpClient = GetClient();
        return await httpClient.GetFromJsonAsync($"api/Orders/{id}/fulfillment-status/history", OrderJsonContext.Default.ListOrderFulfillmentStatusHistoryDto);
    }

    public async Task<OrderPostResultDto> SendOrderMailAsync(int id)
    {
        using var httpClient = GetClient();
        var response = await httpClient.PostAsync($"api/Orders/{id}/send-order-mail", null);
        return await GetOrderPostResultAsync(response, nameof(SendOrderMailAsync));
    }

    /// <summary>
    /// Inside this method, httpClient.PostAsync is the HttpClient method, not this one. It posts
    /// order id to the /post action without a body.
    /// </summary>
    public async Task<OrderPostResultDto> PostAsync(int id)
    {
        using var httpClient = GetClient();
        var response = await httpClient.PostAsync($"api/Orders/{id}/post", null);
        return await GetOrderPostResultAsync(response, nameof(PostAsync));
    }

    public async Task<OrderDeleteResultDto> DeleteOrderAsync(int id)
    {
        using var httpClient = GetClient();
        var response = await httpClient.DeleteAsync($"api/Orders/{id}");
        return await GetOrderDeleteResultAsync(response, nameof(DeleteOrderAsync));
    }

    /// <summary>
    /// content: null names the argument and sends no body. Both ids travel in the path, and
    /// GetOrderEventLinkResultAsync builds the link result.
    /// </summary>
    public async Task<EventOrderLinkResultDto> LinkOrderToEventAsync(int id, int eventId)
    {
        using var httpClient = GetClient();
        var response = await httpClient.PostAsync($"api/Orders/{id}/link-event/{eventId}", content: null);
        return await GetOrderEventLinkResultAsync(response, nameof(LinkOrderToEventAsync));
    }
    
    public async Task<List<OrderRoleDto>?> GetOrderRolesAsync()
    {
        using var httpClient = GetClient();
        return await httpClient
            .GetFromJsonAsync("api/Orders/roles", OrderJsonContext.Default.ListOrderRoleDto);
    }
    
    public async Task<List<OrderTypeDto>?> GetOrderTypesAsync()
    {
        using var httpClient = GetClient();
        return await httpClient
            .GetFromJsonAsync("api/Orders/types", OrderJsonContext.Default.ListOrderTypeDto);
    }

    public async Task<List<AccountingClassDto>?> GetAccountingClassesAsync()
    {
        using var httpClient = GetClient();
        return await httpClient
            .GetFromJsonAsync("api/Orders/accounting-classes", OrderJsonContext.Default.ListAccountingClassDto);
    }

    /// <summary>
    /// Categories are read from the order-types route, while GetOrderTypesAsync above uses types;
    /// each route is deserialized with its own list metadata.
    /// </summary>
    public async Task<List<OrderCategoryDto>?> GetOrderCategoriesAsync()
    {
        using var httpClient = GetClient();
        return await httpClient
            .GetFromJsonAsync("api/Orders/order-types", OrderJsonContext.Default.ListOrderCategoryDto);
    }

    public async Task<List<OrderTermDto>?> GetOrderTermsAsync()
    {
        using var httpClient = GetClient();
        return await httpClient
            .GetFromJsonAsync("api/Orders/terms", OrderJsonContext.Default.ListOrderTermDto);
    }
    
    public async Task<List<InvoiceDto>?> GetInvoicesAsync(int id)
    {
        using var httpClient = GetClient();
        return await httpClient
            .GetFromJsonAsync($"api/Orders/{id}/invoices", OrderJsonContext.Default.ListInvoiceDto);
    }
    
    /// <summary>
    /// Generation is a bodyless POST reported as an order post result, and the invoices are listed
    /// by GetInvoicesAsync.
    /// </summary>
    public async Task<OrderPostResultDto> GenerateInvoiceAsync(int id)
    {
        using var httpClient = GetClient();
        var response = await httpClient.PostAsync($"api/Orders/{id}/generate-invoice", null);
        return await GetOrderPostResultAsync(response, nameof(GenerateInvoiceAsync));
    }

    /// <summary>
    /// Returns plain strings, read with the ListString metadata that the context declares for
    /// List&lt;string&gt;.
    /// </summary>
    public async Task<List<string>?> GetInvoiceFormatNamesAsync(int id, int invoiceId)
    {
        using var httpClient = GetClient();
        return await httpClient
            .GetFromJsonAsync($"api/Orders/{id}/invoices/{invoiceId}/formats", OrderJsonContext.Default.ListString);
    }

    /// <summary>
    /// Serial availability is scoped to a single order line by both ids.
    /// </summary>
    public async Task<List<AvailableSerialDto>?> GetAvailableSerialsAsync(int id, int itemId)
    {
        using var httpClient = GetClient();
        return await httpClient
            .GetFromJsonAsync($"api/Orders/{id}/items/{itemId}/available-serials", OrderJsonContext.Default.ListAvailableSerialDto);
    }

    public async Task<List<OrderStatusDto>?> GetOrderStatusesAsync()
    {
        using var httpClient = GetClient();
        return await httpClient
            .GetFromJsonAsync("api/Orders/statuses", OrderJsonContext.Default.ListOrderStatusDto);
    }

    /// <summary>
    /// The body is read only after a success status. A failed search is raised as
    /// InvalidOperationException carrying the message from GetErrorMessageAsync.
    /// </summary>
    public async Task<AdvancedOrderSearchResultDto?> AdvancedSearchAsync(AdvancedOrderSearchRequestDto request)
    {
        using var httpClient = GetClient();
        var response = await httpClient.PostAsJsonAsync("api/Orders/advanced-search", request, OrderJsonContext.Default.AdvancedOrderSearchRequestDto);
        if (!response.IsSuccessStatusCode)
            throw new InvalidOperationException(await GetErrorMessageAsync(response));
        // The nullable return can be null only for a success body of JSON null. The import methods
        // throw in that case instead.
        return await response.Content.ReadFromJsonAsync(OrderJsonContext.Default.AdvancedOrderSearchResultDto);
    }
}
