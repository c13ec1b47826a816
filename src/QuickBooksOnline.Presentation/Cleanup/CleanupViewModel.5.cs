#pragma warning disable
using Microsoft.Extensions.Logging;
using System.Collections.Immutable;
using System.Threading;
using Uno.Extensions.Reactive.Bindings;

namespace QuickBooksOnline.Presentation.Cleanup;

[System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(CleanupModel))]
public partial class CleanupViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
    // Do not use this automatically generated command as it will not respect the UI thread.
    protected global::System.Windows.Input.ICommand ShowInstructionsCommand
    {
        get
        {
            return field ??= new global::Uno.Extensions.Reactive.Bindings.Commands.AsyncCommand(this.ShowInstructionsCommandExecute);
            async global::System.Threading.Tasks.ValueTask ShowInstructionsCommandExecute(global::System.Threading.CancellationToken reactive_ct, object reactive_commandParameter)
            {
                await this.model.ShowInstructionsAsync(reactive_ct);
            }
        }
    }

    // Do not use this automatically generated command as it will not respect the UI thread.
    protected global::System.Windows.Input.ICommand ResolveRowCommand
    {
        get
        {
            return field ??= new global::Uno.Extensions.Reactive.Bindings.Commands.AsyncCommand(this.ResolveRowCommandExecute);
            async global::System.Threading.Tasks.ValueTask ResolveRowCommandExecute(global::System.Threading.CancellationToken reactive_ct, object reactive_commandParameter)
            {
                await this.model.ResolveRowAsync((CleanupRow)reactive_commandParameter!, reactive_ct);
            }
        }
    }

    // Do not use this automatically generated command as it will not respect the UI thread.
    protected global::System.Windows.Input.ICommand GetCurrentBulkActionsCommand
    {
        get
        {
            return field ??= new global::Uno.Extensions.Reactive.Bindings.Commands.AsyncCommand(this.GetCurrentBulkActionsCommandExecute);
            async global::System.Threading.Tasks.ValueTask GetCurrentBulkActionsCommandExecute(global::System.Threading.CancellationToken reactive_ct, object reactive_commandParameter)
            {
                await this.model.GetCurrentBulkActionsAsync();
            }
        }
    }
}
