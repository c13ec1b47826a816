using System;
using System.Threading.Tasks;
using System.Threading;
using Microsoft.Extensions.Logging;
using Microsoft.Extensions.DependencyInjection;
using Uno.Extensions;
using Uno.Extensions.Navigation;
using Uno.Extensions.Navigation.UI;
using Uno.Extensions.Reactive;
using Uno;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Bindings.Collections;

namespace QuickBooksOnline.Presentation.Cleanup;

public partial class CleanupViewModel: global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
    private sealed class CommandClosure
    {
        public dynamic model;

                [System.Runtime.CompilerServices.CompilerGenerated]
        public async System.Threading.Tasks.ValueTask ReactiveCommand121(System.Boolean reactive_commandParameter, System.Threading.CancellationToken reactive_ct)
        {
            await model.VerifyInvoiceLinksAsync(reactive_ct);
        }

                [System.Runtime.CompilerServices.CompilerGenerated]
        public async System.Threading.Tasks.ValueTask ReactiveCommand125(System.Boolean reactive_commandParameter, System.Threading.CancellationToken reactive_ct)
        {
            await model.ClearStaleInvoiceLinksAsync(reactive_ct);
        }

                [System.Runtime.CompilerServices.CompilerGenerated]
        public async System.Threading.Tasks.ValueTask ReactiveCommand129(System.Object reactive_commandParameter, System.Threading.CancellationToken reactive_ct)
        {
            await model.RepairItemStartDatesAsync((System.Boolean)reactive_commandParameter, reactive_ct);
        }

    }
}
