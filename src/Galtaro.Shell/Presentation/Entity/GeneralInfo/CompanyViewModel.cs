/*
 * Wraps a CompanyModel so that XAML bindings can read and write its reactive feeds as ordinary
 * properties. The protected constructor ties the model and this object to one SourceContext. It
 * turns each feed (IsBusy, CurrentEntity, GeneralInfo, Entity, EntitySeeder) into a bindable
 * wrapper through Property<T>, and builds the UpdateAsync command that hands an EntityDto to
 * model.UpdateAsync. PropertyChanged events from the model are re-raised as this object's own.
 * When hot reload passes in a replacement model, __Reactive_UpdateModel moves the back-reference,
 * event subscription and disposal to it, then reruns member initialization, where each member is
 * guarded so that a failure only logs a warning.
 */
#nullable enable

using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Linq.Expressions;
using Microsoft.Extensions.Logging;
using Uno.Extensions;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Core;
using Uno.Extensions.Reactive.Commands;
using Uno.Extensions.Reactive.Config;
using Uno.Extensions.Reactive.Bindings;
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

/// <summary>
/// Bindable front for CompanyModel: views bind to its plain properties and commands, while the
/// values live in the model's feeds.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(CompanyModel))]
public class CompanyViewModel : BindableViewModelBase
{
	/// <summary>
	/// Holds the current model as object because __Reactive_UpdateModel swaps it for another
	/// instance. Model casts it back to CompanyModel on every read.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
	protected object __reactiveModel;
	/// <summary>
	/// Stays null unless the hot reload ProofOfConcept flag was on at construction. In that case
	/// __Reactive_GetModelArguments falls back to the base implementation.
	/// </summary>
	private (Type Type, string Name, object? Value)[]? __reactiveModelArgs;
	/// <summary>
	/// These wrappers are assigned in the constructor and again in
	/// __Reactive_BindableInitializeForUpdatedModel, but only while still null. A model swap
	/// therefore keeps the existing wrapper objects that views are already bound to.
	/// </summary>
	private BindableCurrentEntityDtoViewModel _CurrentEntity;
	private BindableEntityGeneralInfoDtoViewModel _GeneralInfo;
	private BindableEntityDtoViewModel _Entity;
	private BindableEntityDtoViewModel _EntitySeeder;
	/// <summary>
	/// Wraps the model's IsBusy feed; the IsBusy property reads and writes through it instead of
	/// through a plain field.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isBusy { get; set; }

	/// <summary>
	/// Builds its own CompanyModel from the client and entity service. The chained protected
	/// constructor runs fully before this body.
	/// </summary>
	public CompanyViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client, ICurrentEntityService entityContext) : this(new CompanyModel(client, entityContext))
	{
		// Records the arguments with their types and parameter names only under the ProofOfConcept
		// hot reload flag, after the model and all members already exist.
		if (global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload.HasFlag(global::Uno.Extensions.Reactive.Config.HotReloadSupport.ProofOfConcept))
		{
			__reactiveModelArgs = [(typeof(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient), "client", client), (typeof(ICurrentEntityService), "entityContext", entityContext)];
		}
	}

	/// <summary>
	/// Requires a fully built model whose feeds are non-null; each missing feed makes construction
	/// throw.
	/// </summary>
	protected CompanyViewModel(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.CompanyModel model)
	{
		// Gets or creates the model's SourceContext and attaches the same context to this object.
		// The context is also handed to UpdateAsync, so the command's Entity parameter is read
		// through it.
		var ctx = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
		global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, ctx);
		// The model is registered for disposal together with this view model.
		RegisterDisposable(model);
		__reactiveModel = model;
		// Back-reference from the model; __Reactive_UpdateModel clears it on a model being
		// replaced.
		model.__reactiveBindableViewModel = this;
		// The fields start null here, so each block runs once. The same null checks appear in the
		// reinitialization method.
		if (_isBusy is null)
		{
			var __reactive_tmp_1 = model.IsBusy;
			// A null feed on the model throws a NullReferenceException naming the member, rather
			// than producing a wrapper that fails later.
			_isBusy = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(Property<bool>(nameof(IsBusy), __reactive_tmp_1 ?? throw new System.NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (CurrentEntity is null)
		{
			var __reactive_tmp_2 = model.CurrentEntity;
			CurrentEntity = new global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel(Property<global::Galtaro.Data.Dto.Entities.CurrentEntityDto>(nameof(CurrentEntity), __reactive_tmp_2 ?? throw new System.NullReferenceException("The feed field 'CurrentEntity' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (this.GeneralInfo is null)
		{
			var __reactive_tmp_3 = model.GeneralInfo;
			this.GeneralInfo = new global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel(Property<global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto>(nameof(GeneralInfo), __reactive_tmp_3 ?? throw new System.NullReferenceException("The feed field 'GeneralInfo' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (this.Entity is null)
		{
			var __reactive_tmp_4 = model.Entity;
			this.Entity = new global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel(Property<global::Galtaro.Data.Dto.Entities.EntityDto>(nameof(Entity), __reactive_tmp_4 ?? throw new System.NullReferenceException("The feed field 'Entity' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (EntitySeeder is null)
		{
			var __reactive_tmp_5 = model.EntitySeeder;
			EntitySeeder = new global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel(Property<global::Galtaro.Data.Dto.Entities.EntityDto>(nameof(EntitySeeder), __reactive_tmp_5 ?? throw new System.NullReferenceException("The feed field 'EntitySeeder' is null. Public feeds fields must be initialized in the constructor.")));
		}
		// Two configurations, both accepting only an EntityDto. The first pulls its parameter from
		// the model's Entity feed through ctx. The second has no Parameter source and relies on
		// whatever parameter the caller passes. A null or non-EntityDto value fails CanExecute, so
		// that configuration will not run. Exceptions go to Command.DefaultErrorHandler.
		UpdateAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(UpdateAsync),
			new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
			{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig
				{
					Parameter = (ctx) => ctx.GetOrCreateSource(model.Entity),
					ParametersCoercing = global::Uno.Extensions.Reactive.Commands.CommandParametersCoercingStrategy.AllowOnlyExternalParameter,
					CanExecute = (reactive_commandParameter) => reactive_commandParameter is global::Galtaro.Data.Dto.Entities.EntityDto,
					Execute = async (reactive_commandParameter, reactive_ct) => await model.UpdateAsync((global::Galtaro.Data.Dto.Entities.EntityDto)reactive_commandParameter!)
				},
				new global::Uno.Extensions.Reactive.Commands.CommandConfig
				{
					CanExecute = (reactive_commandParameter) => reactive_commandParameter is global::Galtaro.Data.Dto.Entities.EntityDto,
					Execute = async (reactive_commandParameter, reactive_ct) => await model.UpdateAsync((global::Galtaro.Data.Dto.Entities.EntityDto)reactive_commandParameter!)
				},
			},
			global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
			ctx);
		// Subscribed last, after every member exists, so relayed change notifications never reach
		// half-built state.
		model.PropertyChanged += __Reactive_OnModelPropertyChanged;
	}

	/// <summary>
	/// Returns the arguments recorded by the public constructor when present, so a replacement
	/// model can be built with the same client and entity service.
	/// </summary>
	protected override (Type Type, string Name, object? Value)[] __Reactive_GetModelArguments() => __reactiveModelArgs ?? base.__Reactive_GetModelArguments();

	/// <summary>
	/// Order matters. The old model is detached (back-reference cleared, handler removed) before
	/// the new one is attached, so events from the old instance stop reaching this object.
	/// </summary>
	protected sealed override void __Reactive_UpdateModel(object updatedModel)
	{
		var previousModel = __reactiveModel;
		__reactiveModel = updatedModel;
		if (previousModel is not null)
		{
			((dynamic)previousModel).__reactiveBindableViewModel = null;
			if (previousModel is INotifyPropertyChanged c)
			{
				c.PropertyChanged -= __Reactive_OnModelPropertyChanged;
			}
		}
		((dynamic)updatedModel).__reactiveBindableViewModel = this;
		// The cast throws InvalidCastException if the new model does not implement
		// IAsyncDisposable.
		RegisterDisposable((IAsyncDisposable)updatedModel);
		// Uses a SourceContext obtained for the updated model, which the rebuilt UpdateAsync
		// command receives.
		__Reactive_BindableInitializeForUpdatedModel(updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));
		__Reactive_TryPatchBindableProperties(previousModel, updatedModel);
		// Hooks the new model's events only after members are reinitialized and patched.
		if (updatedModel is INotifyPropertyChanged c2)
		{
			c2.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}
		// An empty property name tells bindings that every property may have changed, so views
		// re-read all values from the new model.
		RaisePropertyChanged("");
	}

	/// <summary>
	/// Each member sits in its own try/catch, so one failing member only logs a warning and the
	/// rest still initialize. Feed wrappers are rebuilt only if null. UpdateAsync is always rebuilt
	/// because its lambdas capture a specific model.
	/// </summary>
	protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext ctx)
	{
		// The model is dynamic because it may be a different instance from the one the constructor
		// saw. Members resolve at runtime, and the IFeed<T> casts below throw into the catch if a
		// member has an unexpected type.
		dynamic model = updatedModel;
		try
		{
			// The IsEnabled check skips the log call entirely when Trace is off.
			if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'IsBusy' from the updated model.");
			}
			if (_isBusy is null)
			{
				var __reactive_tmp_1 = (global::Uno.Extensions.Reactive.IFeed<bool>)model.IsBusy;
				_isBusy = new global::Uno.Extensions.Reactive.Bindings.Bindable<bool>(Property<bool>(nameof(IsBusy), __reactive_tmp_1 ?? throw new System.NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (Exception __reactive_e)
		{
			if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'IsBusy' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'CurrentEntity' from the updated model.");
			}
			if (CurrentEntity is null)
			{
				var __reactive_tmp_2 = (global::Uno.Extensions.Reactive.IFeed<global::Galtaro.Data.Dto.Entities.CurrentEntityDto>)model.CurrentEntity;
				CurrentEntity = new global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel(Property<global::Galtaro.Data.Dto.Entities.CurrentEntityDto>(nameof(CurrentEntity), __reactive_tmp_2 ?? throw new System.NullReferenceException("The feed field 'CurrentEntity' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (Exception __reactive_e)
		{
			if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'CurrentEntity' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'GeneralInfo' from the updated model.");
			}
			if (this.GeneralInfo is null)
			{
				var __reactive_tmp_3 = (global::Uno.Extensions.Reactive.IFeed<global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto>)model.GeneralInfo;
				this.GeneralInfo = new global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel(Property<global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto>(nameof(GeneralInfo), __reactive_tmp_3 ?? throw new System.NullReferenceException("The feed field 'GeneralInfo' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (Exception __reactive_e)
		{
			if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'GeneralInfo' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Entity' from the updated model.");
			}
			if (this.Entity is null)
			{
				var __reactive_tmp_4 = (global::Uno.Extensions.Reactive.IFeed<global::Galtaro.Data.Dto.Entities.EntityDto>)model.Entity;
				this.Entity = new global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel(Property<global::Galtaro.Data.Dto.Entities.EntityDto>(nameof(Entity), __reactive_tmp_4 ?? throw new System.NullReferenceException("The feed field 'Entity' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (Exception __reactive_e)
		{
			if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Entity' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'EntitySeeder' from the updated model.");
			}
			if (EntitySeeder is null)
			{
				var __reactive_tmp_5 = (global::Uno.Extensions.Reactive.IFeed<global::Galtaro.Data.Dto.Entities.EntityDto>)model.EntitySeeder;
				EntitySeeder = new global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel(Property<global::Galtaro.Data.Dto.Entities.EntityDto>(nameof(EntitySeeder), __reactive_tmp_5 ?? throw new System.NullReferenceException("The feed field 'EntitySeeder' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (Exception __reactive_e)
		{
			if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'EntitySeeder' from the updated model, this member is unlikely to work properly.");
			}
		}
		try
		{
			if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
			{
				__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'UpdateAsync' from the updated model.");
			}
			// Rebuilt unconditionally with the same two configurations as the constructor, now
			// bound to the updated model and its context.
			UpdateAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(UpdateAsync),
				new global::Uno.Extensions.Reactive.Commands.CommandConfig[]
				{
					new global::Uno.Extensions.Reactive.Commands.CommandConfig
					{
						// model.Entity is resolved dynamically on the updated model, so the
						// parameter tracks the new Entity feed.
						Parameter = (ctx) => ctx.GetOrCreateSource(model.Entity),
						ParametersCoercing = global::Uno.Extensions.Reactive.Commands.CommandParametersCoercingStrategy.AllowOnlyExternalParameter,
						CanExecute = (reactive_commandParameter) => reactive_commandParameter is global::Galtaro.Data.Dto.Entities.EntityDto,
						Execute = async (reactive_commandParameter, reactive_ct) => await model.UpdateAsync((global::Galtaro.Data.Dto.Entities.EntityDto)reactive_commandParameter!)
					},
					new global::Uno.Extensions.Reactive.Commands.CommandConfig
					{
						CanExecute = (reactive_commandParameter) => reactive_commandParameter is global::Galtaro.Data.Dto.Entities.EntityDto,
						Execute = async (reactive_commandParameter, reactive_ct) => await model.UpdateAsync((global::Galtaro.Data.Dto.Entities.EntityDto)reactive_commandParameter!)
					},
				},
				global::Uno.Extensions.Reactive.Command.DefaultErrorHandler,
				ctx);
		}
		catch (Exception __reactive_e)
		{
			if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
			{
				__Reactive_Log().Log(Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'UpdateAsync' from the updated model, this member is unlikely to work properly.");
			}
		}
	}

	/// <summary>
	/// Forwards the model's property name unchanged, so a model member and the property of the same
	/// name here share notifications.
	/// </summary>
	private void __Reactive_OnModelPropertyChanged(object? sender, PropertyChangedEventArgs args) => RaisePropertyChanged(args.PropertyName);

	/// <summary>
	/// Throws InvalidCastException if the stored model is not a CompanyModel.
	/// </summary>
	public global::Galtaro.Shell.Presentation.Entity.GeneralInfo.CompanyModel Model => (global::Galtaro.Shell.Presentation.Entity.GeneralInfo.CompanyModel)__reactiveModel;

	/// <summary>
	/// Reads and writes go through the Bindable&lt;bool&gt; wrapping the model's IsBusy feed. The
	/// getter throws NullReferenceException if _isBusy was never initialized.
	/// </summary>
	public bool IsBusy
	{
		get => _isBusy.GetValue();
		set => _isBusy.SetValue(value);
	}

	public BindableCurrentEntityDtoViewModel CurrentEntity
	{
		// DynamicDependency keeps the public properties of the wrapper type from being trimmed, so
		// reflection-based bindings to nested members still resolve.
		[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel))]
		get => _CurrentEntity;
		// The private setter exists only for the constructor and reinitialization paths.
		private set => _CurrentEntity = value;
	}
	public BindableEntityGeneralInfoDtoViewModel GeneralInfo
	{
		[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel))]
		get => _GeneralInfo;
		private set => _GeneralInfo = value;
	}
	public BindableEntityDtoViewModel Entity
	{
		[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel))]
		get => _Entity;
		private set => _Entity = value;
	}
	public BindableEntityDtoViewModel EntitySeeder
	{
		[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.Entities.BindableEntityDtoViewModel))]
		get => _EntitySeeder;
		private set => _EntitySeeder = value;
	}
	/// <summary>
	/// Has a private setter so that reinitialization can swap in a command bound to the updated
	/// model; bindings learn of the swap through the empty-name change raised afterwards.
	/// </summary>
	public global::Uno.Extensions.Reactive.IAsyncCommand UpdateAsync { get; private set; }
}
