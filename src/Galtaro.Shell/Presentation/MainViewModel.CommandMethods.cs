using System;


using System.Threading;
using System.Threading.Tasks;

using Microsoft.Extensions.Logging;

using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Controls;

using Uno.Extensions.Reactive.Bindings;
using System.CodeDom.Compiler;



namespace Galtaro.Shell.Presentation
{
    public partial class MainViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
    {
    /// <summary>
    /// Executes the GetLocalBuild command.
    /// </summary>
    public global::System.Threading.Tasks.ValueTask GetLocalBuild(global::System.Object reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct)
        => model.GetLocalBuild(reactive_ct);

    /// <summary>
    /// Executes the CheckForUpdatesNow command.
    /// </summary>
    public global::System.Threading.Tasks.ValueTask CheckForUpdatesNow(global::System.Object reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct)
        => new Func<global::System.Threading.Tasks.ValueTask>(async () => { await model.CheckForUpdatesNowAsync(); })();

    /// <summary>
    /// Executes the StartBroadcast command.
    /// </summary>
    public global::System.Threading.Tasks.ValueTask StartBroadcast(global::System.Object reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct)
        => new Func<global::System.Threading.Tasks.ValueTask>(async () => { await model.StartBroadcastAsync((global::System.TimeSpan?)reactive_commandParameter, reactive_ct); })();

    /// <summary>
    /// Executes the RevokeBackgroundDisclosure command.
    /// </summary>
    public global::System.Threading.Tasks.ValueTask RevokeBackgroundDisclosure(global::System.Object reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct)
        => model.RevokeBackgroundDisclosureAsync(reactive_ct);

    /// <summary>
    /// Executes the AcceptBackgroundDisclosure command.
    /// </summary>
    public global::System.Threading.Tasks.ValueTask AcceptBackgroundDisclosure(global::System.Object reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct)
        => new Func<global::System.Threading.Tasks.ValueTask>(async () => { await model.AcceptBackgroundDisclosureAsync(reactive_ct); })();

    /// <summary>
    /// Releases the resources of the model.
    /// </summary>
    public global::System.Threading.Tasks.ValueTask Dispose(global::System.Object reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct)
        => new Func<global::System.Threading.Tasks.ValueTask>(async () => { model.Dispose(); })();
    }
}
