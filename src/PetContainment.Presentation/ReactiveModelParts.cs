// The parts of the pet-containment models that the MVUX generator would have emitted: the back reference
// their view models set, and the disposal of the model's source context.

namespace PetContainment.Presentation.BatteryPlanProcess
{
    partial record BatteryPlanProcessModel : IAsyncDisposable
    {
        /// <summary>
        /// The view model's constructor sets this back reference to itself; it is untyped, so
        /// readers must cast it.
        /// </summary>
        internal object? __reactiveBindableViewModel;
        /// <summary>
        /// Disposing the model disposes its SourceContext. GetOrCreate makes a context first if
        /// none exists yet, so this call has one to dispose even for a model whose feeds were never
        /// used.
        /// </summary>
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }

    partial record FulfillmentModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }

    partial record AutoRenewModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }

    partial record RenewalModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
}

namespace PetContainment.Presentation.EntityPets
{
    partial record EntityPetsModel : IAsyncDisposable
    {
        /// <summary>
        /// Same pattern as above for the pets model.
        /// </summary>
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
}

namespace PetContainment.Presentation.EntityBatteryPlans
{
    partial record EntityBatteryPlansModel : IAsyncDisposable
    {
        /// <summary>
        /// EntityBatteryPlansViewModel sets this field and registers the model as a disposable, so
        /// disposing that view model reaches this DisposeAsync.
        /// </summary>
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
}

namespace PetContainment.Presentation.AdvancedSearch
{
    partial record AdvancedPetSearchModel : IAsyncDisposable
    {
        internal object? __reactiveBindableViewModel;
        public ValueTask DisposeAsync() => Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(this).DisposeAsync();
    }
}
