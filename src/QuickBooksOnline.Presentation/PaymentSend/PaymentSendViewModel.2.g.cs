#nullable enable
#pragma warning disable
namespace QuickBooksOnline.Presentation.PaymentSend
{
    public partial class PaymentSendViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
    {
        private async global::System.Threading.Tasks.ValueTask ExecuteResetAsync(object reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct)
        {
            await model.ResetAsync(reactive_ct);
        }


        private async global::System.Threading.Tasks.ValueTask ExecuteResolveCustomersAsync(object reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct)
        {
            await model.ResolveCustomersAsync(reactive_ct);
        }


        private async global::System.Threading.Tasks.ValueTask ExecuteSendOnePaymentRowAsync(object reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct)
        {
            global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow arg0 = (global::QuickBooksOnline.Presentation.PaymentSend.PaymentSendPaymentRow)reactive_commandParameter;
            await model.SendOnePaymentRowAsync(arg0, reactive_ct);
        }
    }
}
#nullable restore
#pragma warning restore
