using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive;
using System.Threading;
using System.Threading.Tasks;

namespace QuickBooksOnline.Presentation.Cleanup;

[System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[Bindable(typeof(CleanupModel))]
public partial class CleanupViewModel : BindableViewModelBase
{
	public async ValueTask RefreshSlice(CancellationToken reactive_ct = default)
	{
		await model.RefreshSliceAsync(reactive_ct);
	}

	public async ValueTask Reset(CancellationToken reactive_ct = default)
	{
		await model.ResetAsync(reactive_ct);
	}

	public async ValueTask DoBulk(object commandParameter, CancellationToken reactive_ct = default)
	{
		await model.ResolveBulkAsync((BulkActionDef)commandParameter, reactive_ct);
	}
}
