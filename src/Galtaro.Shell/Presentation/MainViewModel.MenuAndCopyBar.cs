/*
 * Exposes three asynchronous commands on the bindable view model, each of which awaits a single
 * call on the wrapped model to toggle the menu, acknowledge a copy or dismiss the copy bar.
 */
#pragma warning disable 1591 // Ignore missing XML comment warnings
#nullable enable

namespace Galtaro.Shell.Presentation;

public partial class MainViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	public async global::System.Threading.Tasks.ValueTask ToggleMenu(global::System.Threading.CancellationToken reactive_ct)
	{
		await this.model.ToggleMenuOpen();
	}

	public async global::System.Threading.Tasks.ValueTask AcknowledgeCopy(global::System.Threading.CancellationToken reactive_ct)
	{
		// The command's cancellation token is passed through, so the model call can see the
		// command being cancelled.
		await this.model.AcknowledgeCopyAsync(reactive_ct);
	}

	public async global::System.Threading.Tasks.ValueTask DismissCopyBar(global::System.Threading.CancellationToken reactive_ct)
	{
		await this.model.DismissCopyBarAsync(reactive_ct);
	}
}
