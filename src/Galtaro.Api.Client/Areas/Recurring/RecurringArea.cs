using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Recurring;
using Galtaro.Api.Client.Infrastructure;

namespace Galtaro.Api.Client.Areas.Recurring;

/// <summary>
/// Client for recurring schedules, processing runs, card charges and the payment queue under
/// "recurring".
/// </summary>
public class RecurringArea : GaltaroTenantAreaBase
{
    // Payment processing can be slow; give it a generous ceiling.
    private static readonly TimeSpan ProcessingTimeout = TimeSpan.FromMinutes(5);

    public RecurringArea(IAuthenticatedWebClient client) : base(client, "recurring")
    {
    }

    public async Task<List<FrequencyTypeDto>> GetFrequencyTypesAsync() =>
        await GetAsync<List<FrequencyTypeDto>>("frequency-types");

    /// <summary>Order types valid for a recurring entity, each with the role the
    /// recurring's entity fills on those orders. Drives the schedule dialog.</summary>
    public async Task<List<OrderRoleDto>> GetOrderRolesForTypeAsync(int orderTypeId) =>
        await GetAsync<List<OrderRoleDto>>($"order-roles/{orderTypeId}");

    /// <summary>Payment accounts an entity can pay from — the
    /// payment-method account picker's data source.</summary>
    public async Task<List<PaymentAccountOptionDto>> GetPaymentAccountsForEntityAsync(int entityId) =>
        await GetAsync<List<PaymentAccountOptionDto>>($"payment-accounts/{entityId}");

    public async Task<RecurringDto?> GetRecurringAsync(int recurringId) =>
        await GetAsync<RecurringDto?>($"{recurringId}");

    public async Task<PagedResult<RecurringDto>> GetRecurringsForEntityAsync(int entityId, int page, int pageSize)
    {
        // page and pageSize go through unchanged; their base and limits are left to the server.
        var query = new Dictionary<string, object?> { ["page"] = page, ["pageSize"] = pageSize };
        return await GetAsync<PagedResult<RecurringDto>>($"entity/{entityId}", query);
    }

    /// <summary>Starts a draft schedule on an entity. upgradeToCustomer asks the
    /// server to promote the entity to a customer.</summary>
    public async Task<RecurringDto> CreateRecurringAsync(int entityId, int companyId, bool upgradeToCustomer) =>
        await PostAsync<RecurringDto>($"entity/{entityId}?companyId={companyId}&upgradeToCustomer={(upgradeToCustomer ? "true" : "false")}");

    public async Task<RecurringDto> SaveRecurringAsync(RecurringDto recurring) =>
        await PutAsync<RecurringDto>("", recurring);

    // ── Processing & charge server entry points ──

    /// <summary>Run-date dialog preview for the given company and process date.</summary>
    public async Task<RecurringProcessPreviewDto> GetProcessPreviewAsync(int companyId, DateOnly processDate)
    {
        // The date is sent as ISO yyyy-MM-dd, so 5 March 2025 becomes "2025-03-05" regardless of
        // culture.
        var query = new Dictionary<string, object?>
        {
            ["companyId"] = companyId,
            ["processDate"] = processDate.ToString("yyyy-MM-dd")
        };
        return await GetAsync<RecurringProcessPreviewDto>("process/preview", query);
    }

    /// <summary>Run a recurring process, with the long processing timeout.</summary>
    public async Task<RecurringProcessResultDto> RunProcessAsync(RecurringProcessRequestDto request) =>
        await PostAsync<RecurringProcessResultDto>("process/run", request, timeout: ProcessingTimeout);

    /// <summary>Build the charge plan shown by the charge dialog.</summary>
    public async Task<RecurringChargePlanDto> BuildChargePlanAsync(RecurringChargePlanRequestDto request) =>
        await PostAsync<RecurringChargePlanDto>("process/charge/plan", request);

    /// <summary>Run the payment-queue charge.</summary>
    public async Task<RecurringPaymentChargeResultDto> ChargePaymentQueueAsync(RecurringPaymentChargeRequestDto request) =>
        await PostAsync<RecurringPaymentChargeResultDto>("process/charge", request, timeout: ProcessingTimeout);

    /// <summary>Remove the calendar event created on a schedule's behalf.</summary>
    public async Task<RemoveRecurringEventResultDto> RemoveRecurringEventAsync(int companyId, int recurringId)
    {
        // companyId scopes the delete to a single company.
        var query = new Dictionary<string, object?> { ["companyId"] = companyId };
        return await DeleteAsync<RemoveRecurringEventResultDto>($"process/{recurringId}/event", query);
    }

    /// <summary>Delete one queued payment.</summary>
    public async Task<DeleteQueuedPaymentResultDto> DeleteQueuedPaymentAsync(int companyId, int queueId)
    {
        var query = new Dictionary<string, object?> { ["companyId"] = companyId };
        return await DeleteAsync<DeleteQueuedPaymentResultDto>($"process/queue/{queueId}", query);
    }

    /// <summary>Repoint a recurring's preferred card at a new card.</summary>
    public async Task<UpdateRecurringCardResultDto> UpdateRecurringCardAsync(UpdateRecurringCardRequestDto request) =>
        await PostAsync<UpdateRecurringCardResultDto>("process/update-card", request);
}
