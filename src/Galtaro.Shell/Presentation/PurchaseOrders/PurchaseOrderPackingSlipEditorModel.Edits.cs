#nullable enable
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Galtaro.Data.Dto.PurchaseOrders;

namespace Galtaro.Shell.Presentation.PurchaseOrders;

// The packing-slip edits the slip dialogs call: each sends one change, shows the slip the server
// returns, and reports success; a failure is kept in LastErrorTitle / LastError for the dialog's banner.
public partial record PurchaseOrderPackingSlipEditorModel
{
	public ValueTask<bool> PatchAsync(PurchaseOrderPackingSlipPatchRequestDto patch, CancellationToken ct = default)
		=> RunEditAsync("Couldn't save packing slip", async slipId =>
			await _client.GaltaroTenant.PurchaseOrder.PatchPackingSlipAsync(slipId, patch), ct);

	public ValueTask<bool> SetItemQuantityAsync(int packingSlipItemId, decimal quantity, CancellationToken ct = default)
		=> RunEditAsync("Couldn't change the quantity", async _ =>
			await _client.GaltaroTenant.PurchaseOrder.SetPackingSlipItemQuantityAsync(packingSlipItemId, quantity), ct);

	public ValueTask<bool> SetItemSerialsAsync(int packingSlipItemId, List<string> serials, CancellationToken ct = default)
		=> RunEditAsync("Couldn't save the serial numbers", async _ =>
			await _client.GaltaroTenant.PurchaseOrder.SetPackingSlipItemSerialsAsync(packingSlipItemId, serials), ct);

	private async ValueTask<bool> RunEditAsync(string failureTitle,
		Func<int, Task<PurchaseOrderPackingSlipInformationDto>> edit, CancellationToken ct)
	{
		var current = await PackingSlip;
		if (current is null) return false;
		await LastError.UpdateAsync(_ => null, ct);
		await LastErrorTitle.UpdateAsync(_ => null, ct);
		try
		{
			var updated = await edit(current.Id);
			await PackingSlip.UpdateAsync(_ => updated, ct);
			return true;
		}
		catch (Exception e)
		{
			await LastErrorTitle.UpdateAsync(_ => failureTitle, ct);
			await LastError.UpdateAsync(_ => e.Message, ct);
			return false;
		}
	}
}

public sealed partial class PurchaseOrderPackingSlipDetailsDialog
{
	/// <summary>The slip's dates are day-only; the pickers take them as midnight.</summary>
	private static DateTimeOffset? ToPickerDate(DateOnly? value)
		=> ToPickerDate(value?.ToDateTime(TimeOnly.MinValue));
}
