/*
 * Replaces the model behind this bindable view model by detaching the old model's back-reference
 * and change handler and attaching the new one. It then reinitializes bindings against the new
 * model's source context, patches bindable properties from old to new, and signals a full property
 * refresh.
 */
namespace PetContainment.Presentation.EntityBatteryPlans;

public partial class EntityBatteryPlansViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	protected object? __reactiveModel;
	protected sealed override void __Reactive_UpdateModel(object? updatedModel)
	{
		var __prevModel = __reactiveModel;
		if (__prevModel is not null)
		{
			((dynamic)__prevModel).__reactiveBindableViewModel = null;
			if (__prevModel is global::System.ComponentModel.INotifyPropertyChanged __prevModelNotify)
			{
				// Unhooking stops the replaced model from raising changes into this view model.
				__prevModelNotify.PropertyChanged -= __Reactive_OnModelPropertyChanged;
			}
		}

		__reactiveModel = updatedModel;
		((dynamic)updatedModel).__reactiveBindableViewModel = this;
		// The new model is disposed along with this view model.
		RegisterDisposable((global::System.IAsyncDisposable)updatedModel);
		__Reactive_BindableInitializeForUpdatedModel(updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));
		__Reactive_TryPatchBindableProperties(__prevModel, updatedModel);
		if (__reactiveModel is global::System.ComponentModel.INotifyPropertyChanged __prevModelNotify2)
		{
			__prevModelNotify2.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}
		// Tells bindings that every property may have changed.
		RaisePropertyChanged("");
	}
}
