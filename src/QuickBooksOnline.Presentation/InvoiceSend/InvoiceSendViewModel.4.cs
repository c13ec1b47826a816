/*
 * Exposes three async commands that hand work to the model: sending every invoice, resolving tax
 * codes, and sending a single invoice row. Each property is expression-bodied, so every read
 * builds a new command object around the same model call.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media.Animation;
using Uno.Foundation.Logging;
using Uno.Extensions.Navigation.UI;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;

namespace QuickBooksOnline.Presentation.InvoiceSend
{
    public partial class InvoiceSendViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
    {
        /// <summary>
        /// The token the command supplies is passed straight to the model, so cancelling the
        /// command reaches the send.
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand SendInvoices => global::Uno.Extensions.Reactive.Command.Async(async (global::System.Threading.CancellationToken reactive_ct) =>
        {
            await model.SendInvoicesAsync(reactive_ct);
        });

        public global::Uno.Extensions.Reactive.IAsyncCommand FetchTaxCodes => global::Uno.Extensions.Reactive.Command.Async(async (global::System.Threading.CancellationToken reactive_ct) =>
        {
            await model.ResolveTaxCodesAsync(reactive_ct);
        });

        /// <summary>
        /// The bound invoice row arrives as the command parameter and is forwarded unchanged with
        /// the token.
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand SendOne => global::Uno.Extensions.Reactive.Command.Async<global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendInvoiceRow>(async (global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendInvoiceRow reactive_commandParameter, CancellationToken reactive_ct) =>
        {
            await model.SendOneInvoiceRowAsync(reactive_commandParameter, reactive_ct);
        });
    }
}
