// The parts of the order models that the MVUX generator would have emitted: the back reference
// their view models set, and the disposal of the model's source context.

namespace Galtaro.Shell.Presentation.Orders
{
    partial record OrdersModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
    partial record OrderEditorModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
}
