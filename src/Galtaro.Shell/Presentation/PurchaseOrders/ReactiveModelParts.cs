// The parts of the purchase order models that the MVUX generator would have emitted: the back reference
// their view models set, and the disposal of the model's source context.

namespace Galtaro.Shell.Presentation.PurchaseOrders
{
    partial record PurchaseOrdersModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
    partial record PurchaseOrderEditorModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
    partial record PurchaseOrderPackingSlipEditorModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
}
