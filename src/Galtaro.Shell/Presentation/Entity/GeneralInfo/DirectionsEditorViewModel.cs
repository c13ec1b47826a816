/*
 * Wraps a DirectionsEditorModel so UI bindings can read and write its EntityId and Directions
 * feeds and run its ToDto operation as a command. The protected constructor links model and
 * wrapper both ways, gives them one shared source context, and turns each feed into a bindable
 * property. When hot reload supplies a new model instance, __Reactive_UpdateModel detaches the old
 * one, attaches the new one, re-runs per-member initialization and announces that every property
 * may have changed. Property-change events raised by the model are passed on as this object's own
 * notifications.
 */
using System;
using Microsoft.Extensions.Logging;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

#nullable enable
[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_" + "3", "3")]
[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(DirectionsEditorModel))]
public class DirectionsEditorViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	/// <summary>
	/// Holds the current model; it is replaced on each model update, so Model always returns the
	/// latest instance.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	protected object? __reactiveModel;

	/// <summary>
	/// Set only by the parameterless constructor when view-model hot reload is enabled; otherwise
	/// it stays null and __Reactive_GetModelArguments falls back to the base result.
	/// </summary>
	private (Type type, global::System.String propertyName, object objectArgument)[] __reactiveModelArgs;

	private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _entityId;

	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _directions;

	/// <summary>
	/// The chained protected constructor runs first, so the bindables exist before the hot-reload
	/// flag is checked.
	/// </summary>
	public DirectionsEditorViewModel()
		: this(new DirectionsEditorModel())
	{
		if (global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload.HasFlag(global::Uno.Extensions.Reactive.Config.HotReloadSupport.ViewModel))
		{
			// An empty array, because the default model is built with no constructor arguments.
			__reactiveModelArgs = new (Type type, string propertyName, object objectArgument)[0];
		}
	}

	protected DirectionsEditorViewModel(DirectionsEditorModel model)
	{
		// Model and wrapper share one SourceContext, so the command below runs in the same context
		// as the model's feeds.
		global::Uno.Extensions.Reactive.Core.SourceContext sourceContext = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
		global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, sourceContext);
		// Registering the model ties its disposal to this object's disposal.
		RegisterDisposable(model);
		__reactiveModel = model;
		model.__reactiveBindableViewModel = this;
		// The null check keeps a bindable that already exists instead of replacing it.
		if (_entityId == null)
		{
#pragma warning disable
			const string propertyName = "EntityId";
			global::Uno.Extensions.Reactive.IFeed<int> feed = model.EntityId;
			// A null feed throws at once and names the property, rather than failing later on
			// first read.
			_entityId = new(Property<int>(propertyName, feed ?? throw new NullReferenceException("The feed property 'EntityId' is null. Public feeds fields must be initialized in the constructor.")));
		}

		if (_directions == null)
		{
#pragma warning disable
			const string propertyName = "Directions";
			global::Uno.Extensions.Reactive.IFeed<string> feed = model.Directions;
			_directions = new(Property<string>(propertyName, feed ?? throw new NullReferenceException("The feed property 'Directions' is null. Public feeds fields must be initialized in the constructor.")));
		}

		// The command ignores its parameter and cancellation token; failures go to the default
		// error handler.
		ToDto = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("ToDto", new global::Uno.Extensions.Reactive.Commands.CommandConfig[1]
		{
			new global::Uno.Extensions.Reactive.Commands.CommandConfig
			{
				Execute = async (object? reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct) =>
				{
					await model.ToDto();
				}
			}
		}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, sourceContext);
		// Events are passed on only for models that implement INotifyPropertyChanged.
		if (model is global::System.ComponentModel.INotifyPropertyChanged modelNotifier)
		{
			modelNotifier.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}
	}

	protected override (Type type, string propertyName, object objectArgument)[] __Reactive_GetModelArguments()
	{
		return __reactiveModelArgs ?? base.__Reactive_GetModelArguments();
	}

	/// <summary>
	/// The old model's back-reference and handler are cleared before the new model is wired. As a
	/// result, a PropertyChanged raised by the old instance after the swap no longer reaches this
	/// wrapper.
	/// </summary>
	protected sealed override void __Reactive_UpdateModel(object updatedModel)
	{
		object? oldModel = __reactiveModel;
		__reactiveModel = updatedModel;
		if (oldModel != null)
		{
			(oldModel as dynamic).__reactiveBindableViewModel = null;
			if (oldModel is global::System.ComponentModel.INotifyPropertyChanged oldNotifier)
			{
				oldNotifier.PropertyChanged -= __Reactive_OnModelPropertyChanged;
			}
		}

		(updatedModel as dynamic).__reactiveBindableViewModel = this;
		// This cast throws if the updated model does not implement IAsyncDisposable.
		RegisterDisposable((global::System.IAsyncDisposable)updatedModel);
		__Reactive_BindableInitializeForUpdatedModel(updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));
		__Reactive_TryPatchBindableProperties(oldModel, updatedModel);
		if (updatedModel is global::System.ComponentModel.INotifyPropertyChanged updatedNotifier)
		{
			updatedNotifier.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}
		// An empty property name tells bindings that every property may have changed, which
		// includes the rebuilt ToDto command.
		RaisePropertyChanged("");
	}

	/// <summary>
	/// Each member has its own try block, so one failure only logs a warning and the other members
	/// still initialize. _entityId and _directions are normally already set by the constructor, so
	/// only ToDto is always rebuilt against the new model and context.
	/// </summary>
	protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext ctx)
	{
		// Declared as dynamic, so the ToDto call below is resolved at run time against whatever
		// type the updated model has.
		dynamic model = updatedModel;
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'EntityId' from the updated model.");
			}

			if (_entityId == null)
			{
#pragma warning disable
				const string propertyName = "EntityId";
				global::Uno.Extensions.Reactive.IFeed<int> feed = (updatedModel as dynamic).EntityId;
				_entityId = new(Property<int>(propertyName, feed ?? throw new NullReferenceException("The feed property 'EntityId' is null. Public feeds fields must be initialized in the constructor.")));
			}

		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'EntityId' from the updated model, this member is unlikely to work properly.");
			}
		}

		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Directions' from the updated model.");
			}

			if (_directions == null)
			{
#pragma warning disable
				const string propertyName = "Directions";
				global::Uno.Extensions.Reactive.IFeed<string> feed = (updatedModel as dynamic).Directions;
				_directions = new(Property<string>(propertyName, feed ?? throw new NullReferenceException("The feed property 'Directions' is null. Public feeds fields must be initialized in the constructor.")));
			}

		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Directions' from the updated model, this member is unlikely to work properly.");
			}
		}

		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'ToDto' from the updated model.");
			}

			ToDto = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("ToDto", new global::Uno.Extensions.Reactive.Commands.CommandConfig[1]
			{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig
				{
					Execute = async (object? reactive_commandParameter, global::System.Threading.CancellationToken reactive_ct) =>
					{
						await model.ToDto();
					}
				}
			}, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
		}
		catch (global::System.Exception)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'ToDto' from the updated model, this member is unlikely to work properly.");
			}
		}
	}

	private void __Reactive_OnModelPropertyChanged(object? sender, global::System.ComponentModel.PropertyChangedEventArgs args)
	{
		// The model's property name is passed through unchanged.
		RaisePropertyChanged(args.PropertyName);
	}

	/// <summary>
	/// The cast throws if __reactiveModel holds a different type.
	/// </summary>
	public global::Galtaro.Shell.Presentation.Entity.GeneralInfo.DirectionsEditorModel Model => (global::Galtaro.Shell.Presentation.Entity.GeneralInfo.DirectionsEditorModel)__reactiveModel!;

	public int EntityId
	{
		// Reads and writes go through the bindable built from the model's EntityId feed.
		get => _entityId.GetValue();
		set => _entityId.SetValue(value);
	}

	public string Directions
	{
		get => _directions.GetValue();
		set => _directions.SetValue(value);
	}

	/// <summary>
	/// The private setter lets __Reactive_BindableInitializeForUpdatedModel replace the command
	/// when the model changes.
	/// </summary>
	public global::Uno.Extensions.Reactive.IAsyncCommand ToDto { get; private set; }
}
