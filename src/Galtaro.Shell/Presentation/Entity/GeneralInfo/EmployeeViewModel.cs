/*
 * Exposes an employee model to data binding by wrapping its GeneralInfo, Name and ParentName feeds
 * as bindable properties and its SaveAsync method as an asynchronous command. The public
 * constructor builds the model from the client and entity-context service, then chains to the
 * protected constructor, which links the model and view model both ways and creates every member.
 * When hot reload includes feeds in view models, the constructor arguments are recorded so the
 * base class can build a replacement model. __Reactive_UpdateModel then swaps the model: it
 * detaches the old one, attaches the new one, rebuilds members and relays the new model's
 * property-change events.
 */
using System.Collections.Immutable;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Uno.Extensions.Equality;
using Uno.Extensions.Reactive.Commands;
using Uno.Extensions.Reactive.Core;
using Uno.Extensions.Reactive.Events;
using Uno.Extensions.Reactive.Dispatching;
using global::Galtaro;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

/// <summary>
/// Bindable view model tied to EmployeeModel; all its members read from or forward to the model
/// instance held in __reactiveModel.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.EmployeeModel))]
public class EmployeeViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	/// <summary>
	/// Casts the stored model on every read, so after __Reactive_UpdateModel swaps __reactiveModel
	/// this returns the new instance.
	/// </summary>
	public Galtaro.Shell.Presentation.Entity.GeneralInfo.EmployeeModel Model => (global::Galtaro.Shell.Presentation.Entity.GeneralInfo.EmployeeModel)__reactiveModel;

	/// <summary>
	/// Backing bindable for Name; it is null until the constructor assigns it, so Name must not be
	/// read before construction finishes.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.String> _name { get; set; }

	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.String> _parentName { get; set; }

	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	protected object __reactiveModel;

	/// <summary>
	/// Stays null unless the hot-reload check in the public constructor passes; each entry is a
	/// parameter type, name and value.
	/// </summary>
	private global::System.ValueTuple<global::System.Type, string, object>[] __reactiveModelArgs;
	/// <summary>
	/// The model is created before the protected constructor runs, so every bindable member already
	/// exists when this body executes.
	/// </summary>
	public EmployeeViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client, global::Galtaro.Shell.Services.ICurrentEntityService entityContext) : this(new Galtaro.Shell.Presentation.Entity.GeneralInfo.EmployeeModel(client, entityContext))
	{
		// Bitwise test: the arguments are recorded only when the effective hot-reload flags
		// include FeedInVM.
		if ((global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload & global::Uno.Extensions.Reactive.Config.HotReloadSupport.FeedInVM) != 0)
		{
			__reactiveModelArgs = new global::System.ValueTuple<global::System.Type, string, object>[]
			{
						new(typeof(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient), "client", client),
						new(typeof(global::Galtaro.Shell.Services.ICurrentEntityService), "entityContext", entityContext)

			};
		}
	}

	protected EmployeeViewModel(Galtaro.Shell.Presentation.Entity.GeneralInfo.EmployeeModel model)
	{
		// The view model shares the model's SourceContext, and the same context is passed to the
		// SaveAsync command below, so feeds and commands of both objects use one context.
		var sourceContext = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
		global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, sourceContext);

		RegisterDisposable(model); // Ensure the model is disposed when the view-model is disposed

		__reactiveModel = model;
		model.__reactiveBindableViewModel = this; // this will allow the model to notify the properties changed.

		#region Feed properties

			#region public Uno.Extensions.Reactive.IFeed<Galtaro.Data.Dto.Entities.EntityGeneralInfoDto> GeneralInfo
			// The null guard matches the one in __Reactive_BindableInitializeForUpdatedModel, so
			// an existing wrapper is never replaced.
			if (this.GeneralInfo is null)
			{
				const string fieldName = nameof(Galtaro.Shell.Presentation.Entity.GeneralInfo.EmployeeModel.GeneralInfo);
				// A null GeneralInfo feed on the model aborts construction with a
				// NullReferenceException that names the field.
				GeneralInfo = new Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel(Property<Galtaro.Data.Dto.Entities.EntityGeneralInfoDto>(fieldName, model.GeneralInfo ?? throw new global::System.NullReferenceException("The feed field 'GeneralInfo' is null. Public feeds fields must be initialized in the constructor.")));
			}
			#endregion

			#region private Uno.Extensions.Reactive.IFeed<string> Name
			if (_name is null)
			{
				const string propertyName = nameof(Galtaro.Shell.Presentation.Entity.GeneralInfo.EmployeeModel.Name);
				// Same rule as GeneralInfo: a null Name feed on the model throws and construction
				// stops.
				_name = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<global::System.String>(propertyName, model.Name ?? throw new global::System.NullReferenceException("The feed property 'Name' is null. Public feeds fields must be initialized in the constructor.")));
			}
			#endregion

			#region private Uno.Extensions.Reactive.IFeed<string> ParentName
			if (_parentName is null)
			{
				const string propertyName = nameof(Galtaro.Shell.Presentation.Entity.GeneralInfo.EmployeeModel.ParentName);
				// Same rule for ParentName: a null feed on the model throws.
				_parentName = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<global::System.String>(propertyName, model.ParentName ?? throw new global::System.NullReferenceException("The feed property 'ParentName' is null. Public feeds fields must be initialized in the constructor.")));
			}
			#endregion

		#endregion

		#region Command properties

			#region public Uno.Extensions.Reactive.IAsyncCommand SaveAsync
			// Execute casts the parameter and awaits model.SaveAsync with the command's
			// cancellation token; failures go to DefaultErrorHandler.
			SaveAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(
				nameof(SaveAsync),
				new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
				{
					new()
					{
						// Only an EmployeeCardDto instance enables the command; for example, a
						// null parameter or a string both give false.
						CanExecute = static reactive_commandParameter => reactive_commandParameter is global::Galtaro.Data.Dto.Entities.EmployeeCardDto taskCatalogCard and not null,
						Execute = async (reactive_commandParameter, reactive_ct) => await model.SaveAsync((global::Galtaro.Data.Dto.Entities.EmployeeCardDto)reactive_commandParameter, reactive_ct),
    },
				},
				global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, sourceContext); 
			#endregion

		#endregion

		// Model property-change events are relayed only when the model implements
		// INotifyPropertyChanged; otherwise nothing is subscribed.
		switch (model)
		{
			case global::System.ComponentModel.INotifyPropertyChanged npc:
				npc.PropertyChanged += __Reactive_OnModelPropertyChanged;
				break;
		}
	}


	protected override global::System.ValueTuple<global::System.Type, string, object>[] __Reactive_GetModelArguments()
	{
		// Falls back to the base arguments when the hot-reload flag was off and nothing was
		// recorded.
		return __reactiveModelArgs ?? base.__Reactive_GetModelArguments();
	}

	/// <summary>
	/// The order matters: the old model is detached before the new one is wired, members are
	/// rebuilt, bindable values are patched from old to new, and events are subscribed last.
	/// </summary>
	protected sealed override void __Reactive_UpdateModel(object updatedModel)
	{
		var previousModel = __reactiveModel;

		// Cleanup previous model (if any)
		__reactiveModel = updatedModel;
		// The previous model can be null, in which case there is nothing to detach.
		if (previousModel is not null)
		{
			((dynamic)previousModel).__reactiveBindableViewModel = null;

			if (previousModel is global::System.ComponentModel.INotifyPropertyChanged npc)
			{
				// Unsubscribing stops the replaced model from raising property changes on this
				// view model.
				npc.PropertyChanged -= __Reactive_OnModelPropertyChanged;
			}
		}

		// Initialize next model
		((dynamic)updatedModel).__reactiveBindableViewModel = this;

		// The new model is registered for disposal with the view model, as the constructor does
		// for the first model.
		RegisterDisposable(updatedModel); // Ensure the model is disposed when the view-model is disposed

		// Members are rebuilt against the new model's own SourceContext, not the one captured in
		// the constructor.
		__Reactive_BindableInitializeForUpdatedModel(updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));

		// Try to patch all feed properties with their value in the new model
		__Reactive_TryPatchBindableProperties(previousModel, updatedModel);

		if (updatedModel is global::System.ComponentModel.INotifyPropertyChanged npc2)
		{
			npc2.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}

		RaisePropertyChanged("");
	}

	protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext ctx)
	{
		// The cast sits outside every try block, so an updated model of another type throws from
		// this method.
		var model = (Galtaro.Shell.Presentation.Entity.GeneralInfo.EmployeeModel)updatedModel;
		#region public Uno.Extensions.Reactive.IFeed<Galtaro.Data.Dto.Entities.EntityGeneralInfoDto> GeneralInfo
		// Each member has its own try/catch, so a failure on one member is logged and the others
		// are still initialized.
		try
		{
			// The IsEnabled check skips building the trace message when trace logging is off.
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().LogTrace("(RE)initializing 'GeneralInfo' from the updated model.");
			}

			// After construction this wrapper already exists, so the block is skipped and the
			// wrapper is kept; its value is left to the patch step in __Reactive_UpdateModel.
			if (this.GeneralInfo is null)
			{
				const string fieldName = nameof(Galtaro.Shell.Presentation.Entity.GeneralInfo.EmployeeModel.GeneralInfo);
				GeneralInfo = new Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel(Property<Galtaro.Data.Dto.Entities.EntityGeneralInfoDto>(fieldName, model.GeneralInfo ?? throw new global::System.NullReferenceException("The feed field 'GeneralInfo' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception ex)
		{
			// The exception is not rethrown: the member keeps its previous state and the model
			// update continues.
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().LogWarning("Failed to initialize 'GeneralInfo' from the updated model, this member is unlikely to work properly.");
			}
		}
		#endregion

		#region private Uno.Extensions.Reactive.IFeed<string> Name
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().LogTrace("(RE)initializing 'Name' from the updated model.");
			}

			// Skipped once the constructor has set _name, so the existing bindable is kept.
			if (_name is null)
			{
				const string propertyName = nameof(Galtaro.Shell.Presentation.Entity.GeneralInfo.EmployeeModel.Name);
				_name = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<global::System.String>(propertyName, model.Name ?? throw new global::System.NullReferenceException("The feed property 'Name' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception ex)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().LogWarning("Failed to initialize 'Name' from the updated model, this member is unlikely to work properly.");
			}
		}
		#endregion

		#region private Uno.Extensions.Reactive.IFeed<string> ParentName
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().LogTrace("(RE)initializing 'ParentName' from the updated model.");
			}

			// Skipped once _parentName exists, as for Name.
			if (_parentName is null)
			{
				const string propertyName = nameof(Galtaro.Shell.Presentation.Entity.GeneralInfo.EmployeeModel.ParentName);
				_parentName = new global::Uno.Extensions.Reactive.Bindings.Bindable<string>(Property<global::System.String>(propertyName, model.ParentName ?? throw new global::System.NullReferenceException("The feed property 'ParentName' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception ex)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().LogWarning("Failed to initialize 'ParentName' from the updated model, this member is unlikely to work properly.");
			}
		}
		#endregion

		#region public Uno.Extensions.Reactive.IAsyncCommand SaveAsync
		try
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().LogTrace("(RE)initializing 'SaveAsync' from the updated model.");
			}

			// Unlike the feed members, the command is rebuilt on every update, so its Execute
			// closure targets the new model and uses the new context.
			SaveAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(
				nameof(SaveAsync),
				new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
				{
					new()
					{
						CanExecute = static reactive_commandParameter => reactive_commandParameter is global::Galtaro.Data.Dto.Entities.EmployeeCardDto taskCatalogCard and not null,
						Execute = async (reactive_commandParameter, reactive_ct) => await model.SaveAsync((global::Galtaro.Data.Dto.Entities.EmployeeCardDto)reactive_commandParameter, reactive_ct),
						},
				},
				global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
		}
		catch (global::System.Exception ex)
		{
			if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().LogWarning("Failed to initialize 'SaveAsync' from the updated model, this member is unlikely to work properly.");
			}
		}
		#endregion		
	}

	/// <summary>
	/// Passes the model's property name through unchanged, so a change to a model property is
	/// raised under the same name here.
	/// </summary>
	private void __Reactive_OnModelPropertyChanged(
		 object? sender,
		 global::System.ComponentModel.PropertyChangedEventArgs args
	 )
	{
		RaisePropertyChanged(args.PropertyName);
	}

	/// <summary>
	/// DynamicDependency keeps the wrapper's public properties for reflection-based binding when
	/// trimming.
	/// </summary>
	public global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel GeneralInfo{[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel))] get; private set;}

	/// <summary>
	/// Reads and writes go through the _name bindable, not directly to the model.
	/// </summary>
	public string? Name
	{
		get => _name.GetValue();
		set => _name.SetValue(value);
	}

	public string? ParentName
	{
		get => _parentName.GetValue();
		set => _parentName.SetValue(value);
	}

	/// <summary>
	/// The private setter lets __Reactive_BindableInitializeForUpdatedModel replace the command
	/// when the model changes.
	/// </summary>
	public global::Uno.Extensions.Reactive.IAsyncCommand SaveAsync { get; private set; }
}
