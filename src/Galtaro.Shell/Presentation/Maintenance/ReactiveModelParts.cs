// The parts of the maintenance models that the MVUX generator would have emitted: the back reference
// their view models set, and the disposal of the model's source context.

namespace Galtaro.Shell.Presentation.Maintenance
{
    partial record MaintenanceModel : IAsyncDisposable
    {
        /// <summary>
        /// Typed as object, so this part needs no reference to the view model's type; nothing in
        /// these declarations reads or sets it.
        /// </summary>
        internal object? __reactiveBindableViewModel;
        /// <summary>
        /// GetOrCreate looks up the SourceContext tied to this record instance and creates one if
        /// none exists yet, so disposal works even on a model whose context was never used.
        /// </summary>
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
}

namespace Galtaro.Shell.Presentation.Maintenance.CustomFields
{
    partial record CustomFieldsAdminModel : IAsyncDisposable
    {
        /// <summary>
        /// The same pair as on MaintenanceModel: each model has its own back reference field and
        /// disposes only the context keyed on itself.
        /// </summary>
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
}

namespace Galtaro.Shell.Presentation.Maintenance.Messaging.ContactTags
{
    partial record ContactTagsModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
}

namespace Galtaro.Shell.Presentation.Maintenance.Inventory.ProductTags
{
    partial record ProductTagsModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
}

namespace Galtaro.Shell.Presentation.Maintenance.Security.Roles
{
    partial record RolesModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
}

namespace Galtaro.Shell.Presentation.Maintenance.Security.Users
{
    partial record UsersModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
}

namespace Galtaro.Shell.Presentation.Maintenance.Settings
{
    partial record SystemSettingsModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        /// <summary>
        /// Because the lookup is keyed on this instance, disposing SystemSettingsModel leaves the
        /// other models' contexts open.
        /// </summary>
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
}
