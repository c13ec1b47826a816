// The parts of the entity record models that the MVUX generator would have emitted: the back reference
// their view models set, and the disposal of the model's source context.

namespace Galtaro.Shell.Presentation.Entity
{
    partial record EntityModel : IAsyncDisposable
    {
        /// <summary>
        /// Back reference from the model to the bindable view model that wraps it. It is typed as
        /// object so the model needs no reference to a view model type, and it is internal so only
        /// code in this assembly can set it. It stays null until a view model constructor assigns
        /// it, as EntityTimelineViewModel does for its model.
        /// </summary>
        internal object? __reactiveBindableViewModel;
        /// <summary>
        /// Disposes the reactive source context attached to this record, which releases the feeds,
        /// states and commands created in it. Because the call is GetOrCreate, a record that never
        /// had a context gets a new one only for it to be disposed. A view model that was handed
        /// this same context also loses it when this runs.
        /// </summary>
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
    partial record GeneralInfoModel : IAsyncDisposable
    {
        /// <summary>
        /// Each record in this file holds its own back reference and disposes only its own context,
        /// so disposing one model leaves the contexts of the other models untouched.
        /// </summary>
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
    partial record EntitySearchModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
}

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo
{
    partial record AddressModel : IAsyncDisposable
    {
        /// <summary>
        /// The records in this namespace, editors and read models alike, repeat the same pair: one
        /// back-reference field and one DisposeAsync bound to that record's own source context.
        /// </summary>
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
    partial record CompanyEditorModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
    partial record CompanyModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
    partial record ContactEditorModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
    partial record ContactModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
    partial record CustomerModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
    partial record DirectionsEditorModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
    partial record DirectionsModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
    partial record EmployeeModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
    partial record EventPlanEditorModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
    partial record EventPlanModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
    partial record GroupEditorModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
    partial record GroupModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
    partial record NotesEditorModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
    partial record NotesModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
    partial record PaymentAccountEditorModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
    partial record PaymentAccountModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
    partial record PersonEditorModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
    partial record PersonModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
    partial record PopupNoteEditorModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
    partial record PromotionEditorModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
    partial record PromotionModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
    partial record RelationshipModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
    partial record VendorModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
}

namespace Galtaro.Shell.Presentation.Entity.Equipment
{
    partial record EntityEquipmentModel : IAsyncDisposable
    {
        /// <summary>
        /// DisposeAsync returns the context's ValueTask unchanged, so callers must await it to know
        /// the release has finished.
        /// </summary>
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
}

namespace Galtaro.Shell.Presentation.Entity.Recurring
{
    partial record EntityRecurringModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
}

namespace Galtaro.Shell.Presentation.Entity.Timeline
{
    partial record EntityTimelineModel : IAsyncDisposable
    {
        /// <summary>
        /// Assigned by the EntityTimelineViewModel constructor to that view model instance, right
        /// after the model is stored in the view model's own field.
        /// </summary>
        internal object? __reactiveBindableViewModel;
        /// <summary>
        /// Runs when EntityTimelineViewModel is disposed, because its constructor registers this
        /// model as a disposable. The view model was given this same context, so the model and the
        /// view model lose their feeds and commands together here.
        /// </summary>
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
}
