using Uno.Extensions.Reactive;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.PurchaseOrders;

namespace Galtaro.Shell.Presentation.PurchaseOrders;

/// <summary>
/// Editor model for a single purchase order. Loads the full details document
/// and exposes a patch entry point for saving changes.
/// </summary>
public partial record PurchaseOrderEditorModel
{
    private readonly IGaltaroClient _client;

    public PurchaseOrderEditorModel(IGaltaroClient client)
    {
        _client = client;
    }

    /// <summary>The loaded purchase order, or <c>null</c> if none has been selected yet.</summary>
    public IState<PurchaseOrderInformationDto> PurchaseOrder => State<PurchaseOrderInformationDto>.Value(this, () => null);

    /// <summary>Headline shown to the user when the most recent load or save failed.</summary>
    public IState<string> LastErrorTitle => State<string>.Value(this, () => null);

    /// <summary>Error message shown to the user when the most recent load or save failed.</summary>
    public IState<string> LastError => State<string>.Value(this, () => null);

    /// <summary>True while a save is in flight; consumers should disable inputs.</summary>
    public IState<bool> IsSaving => State<bool>.Value(this, () => false);

    /// <summary>True while a load is in flight.</summary>
    public IState<bool> IsLoading => State<bool>.Value(this, () => false);

    /// <summary>
    /// Loads a purchase order's full details. The previously loaded purchase order
    /// is cleared first; passing <c>null</c> leaves the model empty.
    /// </summary>
    public async ValueTask LoadPurchaseOrderAsync(int? purchaseOrderId, CancellationToken ct = default)
    {
        // Stale errors and the previous order are cleared before the id check, so an absent or
        // non-positive id still leaves the model empty.
        await LastError.UpdateAsync(_ => null, ct);
        await LastErrorTitle.UpdateAsync(_ => null, ct);
        await PurchaseOrder.UpdateAsync(_ => null, ct);

        // Ids of zero or below count as no selection, and no error is reported for them.
        if (!purchaseOrderId.HasValue || purchaseOrderId.Value <= 0)
        {
            return;
        }

        try
        {
            await IsLoading.SetAsync(true, ct);

            var dto = await _client.GaltaroTenant.PurchaseOrder.GetPurchaseOrderAsync(purchaseOrderId.Value);
            await PurchaseOrder.UpdateAsync(_ => dto, ct);
        }
        catch (Exception ex)
        {
            await LastErrorTitle.UpdateAsync(_ => "Couldn't load purchase order", ct);
            await LastError.UpdateAsync(_ => ex.Message, ct);
        }
        finally
        {
            // Runs on success and failure alike, so a failed fetch doesn't leave the loading flag
            // set.
            await IsLoading.SetAsync(false, ct);
        }
    }

    /// <summary>
    /// Patches the loaded purchase order with the supplied changes.
    /// </summary>
    public async ValueTask PatchAsync(PurchaseOrderPatchRequestDto patch, CancellationToken ct = default)
    {
        // With nothing loaded there is no id to patch, so the call returns without touching the
        // saving or error state.
        if (await PurchaseOrder is not { } current)
        {
            return;
        }

        try
        {
            await IsSaving.SetAsync(true, ct);
            await LastError.UpdateAsync(_ => null, ct);
            await LastErrorTitle.UpdateAsync(_ => null, ct);

            var updated = await _client.GaltaroTenant.PurchaseOrder.PatchPurchaseOrderAsync(current.Id, patch);
            // A null response keeps the current order in place rather than clearing it.
            if (updated is not null)
            {
                await PurchaseOrder.UpdateAsync(_ => updated, ct);
            }
        }
        catch (Exception ex)
        {
            // A distinct title tells the user the save failed, not the load, and the loaded order
            // stays as it was.
            await LastErrorTitle.UpdateAsync(_ => "Save failed", ct);
            await LastError.UpdateAsync(_ => ex.Message, ct);
        }
        finally
        {
            await IsSaving.SetAsync(false, ct);
        }
    }
}
