// What the MVUX generator would add to the models of the Add Entity overlay (EntityIntakeControl)
// that are in the core build: EntityIntakeModel and the address editor's AddressEditorModel
// (Presentation/Entity). Their view models set __reactiveBindableViewModel.

namespace Galtaro.Shell.Presentation.Editors
{
    partial record EntityIntakeModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
}

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo
{
    partial record AddressEditorModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
}
