/*
 * Replaces the model behind this bindable view model, unlinking the old model and its change
 * events before linking, registering and initializing the new one.
 */
using System;
using System.Collections.Immutable;
using System.Runtime.CompilerServices;

namespace QuickBooksOnline.Presentation.BillSend;

public partial class BillSendViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	/// <summary>
	/// Uses the base arguments when none were stored.
	/// </summary>
	protected override global::System.ValueTuple<global::System.Type, string, object>[] __Reactive_GetModelArguments() => __reactiveModelArgs ?? base.__Reactive_GetModelArguments();

	protected sealed override void __Reactive_UpdateModel(object updatedModel)
	{
		var originalModel = __reactiveModel;
		__reactiveModel = updatedModel;

		// Only runs when a previous model was held.
		if (originalModel is not null)
		{
			((dynamic)originalModel).__reactiveBindableViewModel = null;
			if (originalModel is global::System.ComponentModel.INotifyPropertyChanged npc)
			{
				npc.PropertyChanged -= this.__Reactive_OnModelPropertyChanged;
			}
		}
		((dynamic)updatedModel).__reactiveBindableViewModel = this;

		// The new model must implement IAsyncDisposable, otherwise this cast throws.
		base.RegisterDisposable((global::System.IAsyncDisposable)updatedModel);
		__Reactive_BindableInitializeForUpdatedModel(updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));
		base.__Reactive_TryPatchBindableProperties(originalModel, updatedModel);

		if (updatedModel is global::System.ComponentModel.INotifyPropertyChanged npc2)
		{
			npc2.PropertyChanged += this.__Reactive_OnModelPropertyChanged;
		}
		// An empty property name tells listeners that all properties changed, so every binding
		// re-reads.
		base.RaisePropertyChanged("");
	}
}
