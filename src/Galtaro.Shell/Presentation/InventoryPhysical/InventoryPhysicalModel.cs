using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Inventory;
using Galtaro.Data.Dto.Products;

namespace Galtaro.Shell.Presentation.InventoryPhysical;

/// <summary>
/// Physical inventory counts (the "inventoryPhysical" screen) over the tenant's
/// <c>inventory-physical</c> area: start a session at a location, scan into it, reconcile it
/// against the book and resolve the chosen discrepancies. The model that
/// <see cref="InventoryPhysicalViewModel"/> wraps; every call goes to the server.
/// </summary>
public partial record InventoryPhysicalModel
{
    private readonly IGaltaroClient _client;

    public InventoryPhysicalModel(IGaltaroClient client)
    {
        _client = client;
    }

    /// <summary>The locations a count can be started at.</summary>
    public async Task<IReadOnlyList<InventoryLocationDto>> GetLocationsAsync()
        => await _client.GaltaroTenant.LookupAdmin.ListInventoryLocationsAsync() ?? [];

    /// <summary>Starts a count at the location; the server returns the open one if the location has one.</summary>
    public async Task<InventoryPhysicalSessionDto> StartSessionAsync(int inventoryLocationId)
        => await _client.GaltaroTenant.InventoryPhysical.StartSessionAsync(inventoryLocationId)
            ?? throw new InvalidOperationException("The server returned no count session.");

    public async Task<IReadOnlyList<InventoryPhysicalScanDto>> GetScansAsync(int sessionId)
        => await _client.GaltaroTenant.InventoryPhysical.GetScansAsync(sessionId) ?? [];

    /// <summary>
    /// Records one scanned code. <paramref name="productId"/> is the serialized product a bare
    /// serial number belongs to; null lets the server resolve the code on its own.
    /// </summary>
    public async Task<ScanResultDto> ScanAsync(int sessionId, string code, int? productId, decimal? quantity)
        => await _client.GaltaroTenant.InventoryPhysical.ScanAsync(sessionId, code, productId, quantity)
            ?? throw new InvalidOperationException("The server returned no scan result.");

    public Task DeleteScanAsync(int sessionId, int scanId)
        => _client.GaltaroTenant.InventoryPhysical.DeleteScanAsync(sessionId, scanId);

    public async Task<InventoryReconciliationDto> ReconcileAsync(int sessionId)
        => await _client.GaltaroTenant.InventoryPhysical.ReconcileAsync(sessionId)
            ?? throw new InvalidOperationException("The server returned no reconciliation.");

    public async Task<InventoryResolveResultDto> ResolveAsync(int sessionId, IEnumerable<InventoryDiscrepancySelectionDto> selections)
        => await _client.GaltaroTenant.InventoryPhysical.ResolveAsync(sessionId, selections)
            ?? throw new InvalidOperationException("The server returned no resolve result.");
}

/// <summary>The model's generated part: the back reference its view model sets, and its disposal.</summary>
partial record InventoryPhysicalModel : IAsyncDisposable
{
    internal object? __reactiveBindableViewModel;

    public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
}
