// The parts of the tenant-admin models that the MVUX generator would have emitted: the back reference
// their view models set, and the disposal of the model's source context.

namespace TenantAdmin.Presentation.TenantInfo
{
    partial record TenantInfoModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
}

namespace TenantAdmin.Presentation.Users
{
    partial record TenantAdminUsersModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
}
