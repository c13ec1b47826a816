// OriginalFileHash:5032E5900E5C8C2D0308F48CE8C899B1E1AA7407F4C496D49286066EDECBE05F
#nullable enable

using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Uno;
using Uno.Extensions;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Bindings.Collections;
using Uno.Extensions.Reactive.Config;
using Uno.Extensions.Reactive.Core;
using Uno.Extensions.Reactive.Dispatching;
using Uno.Extensions.Reactive.Events;
using Uno.Extensions.Reactive.Sources;
using Uno.Extensions.Reactive.Utils;
using Uno.Extensions.Reactive.UI;
using Galtaro.Shell.Presentation;

namespace Galtaro.Shell.Presentation
{
	public partial class MainViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
	{
		protected override (global::System.Type SourceType, string? SourceName, object? Source)[]? __Reactive_GetModelArguments() => __reactiveModelArgs ?? base.__Reactive_GetModelArguments();

		protected sealed override void __Reactive_UpdateModel(object updatedModel)
		{
			// The previous model is kept so its back-reference and change handler can be detached,
			// and it is passed with the new model to the property patch step.
			var currentModel = this.__reactiveModel;

			this.__reactiveModel = updatedModel;

			// Cleanup current source if any
			if (currentModel != null)
			{
				((dynamic)currentModel).__reactiveBindableViewModel = null;

				if (currentModel is global::System.ComponentModel.INotifyPropertyChanged notifiableSource)
				{
					// Unsubscribing stops notifications from the replaced model from still
					// reaching this view model.
					notifiableSource.PropertyChanged -= __Reactive_OnModelPropertyChanged;
				}
			}


			// Assign back-reference on the updated model source
			((dynamic)updatedModel).__reactiveBindableViewModel = this;

			// The cast throws InvalidCastException if the new model does not implement
			// IAsyncDisposable; otherwise the model is handed to the base class's disposable
			// registration.
			base.RegisterDisposable((global::System.IAsyncDisposable)updatedModel);

			// The new model's source context is obtained or created and passed along so bindable
			// properties are initialized against it.
			this.__Reactive_BindableInitializeForUpdatedModel(updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));
			this.__Reactive_TryPatchBindableProperties(currentModel, updatedModel); // Safe to call, will use update only the applicable properties

			// Re-bind PropertyChanged of new model if it supports it
			if (updatedModel is global::System.ComponentModel.INotifyPropertyChanged newNotifiableModel)
			{
				// The handler is attached only after initialization and patching, so the new
				// model's later property changes are forwarded through
				// __Reactive_OnModelPropertyChanged.
				newNotifiableModel.PropertyChanged += __Reactive_OnModelPropertyChanged;
			}

			this.RaisePropertyChanged(""); // Raise with null or string.empty: indicate that all properties changed
		}
	}
}
