using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Galtaro.Data.Dto.Inventory;
using Galtaro.Data.Dto.Inventory.Requests;

namespace Galtaro.Api.Client.Areas.Inventory;

/// <summary>
/// The <c>/api/v1/t/inventory-physical</c> area — counted ("physical")
/// inventory sessions: start/review/resolve.
/// </summary>
/// <example>
/// <code>
/// // start a session and scan into it
/// var session = await client.InventoryPhysical.StartSessionAsync(inventoryLocationId);
/// await client.InventoryPhysical.ScanAsync(session!.Id, "012345678905", productId: null, quantity: 3);
///
/// // review: per-SKU book vs counted discrepancies
/// var report = await client.InventoryPhysical.ReconcileAsync(session.Id);
///
/// // resolve the disputed SKUs via one InventoryAdjust move (LastOneWins vs ReceivedWins)
/// await client.InventoryPhysical.ResolveAsync(
///     session.Id,
///     [new InventoryDiscrepancySelectionDto(inventoryProductId: 42, physicalWins: true)]);
/// </code>
/// </example>
public class InventoryPhysicalArea : Galtaro.Api.Client.Infrastructure.GaltaroTenantAreaBase
{
    /// <summary>
    /// Quantities are decimal so fractional counts survive; a null quantity or product id is sent
    /// as null and left for the server to resolve from the scanned code.
    /// </summary>
    public InventoryPhysicalArea(Galtaro.Api.Client.Infrastructure.IAuthenticatedWebClient client)
        : base(client, "inventory-physical")
    {
    }

    /// <summary>POST /api/v1/t/inventory-physical/sessions</summary>
    public async Task<InventoryPhysicalSessionDto?> StartSessionAsync(int inventoryLocationId)
        => await this.PostAsync<InventoryPhysicalSessionDto>(
            "sessions",
            new StartInventoryPhysicalRequestDto { InventoryLocationId = inventoryLocationId });

    /// <summary>GET /api/v1/t/inventory-physical/sessions/{id}</summary>
    public async Task<InventoryPhysicalSessionDto?> GetSessionAsync(int sessionId)
        => await this.GetAsync<InventoryPhysicalSessionDto>($"sessions/{sessionId}");

    /// <summary>GET /api/v1/t/inventory-physical/sessions/{id}/scans</summary>
    public async Task<List<InventoryPhysicalScanDto>?> GetScansAsync(int sessionId)
        => await this.GetAsync<List<InventoryPhysicalScanDto>>($"sessions/{sessionId}/scans");

    /// <summary>POST /api/v1/t/inventory-physical/sessions/{id}/scans</summary>
    public async Task<ScanResultDto?> ScanAsync(
        int sessionId, string code, int? productId = null, decimal? quantity = null)
        => await this.PostAsync<ScanResultDto>(
            $"sessions/{sessionId}/scans",
            new RecordScanRequestDto { Code = code, ProductId = productId, Quantity = quantity });

    /// <summary>DELETE /api/v1/t/inventory-physical/sessions/{id}/scans/{scanId}</summary>
    public async Task DeleteScanAsync(int sessionId, int scanId)
        => await this.DeleteAsync($"sessions/{sessionId}/scans/{scanId}");

    /// <summary>GET /api/v1/t/inventory-physical/sessions/{id}/reconcile</summary>
    public async Task<InventoryReconciliationDto?> ReconcileAsync(int sessionId)
        => await this.GetAsync<InventoryReconciliationDto>($"sessions/{sessionId}/reconcile");

    /// <summary>POST /api/v1/t/inventory-physical/sessions/{id}/resolve</summary>
    public async Task<InventoryResolveResultDto?> ResolveAsync(
        int sessionId, IEnumerable<InventoryDiscrepancySelectionDto> selections)
        => await this.PostAsync<InventoryResolveResultDto>(
            $"sessions/{sessionId}/resolve",
            new ResolveInventoryPhysicalRequestDto { Selections = selections.ToList() });
}
