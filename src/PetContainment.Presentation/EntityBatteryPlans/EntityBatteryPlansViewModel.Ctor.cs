// The constructors and backing fields of EntityBatteryPlansViewModel (EntityBatteryPlansViewModel.cs,
// .ModelInitialization.cs and .Bindables.cs hold the rest), in the shape of the project's other generated view models.
namespace PetContainment.Presentation.EntityBatteryPlans;

public partial class EntityBatteryPlansViewModel
{
	/// <summary>
	/// Each field backs one bindable property of the view model, typed to match the value it
	/// carries; this constructor code does not assign them itself.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _entityId;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<BatteryPlanRow>> _visiblePlans;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<BatteryPlanRow> _editingRow;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isShipmentsDirty;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<PlanFilter> _filter;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<PlanSort> _sort;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isSaving;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string?> _errorMessage;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isNarrow;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.PetListItemDto>> _pets;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.RenewMethodDto>> _renewMethods;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.DeliveryMethodDto>> _deliveryMethods;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.ProductBatteryPlanDto>> _productBatteryPlans;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.ProductBatteryDto>> _productBatteries;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.PetContainment.SendMethodDto>> _sendMethods;

	/// <summary>
	/// Builds a fresh EntityBatteryPlansModel and passes it to the protected constructor, so a view
	/// model made this way owns that model and disposes it along with itself.
	/// </summary>
	public EntityBatteryPlansViewModel()
		: this(new global::PetContainment.Presentation.EntityBatteryPlans.EntityBatteryPlansModel())
	{
	}

	/// <summary>
	/// Ties the view model to the given model. Both share one SourceContext, and the model keeps a
	/// back reference to this view model. Property changes that the model raises are forwarded. The
	/// context is fixed first because the bindable initialization below receives it.
	/// </summary>
	protected EntityBatteryPlansViewModel(global::PetContainment.Presentation.EntityBatteryPlans.EntityBatteryPlansModel model)
	{
		// The model's context is looked up or created, and Set attaches that same context to the
		// view model, so both objects work in one context.
		var ctx = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
		global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, ctx);
		// Forward disposal of the Model to ourselves so that disposing the ViewModel will also dispose the Model.
		RegisterDisposable(model);
		__reactiveModel = model;
		// The back reference is typed object on the model side and points at this view model.
		model.__reactiveBindableViewModel = this;
		__Reactive_BindableInitializeForUpdatedModel(model, ctx);
		// Only a model that implements INotifyPropertyChanged gets the subscription; for any other
		// model the forwarding is skipped.
		if (model is global::System.ComponentModel.INotifyPropertyChanged reactive_modelWithPropertyChanged)
		{
			reactive_modelWithPropertyChanged.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}
	}
}
