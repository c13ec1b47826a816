/*
 * Holds three command bodies for the bindable view model over InvoiceSendModel; each awaits one
 * model method and passes along the command's cancellation token, so cancelling the command
 * cancels the model call. None of them reads the command parameter.
 */
#pragma warning disable
using System;
using System.ComponentModel;
using Windows.Foundation;
using Microsoft.UI.Xaml;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;

namespace QuickBooksOnline.Presentation.InvoiceSend;

[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendModel))]
public partial class InvoiceSendViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
    /// <summary>
    /// Completes only when ShowNotConnectedAsync completes.
    /// </summary>
    async global::System.Threading.Tasks.ValueTask ShowNotConnectedCommandImplementationAsync(object? reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct)
    {
        await model!.ShowNotConnectedAsync(reactive_ct);
    }

    /// <summary>
    /// Delegates the reset to ResetAsync.
    /// </summary>
    async global::System.Threading.Tasks.ValueTask ResetCommandImplementationAsync(object? reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct)
    {
        await model!.ResetAsync(reactive_ct);
    }

    /// <summary>
    /// Delegates customer resolution to ResolveCustomersAsync.
    /// </summary>
    async global::System.Threading.Tasks.ValueTask ResolveCustomersCommandImplementationAsync(object? reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct)
    {
        await model!.ResolveCustomersAsync(reactive_ct);
    }
}
