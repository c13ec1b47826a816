/*
 * Presents a bindable view-model surface for the battery-plan screen of one entity, with the
 * actual work done by EntityBatteryPlansModel. Each state property, from EntityId through
 * SendMethods, reads and writes through its own backing field's GetValue and SetValue rather than
 * storing a value here. Most actions are exposed as IAsyncCommand properties. The three actions
 * that need extra arguments (CreateRenewalLinkAsync, ShiftShipmentAsync, SetShipmentDateAsync) are
 * plain methods that forward to Model instead. Change notifications raised by the model are
 * re-raised here under the same property name, so the UI binds to this class while the model keeps
 * the logic.
 */
namespace PetContainment.Presentation.EntityBatteryPlans
{
    public partial class EntityBatteryPlansViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
    {
        /// <summary>
        /// Passes the incoming property name through unchanged, so a binding refreshes only when
        /// the model's property name matches a property name here. A name with no matching property
        /// here refreshes nothing.
        /// </summary>
        private void __Reactive_OnModelPropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
        {
            RaisePropertyChanged(args.PropertyName);
        }
        public global::PetContainment.Presentation.EntityBatteryPlans.EntityBatteryPlansModel Model
        {
            // Casts the shared reactive model object on every read. A null there yields null, and
            // an object of another type throws InvalidCastException, which makes every forwarding
            // method below fail the same way.
            get => ((global::PetContainment.Presentation.EntityBatteryPlans.EntityBatteryPlansModel)__reactiveModel);
        }
        public int EntityId
        {
            // The getter and setter both go through the backing field, so a value set here is what
            // the next get returns.
            get => _entityId.GetValue();
            set => _entityId.SetValue(value);
        }
        public global::System.Collections.Generic.IReadOnlyList<PetContainment.Presentation.EntityBatteryPlans.BatteryPlanRow> VisiblePlans
        {
            get => _visiblePlans.GetValue();
            set => _visiblePlans.SetValue(value);
        }
        public PetContainment.Presentation.EntityBatteryPlans.BatteryPlanRow EditingRow
        {
            get => _editingRow.GetValue();
            set => _editingRow.SetValue(value);
        }
        public bool IsShipmentsDirty
        {
            get => _isShipmentsDirty.GetValue();
            set => _isShipmentsDirty.SetValue(value);
        }
        public PetContainment.Presentation.EntityBatteryPlans.PlanFilter Filter
        {
            get => _filter.GetValue();
            set => _filter.SetValue(value);
        }
        public PetContainment.Presentation.EntityBatteryPlans.PlanSort Sort
        {
            get => _sort.GetValue();
            set => _sort.SetValue(value);
        }
        public bool IsSaving
        {
            get => _isSaving.GetValue();
            set => _isSaving.SetValue(value);
        }
        public string ErrorMessage
        {
            get => _errorMessage.GetValue();
            set => _errorMessage.SetValue(value);
        }
        /// <summary>
        /// IsNarrow is a settable property, and SetIsNarrowAsync is a separate command, so either
        /// path can change it.
        /// </summary>
        public bool IsNarrow
        {
            get => _isNarrow.GetValue();
            set => _isNarrow.SetValue(value);
        }
        /// <summary>
        /// Command properties have private setters, so they can be assigned only from inside this
        /// class and stay null until that happens.
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand SetIsNarrowAsync { get; private set; }
        public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.PetListItemDto> Pets
        {
            get => _pets.GetValue();
            set => _pets.SetValue(value);
        }
        public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.RenewMethodDto> RenewMethods
        {
            get => _renewMethods.GetValue();
            set => _renewMethods.SetValue(value);
        }
        public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.DeliveryMethodDto> DeliveryMethods
        {
            get => _deliveryMethods.GetValue();
            set => _deliveryMethods.SetValue(value);
        }
        public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.ProductBatteryPlanDto> ProductBatteryPlans
        {
            get => _productBatteryPlans.GetValue();
            set => _productBatteryPlans.SetValue(value);
        }
        public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.ProductBatteryDto> ProductBatteries
        {
            get => _productBatteries.GetValue();
            set => _productBatteries.SetValue(value);
        }
        public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.SendMethodDto> SendMethods
        {
            get => _sendMethods.GetValue();
            set => _sendMethods.SetValue(value);
        }
        public global::Uno.Extensions.Reactive.IAsyncCommand LoadPlansAsync { get; private set; }
        public global::Uno.Extensions.Reactive.IAsyncCommand RefreshAsync { get; private set; }
        public global::Uno.Extensions.Reactive.IAsyncCommand SetFilterAsync { get; private set; }
        public global::Uno.Extensions.Reactive.IAsyncCommand SetSortAsync { get; private set; }
        public global::Uno.Extensions.Reactive.IAsyncCommand SelectAsync { get; private set; }
        public global::Uno.Extensions.Reactive.IAsyncCommand BeginEditAsync { get; private set; }
        public global::Uno.Extensions.Reactive.IAsyncCommand CancelEditAsync { get; private set; }
        /// <summary>
        /// Returns the model's ValueTask directly without awaiting, so exceptions and cancellation
        /// from the model reach the caller as they are. The default token means no cancellation.
        /// </summary>
        public global::System.Threading.Tasks.ValueTask CreateRenewalLinkAsync(global::PetContainment.Presentation.EntityBatteryPlans.BatteryPlanRow row, int renewerPlanId, global::System.Threading.CancellationToken ct = default)
        {
            return Model.CreateRenewalLinkAsync(row, renewerPlanId, ct);
        }
        public global::Uno.Extensions.Reactive.IAsyncCommand SaveHeaderAsync { get; private set; }
        /// <summary>
        /// The months and cascade arguments reach the model unchanged. How many months a shipment
        /// moves and whether later shipments follow is decided by the model, not here.
        /// </summary>
        public global::System.Threading.Tasks.ValueTask ShiftShipmentAsync(global::PetContainment.Presentation.EntityBatteryPlans.ShipmentRow row, int months, bool cascade, global::System.Threading.CancellationToken ct = default)
        {
            return Model.ShiftShipmentAsync(row, months, cascade, ct);
        }
        /// <summary>
        /// Takes a DateOnly, so only the calendar date is passed on, with no time of day.
        /// </summary>
        public global::System.Threading.Tasks.ValueTask SetShipmentDateAsync(global::PetContainment.Presentation.EntityBatteryPlans.ShipmentRow row, global::System.DateOnly date, global::System.Threading.CancellationToken ct = default)
        {
            return Model.SetShipmentDateAsync(row, date, ct);
        }
        /// <summary>
        /// These three commands sit alongside IsShipmentsDirty. Their effect on that flag is
        /// decided by the model, not by this class.
        /// </summary>
        public global::Uno.Extensions.Reactive.IAsyncCommand MarkShipmentsDirtyAsync { get; private set; }
        public global::Uno.Extensions.Reactive.IAsyncCommand SaveShipmentsAsync { get; private set; }
        public global::Uno.Extensions.Reactive.IAsyncCommand CancelShipmentsAsync { get; private set; }
        public global::Uno.Extensions.Reactive.IAsyncCommand DeleteRowAsync { get; private set; }
    }
}
