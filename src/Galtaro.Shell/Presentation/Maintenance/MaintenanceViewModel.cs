/*
 * Exposes MaintenanceModel to data binding. The public constructor builds the model from the
 * control registry and the navigation resolver. The protected constructor links the model and view
 * model through a shared SourceContext and ties the model's disposal to the view model. It also
 * wraps the model's NavViewItemMapping feed in a Bindable and re-raises the model's
 * PropertyChanged events. When hot reload replaces the model, __Reactive_UpdateModel moves the
 * back reference, the event subscription and the bindings to the new instance.
 */
using Microsoft.Extensions.Logging;

namespace Galtaro.Shell.Presentation.Maintenance;

[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(MaintenanceModel))]
public class MaintenanceViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	protected object __reactiveModel;
	private (global::System.Type type, string name, object value)[] __reactiveModelArgs;
	/// <summary>
	/// Created once in the protected constructor; later re-initialization keeps this same instance
	/// because both assignments use ??=.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::Galtaro.Shell.Models.Navigation.NavViewItemMapping> _navViewItemMapping { get; set; }

	public MaintenanceViewModel(global::Galtaro.Shell.Models.IControlRegistry controlRegistry, global::Galtaro.Shell.Services.Navigation.INavigationCandidateResolver navResolver)
		: this(new global::Galtaro.Shell.Presentation.Maintenance.MaintenanceModel(controlRegistry, navResolver))
	{
		// Constructor arguments are recorded only when view-model hot reload is enabled, so a
		// replacement model can be built with the same services; otherwise the array stays null.
		if (global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload.HasFlag(global::Uno.Extensions.Reactive.Config.HotReloadSupport.ViewModel))
		{
			__reactiveModelArgs = new (global::System.Type type, string name, object value)[] { (typeof(global::Galtaro.Shell.Models.IControlRegistry), "controlRegistry", controlRegistry), (typeof(global::Galtaro.Shell.Services.Navigation.INavigationCandidateResolver), "navResolver", navResolver) };
		}
	}

	protected MaintenanceViewModel(global::Galtaro.Shell.Presentation.Maintenance.MaintenanceModel model)
	{
		var sourceContext = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
		// The view model gets the same context as the model, which GetOrCreate creates if the
		// model has none yet.
		global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, sourceContext);
		this.RegisterDisposable(model);
		__reactiveModel = model;
		model.__reactiveBindableViewModel = this;
		// A null feed stops construction with a NullReferenceException rather than leaving a
		// bindable with no source.
		_navViewItemMapping ??= new(Property<global::Galtaro.Shell.Models.Navigation.NavViewItemMapping>("NavViewItemMapping", model.NavViewItemMapping ?? throw new NullReferenceException($"The feed property 'NavViewItemMapping' is null. Public feeds fields must be initialized in the constructor.")));
		if (model is global::System.ComponentModel.INotifyPropertyChanged modelWithNotifier)
		{
			modelWithNotifier.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}
	}

	protected override (global::System.Type type, string name, object value)[] __Reactive_GetModelArguments()
		=> __reactiveModelArgs ?? base.__Reactive_GetModelArguments();
	protected sealed override void __Reactive_UpdateModel(object updatedModel)
	{
		// The old model is kept so its back reference and handler can be removed after the field
		// already points to the new one.
		var oldModel = __reactiveModel;
		__reactiveModel = updatedModel;

		if (oldModel is not null)
		{
			((dynamic)oldModel).__reactiveBindableViewModel = null;
			if (oldModel is global::System.ComponentModel.INotifyPropertyChanged modelWithNotifier)
			{
				modelWithNotifier.PropertyChanged -= __Reactive_OnModelPropertyChanged;
			}
		}

		((dynamic)updatedModel).__reactiveBindableViewModel = this;
		// The cast throws InvalidCastException if the new model does not implement
		// IAsyncDisposable.
		this.RegisterDisposable((global::System.IAsyncDisposable)updatedModel);

		// Runs before __Reactive_TryPatchBindableProperties, which is given both the old and the
		// new model.
		__Reactive_BindableInitializeForUpdatedModel(updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));
		__Reactive_TryPatchBindableProperties(oldModel, updatedModel);

		if (updatedModel is global::System.ComponentModel.INotifyPropertyChanged newModelWithNotifier)
		{
			newModelWithNotifier.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}
		// An empty property name tells binding clients that every property may have changed.
		RaisePropertyChanged(string.Empty);
	}

	protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext ctx)
	{
		var model = updatedModel;
		try
		{
			if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'NavViewItemMapping' from the updated model.");
			}
			// Since the constructor already set _navViewItemMapping, ??= leaves it unchanged here;
			// dynamic access reads the feed from whatever model type hot reload supplied.
			_navViewItemMapping ??= new(Property<global::Galtaro.Shell.Models.Navigation.NavViewItemMapping>("NavViewItemMapping", ((global::Uno.Extensions.Reactive.IFeed<global::Galtaro.Shell.Models.Navigation.NavViewItemMapping>)((dynamic)model).NavViewItemMapping) ?? throw new NullReferenceException($"The feed property 'NavViewItemMapping' is null. Public feeds fields must be initialized in the constructor.")));
		}
		catch (global::System.Exception)
		{
			// Any failure, including a null feed, is logged as a warning and swallowed so the
			// model swap still completes.
			if (this.__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				this.__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'NavViewItemMapping' from the updated model, this member is unlikely to work properly.");
			}
		}
	}

	/// <summary>
	/// Property names pass through unchanged, so model properties and view-model properties must
	/// share names.
	/// </summary>
	private void __Reactive_OnModelPropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
		=> RaisePropertyChanged(args.PropertyName);

	/// <summary>
	/// The model to monitor
	/// </summary>	
	public global::Galtaro.Shell.Presentation.Maintenance.MaintenanceModel Model => (global::Galtaro.Shell.Presentation.Maintenance.MaintenanceModel)__reactiveModel;
	public global::Galtaro.Shell.Models.Navigation.NavViewItemMapping NavViewItemMapping
	{
		// Reads and writes go through the Bindable wrapper, not directly to the model's feed.
		get => _navViewItemMapping.GetValue();
		set => _navViewItemMapping.SetValue(value);
	}
}
