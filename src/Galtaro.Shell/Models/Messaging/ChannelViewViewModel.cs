/*
 * Wraps a ChannelViewModel so views can bind to it. The wrapper owns the model, shares its
 * SourceContext, and forwards each member read, the one writable member and each PropertyChanged
 * event to it. When the model is replaced at run time, __Reactive_UpdateModel detaches the old
 * instance, attaches the new one, reruns the per-member initialization step and raises a change
 * for all properties. Constructor arguments are kept only when hot reload for bindable view models
 * is enabled.
 */
namespace Galtaro.Shell.Models.Messaging;

[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(global::Galtaro.Shell.Models.Messaging.ChannelViewModel))]
public class ChannelViewViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	protected object? __reactiveModel;
	
	/// <summary>
	/// Stays null unless the hot-reload flag was set at construction; __Reactive_GetModelArguments
	/// then falls back to the base result.
	/// </summary>
	private (global::System.Type Type, string ParameterName, object? Value)[]? __reactiveModelArgs;
	
	public ChannelViewViewModel(global::Galtaro.Data.Dto.Messaging.ChannelDto Dto)
		: this(new ChannelViewModel(Dto))
	{
		// Records the Dto as a (type, parameter name, value) triple so a replacement model can be
		// built with the same argument.
		if (global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload.HasFlag(global::Uno.Extensions.Reactive.Config.HotReloadSupport.BindableViewModel))
		{
			__reactiveModelArgs = new (global::System.Type Type, string ParameterName, object? Value)[]
			{
				(typeof(global::Galtaro.Data.Dto.Messaging.ChannelDto), "Dto", Dto),
			};
		}
	}
	
	protected ChannelViewViewModel(global::Galtaro.Shell.Models.Messaging.ChannelViewModel model)
	{
		// Attaches the model's SourceContext, created if it has none, to this wrapper, so both sit
		// on one shared context.
		var ctx = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
		global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, ctx);
		
		RegisterDisposable(model);
		__reactiveModel = model;
		// The back-reference lets the model reach its wrapper; __Reactive_UpdateModel clears it on
		// the old model and sets it on the new one.
		model.__reactiveBindableViewModel = this;
		
		if (model is global::System.ComponentModel.INotifyPropertyChanged npc0)
		{
			npc0.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}
	}
	
	protected override (global::System.Type Type, string ParameterName, object? Value)[]? __Reactive_GetModelArguments()
	{
		return __reactiveModelArgs ?? base.__Reactive_GetModelArguments();
	}
	
	protected sealed override void __Reactive_UpdateModel(object? updatedModel)
	{
		// The previous model is detached before the new one is attached, so the old instance no
		// longer relays events or points back at this wrapper. A null previous model skips this
		// step.
		var previousModel = __reactiveModel;
		__reactiveModel = updatedModel;
		
		if (previousModel is not null)
		{
			((dynamic)previousModel).__reactiveBindableViewModel = null;
			if (previousModel is global::System.ComponentModel.INotifyPropertyChanged previousModelNpc)
			{
				previousModelNpc.PropertyChanged -= __Reactive_OnModelPropertyChanged;
			}
		}
		
		((dynamic)updatedModel!).__reactiveBindableViewModel = this;
		
		// The cast requires the new model to implement IAsyncDisposable. Otherwise an
		// InvalidCastException is thrown after __reactiveModel and the back-reference have already
		// been switched.
		RegisterDisposable((global::System.IAsyncDisposable)updatedModel!);
		__Reactive_BindableInitializeForUpdatedModel(updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));
		
		// Try patching all previously bound properties
		
		__Reactive_TryPatchBindableProperties(previousModel, updatedModel);
		
		if (updatedModel is global::System.ComponentModel.INotifyPropertyChanged updated_modelNpc)
		{
			updated_modelNpc.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}
		
		// An empty property name tells listeners that every property may have changed, so bindings
		// re-read Dto, Id, Name and the rest from the new model.
		RaisePropertyChanged("");
	}
	
	/// <summary>
	/// For each of the six members this only writes a trace message. An exception from logging is
	/// caught per member and reported as a warning, so one failure does not stop the rest; derived
	/// classes can override this method.
	/// </summary>
	protected virtual void __Reactive_BindableInitializeForUpdatedModel(object? updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext ctx)
	{
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Dto' from the updated model.");
			}
		}
		catch (global::System.Exception __e)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Dto' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'IsExpanded' from the updated model.");
			}
		}
		catch (global::System.Exception __e)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'IsExpanded' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Id' from the updated model.");
			}
		}
		catch (global::System.Exception __e)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Id' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Name' from the updated model.");
			}
		}
		catch (global::System.Exception __e)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Name' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'NumUnread' from the updated model.");
			}
		}
		catch (global::System.Exception __e)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'NumUnread' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'HasUnread' from the updated model.");
			}
		}
		catch (global::System.Exception __e)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'HasUnread' from the updated model, this member is unlikely to work properly.");
			}
		}
	}
	
	private void __Reactive_OnModelPropertyChanged(object? sender, global::System.ComponentModel.PropertyChangedEventArgs args)
	{
		// The model's property name is passed through unchanged, so a change to IsExpanded on the
		// model surfaces as a change to IsExpanded here.
		RaisePropertyChanged(args.PropertyName);
	}
	
	// Properties
	
	public global::Galtaro.Shell.Models.Messaging.ChannelViewModel Model => (global::Galtaro.Shell.Models.Messaging.ChannelViewModel)__reactiveModel!;
    
    /// <summary>
    /// Each member below reads through Model, so it reflects whichever instance the last update
    /// installed. The cast in Model throws if __reactiveModel is not a ChannelViewModel.
    /// </summary>
    public global::Galtaro.Data.Dto.Messaging.ChannelDto Dto => Model.Dto;
    
    public bool IsExpanded
    {
        get => Model.IsExpanded; 
        // This is the only writable member. The write goes straight to the model, and the view
        // hears of it only if the model raises PropertyChanged for IsExpanded.
        set => Model.IsExpanded = value;
    }
    
    public int Id => Model.Id;
    
    public string Name => Model.Name;
    
    public int NumUnread => Model.NumUnread;
    
    public bool HasUnread => Model.HasUnread;
}
