// The part of SandboxManagementModel that the MVUX generator would have emitted: the back reference its
// view model sets, and the disposal of the model's source context.

namespace Galtaro.Shell.Presentation.Sandbox;

partial record SandboxManagementModel : IAsyncDisposable
{
    internal object? __reactiveBindableViewModel;
    public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
}
