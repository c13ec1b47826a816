/*
 * Adapts InventoryPhysicalModel for data binding by building the model from an IGaltaroClient and
 * exposing its operations either as async commands or as plain pass-through methods. The
 * constructor shares the model's SourceContext with this instance, links the model back to it, and
 * forwards the model's PropertyChanged events as its own. When the model instance is swapped
 * through __Reactive_UpdateModel, the old model is detached, the new one is attached, commands are
 * rebuilt against it with dynamic calls, bindable properties are patched, and a blanket change
 * notification refreshes every binding.
 */
namespace Galtaro.Shell.Presentation.InventoryPhysical;

[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(InventoryPhysicalModel))]
public class InventoryPhysicalViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	protected object __reactiveModel;

	/// <summary>
	/// Set only when the hot-reload CreateInstance flag is on; otherwise it stays null and
	/// __Reactive_GetModelArguments falls back to the base result.
	/// </summary>
	private (global::System.Type type, string name, object instance)[] __reactiveModelArgs;

	/// <summary>
	/// Chains to the protected constructor first, so the model is fully wired before the argument
	/// list is recorded.
	/// </summary>
	public InventoryPhysicalViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client)
		: this(
			new global::Galtaro.Shell.Presentation.InventoryPhysical.InventoryPhysicalModel(client)
		)
	{
		if(global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload.HasFlag(global::Uno.Extensions.Reactive.Config.HotReloadSupport.CreateInstance))
		{
			// Records the client under its parameter name and type so the same constructor
			// arguments can be supplied when a new model instance is created.
			__reactiveModelArgs = new[] 
			{ 
				(typeof(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient), "client", (object)client),
			};
		}
	}
	protected InventoryPhysicalViewModel(global::Galtaro.Shell.Presentation.InventoryPhysical.InventoryPhysicalModel model)
	{
		// Reuses the model's context, or creates one for it, and attaches that same context to
		// this instance so commands and model feeds run in one context.
		var reactive_sourceContext = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
		global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, reactive_sourceContext);

		// The explicit cast throws InvalidCastException if the model does not implement
		// IAsyncDisposable; once registered, the model's disposal is tied to this instance.
		RegisterDisposable((global::System.IAsyncDisposable)model);
		__reactiveModel = model;
		// Back-reference from the model to this wrapper; __Reactive_UpdateModel clears it on the
		// old model and sets it on the new one.
		model.__reactiveBindableViewModel = this;

		GetLocationsAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("GetLocationsAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
			{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig()
				{
					// Takes no parameter, so the command parameter and the cancellation token are
					// both ignored.
					Execute = async (reactive_commandParameter, reactive_ct) => await model.GetLocationsAsync(),
				}
			}
			, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler
			, reactive_sourceContext);
		StartSessionAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("StartSessionAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
			{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig()
				{
					// CanExecute accepts only a boxed int, matching the unboxing cast in Execute;
					// a string "5" or a long 5 makes the command report it cannot run. The
					// cancellation token is not passed to the model.
					CanExecute = reactive_commandParameter => reactive_commandParameter is int,
					Execute = async (reactive_commandParameter, reactive_ct) => await model.StartSessionAsync((int)reactive_commandParameter),
				}
			}
			, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler
			, reactive_sourceContext);
		GetScansAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("GetScansAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
			{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig()
				{
					// Same int-only gate as StartSessionAsync; the int is forwarded as the single
					// argument.
					CanExecute = reactive_commandParameter => reactive_commandParameter is int,
					Execute = async (reactive_commandParameter, reactive_ct) => await model.GetScansAsync((int)reactive_commandParameter),
				}
			}
			, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler
			, reactive_sourceContext);
		ReconcileAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("ReconcileAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
			{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig()
				{
					// Same int-only gate; the int is forwarded to ReconcileAsync on the model.
					CanExecute = reactive_commandParameter => reactive_commandParameter is int,
					Execute = async (reactive_commandParameter, reactive_ct) => await model.ReconcileAsync((int)reactive_commandParameter),
				}
			}
			, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler
			, reactive_sourceContext);

		// Models that do not implement INotifyPropertyChanged get no subscription, so their
		// changes are not re-raised here.
		if (model is global::System.ComponentModel.INotifyPropertyChanged reactive_bindable)
		{
			reactive_bindable.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}
	}
	protected override (global::System.Type type, string name, object instance)[] __Reactive_GetModelArguments()
	{
		// Null-coalescing makes the recorded constructor arguments win whenever they exist.
		return __reactiveModelArgs ?? base.__Reactive_GetModelArguments();
	}
	/// <summary>
	/// Order matters: the field is switched first, then the old model is unhooked, then the new one
	/// is linked, registered, given fresh commands, patched and subscribed, and only then is a
	/// refresh raised.
	/// </summary>
	protected sealed override void __Reactive_UpdateModel(object updatedModel)
	{
		var currentModel = __reactiveModel;
		__reactiveModel = updatedModel;

		// Cleanup old model
		if(currentModel != null)
		{
			((dynamic)currentModel).__reactiveBindableViewModel = null!;
			// Unsubscribing keeps the old model from pushing change events into this instance
			// after it is replaced.
			if (currentModel is global::System.ComponentModel.INotifyPropertyChanged bindableCurrentModel)
			{
				bindableCurrentModel.PropertyChanged -= __Reactive_OnModelPropertyChanged;
			}
		}

		// Prepare new model
		((dynamic)updatedModel).__reactiveBindableViewModel = this;
		// As in the constructor, the cast throws if the updated model does not implement
		// IAsyncDisposable.
		RegisterDisposable((global::System.IAsyncDisposable)updatedModel);
		// Commands are rebuilt with the new model's own context, so they stop calling into the old
		// instance.
		__Reactive_BindableInitializeForUpdatedModel(updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));
		// Receives both the old and the new model so bindable state can be carried across.
		__Reactive_TryPatchBindableProperties(currentModel, updatedModel);

		if (updatedModel is global::System.ComponentModel.INotifyPropertyChanged bindableUpdateModel)
		{
			bindableUpdateModel.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}
		// An empty property name signals that every property changed, so the UI re-reads all
		// bindings, including the new command instances.
		RaisePropertyChanged("");
	}
	/// <summary>
	/// Each member gets its own try block, so a failure rebuilding one command is logged as a
	/// warning and the remaining members are still processed. Calls go through dynamic because the
	/// updated model arrives as object.
	/// </summary>
	protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext ctx)
	{
		try
		{
			// Checking IsEnabled first avoids building the log call when Trace is off.
			if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'GetLocationsAsync' from the updated model.");
			}

			GetLocationsAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("GetLocationsAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
				{
					new global::Uno.Extensions.Reactive.Commands.CommandConfig()
					{
						// Dynamic binding resolves GetLocationsAsync only when the command
						// executes, so a model without that method fails at execution time, not
						// here.
						Execute = async (reactive_commandParameter, reactive_ct) => await ((dynamic)updatedModel).GetLocationsAsync(),
					}
				}
				, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler
				, ctx);
		}
		catch(global::System.Exception)
		{
			if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'GetLocationsAsync' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'StartSessionAsync' from the updated model.");
			}

			StartSessionAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("StartSessionAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
				{
					new global::Uno.Extensions.Reactive.Commands.CommandConfig()
					{
						CanExecute = reactive_commandParameter => reactive_commandParameter is int,
						Execute = async (reactive_commandParameter, reactive_ct) => await ((dynamic)updatedModel).StartSessionAsync((int)reactive_commandParameter),
					}
				}
				, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler
				, ctx);
		}
		catch(global::System.Exception)
		{
			if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'StartSessionAsync' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'GetScansAsync' from the updated model.");
			}

			GetScansAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("GetScansAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
				{
					new global::Uno.Extensions.Reactive.Commands.CommandConfig()
					{
						CanExecute = reactive_commandParameter => reactive_commandParameter is int,
						Execute = async (reactive_commandParameter, reactive_ct) => await ((dynamic)updatedModel).GetScansAsync((int)reactive_commandParameter),
					}
				}
				, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler
				, ctx);
		}
		catch(global::System.Exception)
		{
			if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'GetScansAsync' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				// ScanAsync is a pass-through method that reads Model on every call, so it follows
				// the new model without being rebuilt and its block only logs.
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'ScanAsync' from the updated model.");
			}

			
		}
		catch(global::System.Exception)
		{
			if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'ScanAsync' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				// DeleteScanAsync is likewise a pass-through that reads Model per call, so nothing
				// is rebuilt here.
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'DeleteScanAsync' from the updated model.");
			}

			
		}
		catch(global::System.Exception)
		{
			if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'DeleteScanAsync' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'ReconcileAsync' from the updated model.");
			}

			ReconcileAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("ReconcileAsync", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
				{
					new global::Uno.Extensions.Reactive.Commands.CommandConfig()
					{
						CanExecute = reactive_commandParameter => reactive_commandParameter is int,
						Execute = async (reactive_commandParameter, reactive_ct) => await ((dynamic)updatedModel).ReconcileAsync((int)reactive_commandParameter),
					}
				}
				, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler
				, ctx);
		}
		catch(global::System.Exception)
		{
			if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'ReconcileAsync' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				// ResolveAsync is also a pass-through, so this block only logs the trace message.
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'ResolveAsync' from the updated model.");
			}

			
		}
		catch(global::System.Exception)
		{
			if(__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'ResolveAsync' from the updated model, this member is unlikely to work properly.");
			}
		}
	}
	private void __Reactive_OnModelPropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
	{
		// Re-raises under the same name, so a binding to a model property on this instance updates
		// when the model changes it.
		RaisePropertyChanged(args.PropertyName);
	}

	/// <summary>
	/// The cast throws InvalidCastException if the stored model is not an InventoryPhysicalModel.
	/// </summary>
	public global::Galtaro.Shell.Presentation.InventoryPhysical.InventoryPhysicalModel Model => (InventoryPhysicalModel)__reactiveModel;
	public global::Uno.Extensions.Reactive.IAsyncCommand GetLocationsAsync { get; private set; }
	public global::Uno.Extensions.Reactive.IAsyncCommand StartSessionAsync { get; private set; }
	public global::Uno.Extensions.Reactive.IAsyncCommand GetScansAsync { get; private set; }
	/// <summary>
	/// Methods with several parameters are exposed as direct calls rather than commands; each call
	/// reads Model at that moment and returns the model's task unchanged.
	/// </summary>
	public global::System.Threading.Tasks.Task<global::Galtaro.Data.Dto.Inventory.ScanResultDto> ScanAsync(int sessionId, string code, int? productId, decimal? quantity) => Model.ScanAsync(sessionId, code, productId , quantity );
	public global::System.Threading.Tasks.Task DeleteScanAsync(int sessionId, int scanId) => Model.DeleteScanAsync(sessionId, scanId );
	public global::Uno.Extensions.Reactive.IAsyncCommand ReconcileAsync { get; private set; }
	/// <summary>
	/// Passes the selections sequence straight to the model; whether and when it is enumerated is
	/// up to the model.
	/// </summary>
	public global::System.Threading.Tasks.Task<global::Galtaro.Data.Dto.Inventory.InventoryResolveResultDto> ResolveAsync(int sessionId, global::System.Collections.Generic.IEnumerable<global::Galtaro.Data.Dto.Inventory.InventoryDiscrepancySelectionDto> selections) => Model.ResolveAsync(sessionId, selections );
}
