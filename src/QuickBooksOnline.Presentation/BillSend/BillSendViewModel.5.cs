/*
 * Exposes three view-model commands that each await the matching method on `model`, passing the
 * caller's cancellation token through unchanged.
 */
using System.Threading;
using System.Threading.Tasks;

namespace QuickBooksOnline.Presentation.BillSend;

public partial class BillSendViewModel
{
	/// <summary>
	/// Completes when the model's refresh completes, and any exception or cancellation from the
	/// model reaches the caller.
	/// </summary>
	public async ValueTask RefreshAsync(CancellationToken reactive_ct)
	{
		await model.RefreshAsync(reactive_ct);
	}

	public async ValueTask ShowNotConnectedAsync(CancellationToken reactive_ct)
	{
		await model.ShowNotConnectedAsync(reactive_ct);
	}

	public async ValueTask ShowUnsupportedAsync(CancellationToken reactive_ct)
	{
		await model.ShowUnsupportedAsync(reactive_ct);
	}
}
