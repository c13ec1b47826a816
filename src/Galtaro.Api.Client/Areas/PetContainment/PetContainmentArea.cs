/*
 * Client for the pet-containment area, covering battery-plan upkeep, the monthly process screens,
 * pets with their receivers and custom fields, and order-item custom fields. Each method maps to
 * one HTTP call through the base helpers, with ids placed in the path and process filters sent as
 * a processDate plus companyIds query. The per-entity and per-pet list reads turn a null reply
 * into an empty array, while single-item reads and POST results stay nullable. Only the auto-renew
 * post overrides the client timeout.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.CustomFields;
using Galtaro.Data.Dto.PetContainment;

namespace Galtaro.Api.Client.Areas.PetContainment;

/// <summary>
/// The base receives "pet-containment"; every path below is written without that segment.
/// </summary>
public class PetContainmentArea : GaltaroTenantAreaBase
{
    // Auto-renew hits QBO for each renewing order (serialized), so the
    // per-client 100s default would cancel it mid-flight.
    static readonly TimeSpan AutoRenewTimeout = TimeSpan.FromMinutes(10);

    /// <summary>
    /// A null reply becomes an empty array, so callers can enumerate the result without a null
    /// check.
    /// </summary>
    public async Task<IReadOnlyList<BatteryPlanListItemDto>> GetBatteryPlansAsync(int entityId)
        => await GetAsync<IReadOnlyList<BatteryPlanListItemDto>>($"entity/{entityId}/battery-plans")
           ?? Array.Empty<BatteryPlanListItemDto>();

    /// <summary>
    /// Stays nullable with no empty fallback, so callers must handle a missing plan.
    /// </summary>
    public async Task<BatteryPlanDetailDto?> GetBatteryPlanAsync(int planId)
        => await GetAsync<BatteryPlanDetailDto>($"battery-plan/{planId}");

    /// <summary>
    /// Saves only the plan header; the path carries no id, so the plan is identified by the DTO,
    /// and shipments go through the separate call below.
    /// </summary>
    public async Task SaveBatteryPlanHeaderAsync(BatteryPlanDetailDto dto)
        => await PutAsync("battery-plan/header", dto);

    /// <summary>
    /// Sends the shipment list for one plan in a single PUT, with the plan id in the path rather
    /// than in each item.
    /// </summary>
    public async Task SaveBatteryPlanShipmentsAsync(int planId, List<ScheduledShipmentDto> shipments)
        => await PutAsync($"battery-plan/{planId}/shipments", shipments);

    public async Task DeleteBatteryPlanAsync(int planId)
        => await DeleteAsync($"battery-plan/{planId}");

    /// <summary>
    /// Process-tab reads share one query shape, processDate plus the selected company ids under the
    /// key companyIds; these results have no empty-array fallback.
    /// </summary>
    public async Task<IReadOnlyList<ProcessDto>> GetBatteryPlanProcessAsync(DateOnly processDate, List<int> selectedCompanyIds) =>
        await GetAsync<IReadOnlyList<ProcessDto>>($"battery-plan/process/process", new Dictionary<string, object>
        {
            ["processDate"] = processDate,
            ["companyIds"] = selectedCompanyIds
        });

    /// <summary>
    /// Same filters as the process read, aimed at the renewals route.
    /// </summary>
    public async Task<IReadOnlyList<ProcessDto>> GetBatteryPlanRenewalAsync(DateOnly processDate, List<int> selectedCompanyIds) =>
        await GetAsync<IReadOnlyList<ProcessDto>>($"battery-plan/process/renewals", new Dictionary<string, object>
        {
            ["processDate"] = processDate,
            ["companyIds"] = selectedCompanyIds
        });

    /// <summary>Surveillance Fulfillment's summary table — one row per active
    /// plan with this month's POST/UNMATCHED/MISSING counts, the match
    /// percentage and the Generate Missing customer-doc rule.</summary>
    public async Task<IReadOnlyList<FulfillmentSummaryRowDto>> GetFulfillmentSummaryAsync(DateOnly processDate, List<int> selectedCompanyIds) =>
        await GetAsync<IReadOnlyList<FulfillmentSummaryRowDto>>("battery-plan/process/fulfillment-summary", new Dictionary<string, object>
        {
            ["processDate"] = processDate,
            ["companyIds"] = selectedCompanyIds
        });

    /// <summary>Auto-renew Surveillance cards — the preview behind the "Auto-Renew" tab.</summary>
    public async Task<IReadOnlyList<AutoRenewEligibleDto>> GetAutoRenewEligibleAsync(DateOnly processDate, List<int> selectedCompanyIds) =>
        await GetAsync<IReadOnlyList<AutoRenewEligibleDto>>("battery-plan/process/auto-renew-eligible", new Dictionary<string, object>
        {
            ["processDate"] = processDate,
            ["companyIds"] = selectedCompanyIds
        });

    /// <summary>
    /// Uses the same processDate and companyIds filters as the other process-tab reads, returning
    /// AutoRenewBacklogMonthDto rows.
    /// </summary>
    public async Task<IReadOnlyList<AutoRenewBacklogMonthDto>> GetAutoRenewBacklogAsync(DateOnly processDate, List<int> selectedCompanyIds) =>
        await GetAsync<IReadOnlyList<AutoRenewBacklogMonthDto>>("battery-plan/process/auto-renew-backlog", new Dictionary<string, object>
        {
            ["processDate"] = processDate,
            ["companyIds"] = selectedCompanyIds
        });

    /// <summary>
    /// The only call in this class that passes a timeout, the ten-minute AutoRenewTimeout; the
    /// result stays nullable.
    /// </summary>
    public async Task<AutoRenewResultDto?> ProcessAutoRenewAsync(ProcessAutoRenewRequestDto request) =>
        await PostAsync<AutoRenewResultDto>("battery-plan/process/auto-renew", request, AutoRenewTimeout);

    /// <summary>Surveillance Master "Generate Missing" — writes compliance
    /// documents into the plans' customer documents repository (in a job thread).</summary>
    public async Task<FulfillmentPostResultDto?> PostFulfillmentAsync(PostFulfillmentDto request) =>
        await PostAsync<FulfillmentPostResultDto>("battery-plan/process/post-fulfillment", request);

    /// <summary>Renewal-notice sends already recorded for a pay period (reloads the preview grid).</summary>
    public async Task<List<RenewalNoticeResultDto>> GetRenewalNoticeResultsAsync(DateOnly processDate, List<int> selectedCompanyIds) =>
        await GetAsync<List<RenewalNoticeResultDto>>("battery-plan/process/renewal-notice-results", new Dictionary<string, object>
        {
            ["processDate"] = processDate,
            ["companyIds"] = selectedCompanyIds
        });

    /// <summary>Emails the filled renewal-notice template for each declined
    /// plan and records each outcome (in a job thread).</summary>
    public async Task<List<RenewalNoticeResultDto>?> SendRenewalNoticesAsync(SendRenewalNoticesDto request) =>
        await PostAsync<List<RenewalNoticeResultDto>>("battery-plan/process/send-renewal-notices", request);

    // ---- Pets ----

    public PetContainmentArea(IAuthenticatedWebClient client) : base(client, "pet-containment")
    {
    }

    /// <summary>
    /// Pets for one entity, with an empty array in place of null.
    /// </summary>
    public async Task<IReadOnlyList<PetListItemDto>> GetPetsAsync(int entityId)
        => await GetAsync<IReadOnlyList<PetListItemDto>>($"entity/{entityId}/pets")
           ?? Array.Empty<PetListItemDto>();

    public async Task<PetDetailDto?> GetPetAsync(int petId)
        => await GetAsync<PetDetailDto>($"pet/{petId}");

    /// <summary>
    /// Receiver options are read per entity, not per pet, and fall back to an empty array.
    /// </summary>
    public async Task<IReadOnlyList<ReceiverOptionDto>> GetReceiversAsync(int entityId)
        => await GetAsync<IReadOnlyList<ReceiverOptionDto>>($"entity/{entityId}/receivers")
           ?? Array.Empty<ReceiverOptionDto>();

    /// <summary>
    /// Battery-plan summaries for one pet; null becomes an empty array.
    /// </summary>
    public async Task<IReadOnlyList<PetBatteryPlanSummaryDto>> GetPetBatteryPlanSummaryAsync(int petId)
        => await GetAsync<IReadOnlyList<PetBatteryPlanSummaryDto>>($"pet/{petId}/battery-plans")
           ?? Array.Empty<PetBatteryPlanSummaryDto>();

    /// <summary>
    /// Posts the whole DTO to the bare pet route and returns the int the server sends back, not an
    /// updated DTO.
    /// </summary>
    public async Task<int> SavePetAsync(PetDetailDto dto)
        => await PostAsync<int>("pet", dto);

    public async Task DeletePetAsync(int petId)
        => await DeleteAsync($"pet/{petId}");

    /// <summary>
    /// Custom-field links for one pet, empty when the server sends null.
    /// </summary>
    public async Task<IReadOnlyList<CustomFieldLinkDto>> GetPetCustomFieldsAsync(int petId)
        => await GetAsync<IReadOnlyList<CustomFieldLinkDto>>($"pet/{petId}/custom-fields")
           ?? Array.Empty<CustomFieldLinkDto>();

    /// <summary>
    /// Saves one field value with PUT; the path has no id, so the target comes from the DTO.
    /// </summary>
    public async Task SavePetCustomFieldAsync(CustomFieldValueDto dto)
        => await PutAsync("pet/custom-field", dto);

    /// <summary>
    /// The id goes after pet/custom-field, a separate route from DeletePetAsync's pet/{petId}.
    /// </summary>
    public async Task DeletePetCustomFieldAsync(int id)
        => await DeleteAsync($"pet/custom-field/{id}");

    // ---- Order-item custom fields (the invoice Items-tab sub-grid) ----

    /// <summary>Custom fields of a specific order detail row — the detail row is
    /// the product, so this is where per-item product fields live.</summary>
    public async Task<IReadOnlyList<CustomFieldLinkDto>> GetOrderItemCustomFieldsAsync(int orderItemId)
        => await GetAsync<IReadOnlyList<CustomFieldLinkDto>>($"order-item/{orderItemId}/custom-fields")
           ?? Array.Empty<CustomFieldLinkDto>();

    /// <summary>
    /// Same PUT pattern as the pet custom fields, on the order-item route.
    /// </summary>
    public async Task SaveOrderItemCustomFieldAsync(CustomFieldValueDto dto)
        => await PutAsync("order-item/custom-field", dto);

    /// <summary>
    /// Deletes by the given id under order-item/custom-field.
    /// </summary>
    public async Task DeleteOrderItemCustomFieldAsync(int id)
        => await DeleteAsync($"order-item/custom-field/{id}");
}
