/*
 * Loads one purchase order packing slip into reactive states for binding, along with a loading
 * flag and the last error. Each load clears the previous slip and error, fetches through the
 * client, and reports any exception as a fixed title plus its message.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.PurchaseOrders;

namespace Galtaro.Shell.Presentation.PurchaseOrders;

[ReactiveBindable]
public partial record PurchaseOrderPackingSlipEditorModel
{
	private readonly IGaltaroClient _client;

	public PurchaseOrderPackingSlipEditorModel(IGaltaroClient client)
	{
		_client = client;
	}

	public IState<PurchaseOrderPackingSlipInformationDto> PackingSlip => State<PurchaseOrderPackingSlipInformationDto>.Value(this, () => null);
	public IState<string> LastErrorTitle => State<string>.Value(this, () => null);
	public IState<string> LastError => State<string>.Value(this, () => null);

	public IState<bool> IsLoading => State<bool>.Value(this, () => false);

	public async ValueTask LoadPackingSlipAsync(int? packingSlipId, CancellationToken ct = default)
	{
		// Clearing happens before the id check, so a null, zero or negative id leaves no stale
		// slip or error behind.
		await LastError.UpdateAsync(_ => null, ct);
		await LastErrorTitle.UpdateAsync(_ => null, ct);
		await PackingSlip.UpdateAsync(_ => null, ct);

		if (!packingSlipId.HasValue || packingSlipId.Value <= 0)
			return;

		try
		{
			await IsLoading.SetAsync(true, ct);

			var packingSlip = await _client.GaltaroTenant.PurchaseOrder.GetPackingSlipAsync(packingSlipId.Value);
			await PackingSlip.UpdateAsync(_ => packingSlip, ct);
		}
		catch (Exception e)
		{
			// Any exception from the fetch becomes an error title and message instead of
			// propagating to the caller.
			await LastErrorTitle.UpdateAsync(_ => "Couldn't load packing slip", ct);
			await LastError.UpdateAsync(_ => e.Message, ct);
		}
		finally
		{
			// Runs on success and failure alike, so the flag never stays true after a finished
			// load.
			await IsLoading.SetAsync(false, ct);
		}
	}
}
