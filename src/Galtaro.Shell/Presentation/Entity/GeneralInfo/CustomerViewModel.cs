/*
 * Wraps a CustomerModel so a view can bind to it. Each feed on the model (GeneralInfo and five
 * string feeds) becomes a bindable member when the view model is built, and the model's SaveAsync
 * becomes an async command that runs only with a CustomerCardDto parameter. The public constructor
 * builds the model from a client and an entity service. The protected constructor links model and
 * view model both ways, registers the model for disposal and forwards the model's property-change
 * events. When a reload swaps in an updated model, __Reactive_UpdateModel unhooks the old model,
 * links the new one, fills members from it and raises a change for every property; __reactiveModel
 * is the state these methods and Model share.
 */
#pragma warning disable
#nullable enable
using System;
using System.Collections.Immutable;
using System.ComponentModel;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Extensions.Logging;
using Uno;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Commands;
using Uno.Extensions.Reactive.Core;
using Galtaro.Api.Client.Infrastructure;
using Uno.Extensions.Reactive.Bindings.Collections;
using Uno.Extensions.Reactive.Config;
namespace Galtaro.Shell.Presentation.Entity.GeneralInfo
{
	/// <summary>
	/// The Bindable attribute names CustomerModel as the source type whose feeds the public
	/// properties below expose.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
	[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.CustomerModel))]
	public class CustomerViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
	{
		/// <summary>
		/// Holds the current model, which __Reactive_UpdateModel replaces; Model casts it back to
		/// CustomerModel, so any other type stored here makes that getter throw
		/// InvalidCastException.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected  object __reactiveModel;
		/// <summary>
		/// Stays null unless the effective hot-reload setting includes PreserveViewModels; when
		/// null, __Reactive_GetModelArguments falls back to the base implementation.
		/// </summary>
		private (Type type, string name, object? value)[] __reactiveModelArgs;
		private global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel? _generalInfo;
		/// <summary>
		/// Each Bindable wraps one string feed of the model and backs the public property of the
		/// same name; they are assigned with ??=, so a later reinitialization keeps an existing
		/// one.
		/// </summary>
		private Bindable<string?> _name { get; set; }
		private Bindable<string?> _parentName { get; set; }
		private Bindable<string?> _since { get; set; }
		private Bindable<string?> _territory { get; set; }
		private Bindable<string?> _accountingId { get; set; }
		/// <summary>
		/// Builds the model from the injected services and runs the protected constructor before
		/// the body below records the arguments.
		/// </summary>
		public CustomerViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client, global::Galtaro.Shell.Services.ICurrentEntityService entityContext) : this(new global::Galtaro.Shell.Presentation.Entity.GeneralInfo.CustomerModel(client, entityContext))
		{
			// Store the model args in case they need to be applied to a future model
			if ((global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload & global::Uno.Extensions.Reactive.Config.HotReloadSupport.PreserveViewModels) == global::Uno.Extensions.Reactive.Config.HotReloadSupport.PreserveViewModels)
			{
				// Example: with PreserveViewModels set, this holds two tuples, (IGaltaroClient,
				// "client", client) and (ICurrentEntityService, "entityContext", entityContext),
				// in the order of the constructor parameters.
				__reactiveModelArgs = new (Type type, string name, object? value)[] {
					(typeof(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient), "client", client),
					(typeof(global::Galtaro.Shell.Services.ICurrentEntityService), "entityContext", entityContext)};
			}
		}
		// This constructor can be used for hot reload scenarios to supply an updated model
		protected CustomerViewModel(global::Galtaro.Shell.Presentation.Entity.GeneralInfo.CustomerModel model)
		{
			// The view model takes the model's source context, creating one if the model has none,
			// so its bindable members and the SaveAsync command run in the same context as the
			// model.
			var ctx = SourceContext.GetOrCreate(model);
			SourceContext.Set(this, ctx);
			// Ties the model's disposal to this view model.
			RegisterDisposable(model);
			__reactiveModel = model;
			// Back-link from the model; __Reactive_UpdateModel clears it on the old model and sets
			// it on the new one.
			model.__reactiveBindableViewModel = this;
			// A null feed fails construction with a NullReferenceException naming the member, so
			// the model must set every feed in its own constructor; GeneralInfo gets a dedicated
			// bindable wrapper type instead of a Bindable<string?>.
			GeneralInfo ??= new(Property( "GeneralInfo", model.GeneralInfo ?? throw new System.NullReferenceException("The feed field 'GeneralInfo' is null. Public feeds fields must be initialized in the constructor.")));
			_name ??= new(Property( "Name", model.Name ?? throw new System.NullReferenceException("The feed property 'Name' is null. Public feeds fields must be initialized in the constructor.")));
			_parentName ??= new(Property( "ParentName", model.ParentName ?? throw new System.NullReferenceException("The feed property 'ParentName' is null. Public feeds fields must be initialized in the constructor.")));
			_since ??= new(Property( "Since", model.Since ?? throw new System.NullReferenceException("The feed property 'Since' is null. Public feeds fields must be initialized in the constructor.")));
			_territory ??= new(Property( "Territory", model.Territory ?? throw new System.NullReferenceException("The feed property 'Territory' is null. Public feeds fields must be initialized in the constructor.")));
			_accountingId ??= new(Property( "AccountingId", model.AccountingId ?? throw new System.NullReferenceException("The feed property 'AccountingId' is null. Public feeds fields must be initialized in the constructor.")));
			{
					// The command has a single configuration and uses the default error handler
					// and the shared context.
					SaveAsync = new Uno.Extensions.Reactive.Commands.AsyncCommand
					("SaveAsync", (new global::Uno.Extensions.Reactive.Commands.CommandConfig []
					{
						new global::Uno.Extensions.Reactive.Commands.CommandConfig 
						{
							// Enables the command only when the parameter is a CustomerCardDto;
							// null or any other type leaves it disabled.
							CanExecute = static reactive_commandParameter => reactive_commandParameter is global::Galtaro.Data.Dto.Entities.CustomerCardDto p0 && p0 is not null,
							Execute = async (reactive_commandParameter, reactive_ct) => 
							{
								// A direct cast, so any parameter that is not a CustomerCardDto
								// throws InvalidCastException here.
								var p0 = (global::Galtaro.Data.Dto.Entities.CustomerCardDto )reactive_commandParameter;
								var p1 = reactive_ct;
								{
									await model.SaveAsync(p0, p1);
								}
							},
						},
					}), Command.DefaultErrorHandler, ctx);
			}

			// Changes raised by the model are re-raised under the same name through
			// __Reactive_OnModelPropertyChanged.
			if (model as INotifyPropertyChanged is { } notify1)
			{
				notify1.PropertyChanged += __Reactive_OnModelPropertyChanged;
			}
		}
		/// <summary>
		/// Returns the recorded constructor arguments when they were kept, otherwise whatever the
		/// base supplies.
		/// </summary>
		protected override (Type type, string name, object? value)[] __Reactive_GetModelArguments()
			=> __reactiveModelArgs ?? base.__Reactive_GetModelArguments();
		/// <summary>
		/// The updated model may be of a different runtime type, so its members are reached through
		/// dynamic rather than through CustomerModel.
		/// </summary>
		protected sealed override void __Reactive_UpdateModel(object updatedModel)
		{
			var oldModel = __reactiveModel;
			__reactiveModel = updatedModel;
			// Unhooks the old model before hooking the new one; without the unsubscribe, events
			// from both models would reach this view model.
			if (oldModel is not null)
			{
				((dynamic)oldModel).__reactiveBindableViewModel = null!;
				if (oldModel is INotifyPropertyChanged notify2)
				{
					notify2.PropertyChanged -= __Reactive_OnModelPropertyChanged;
				}
			}
			((dynamic)updatedModel).__reactiveBindableViewModel = this;
			// The new model is disposed with this view model as well.
			RegisterDisposable(updatedModel);
			// Fills any members that are still null from the new model, using its source context,
			// before bindable state is patched from the old model to the new one.
			__Reactive_BindableInitializeForUpdatedModel(updatedModel, SourceContext.GetOrCreate(updatedModel));
			__Reactive_TryPatchBindableProperties(oldModel, updatedModel);
			if (updatedModel as INotifyPropertyChanged is { } notify1)
			{
				notify1.PropertyChanged += __Reactive_OnModelPropertyChanged;
			}
			// An empty property name tells listeners that every property changed, so bindings read
			// all values again.
			RaisePropertyChanged("");
		}
		// This is invoked after a hot reload to create a new viewmodel from an updated model.
		protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext ctx)
		{
			// Each member has its own try block, so a member that fails is logged as a warning and
			// the others still initialize; no exception leaves this method.
			try
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'GeneralInfo' from the updated model.");
				}
				// Because of ??=, the updated model's feed is read only when GeneralInfo is null;
				// it is reached through dynamic and cast to IFeed<EntityGeneralInfoDto>, so a
				// missing member or wrong type ends in the catch below.
				GeneralInfo ??= new(Property( "GeneralInfo", ((global::Uno.Extensions.Reactive.IFeed<global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto>)((dynamic)updatedModel).GeneralInfo) ?? throw new System.NullReferenceException("The feed field 'GeneralInfo' is null. Public feeds fields must be initialized in the constructor.")));
			}
			catch (Exception __ex)
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'GeneralInfo' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Name' from the updated model.");
				}
				// Same pattern for each string feed: read dynamically, cast to IFeed<string>, and
				// wrapped only when the field is still null.
				_name ??= new(Property( "Name", ((global::Uno.Extensions.Reactive.IFeed<string>)((dynamic)updatedModel).Name) ?? throw new System.NullReferenceException("The feed property 'Name' is null. Public feeds fields must be initialized in the constructor.")));
			}
			catch (Exception __ex)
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
					__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'ParentName' from the updated model.");
				}
				_parentName ??= new(Property( "ParentName", ((global::Uno.Extensions.Reactive.IFeed<string>)((dynamic)updatedModel).ParentName) ?? throw new System.NullReferenceException("The feed property 'ParentName' is null. Public feeds fields must be initialized in the constructor.")));
			}
			catch (Exception __ex)
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'ParentName' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Since' from the updated model.");
				}
				_since ??= new(Property( "Since", ((global::Uno.Extensions.Reactive.IFeed<string>)((dynamic)updatedModel).Since) ?? throw new System.NullReferenceException("The feed property 'Since' is null. Public feeds fields must be initialized in the constructor.")));
			}
			catch (Exception __ex)
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Since' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'Territory' from the updated model.");
				}
				_territory ??= new(Property( "Territory", ((global::Uno.Extensions.Reactive.IFeed<string>)((dynamic)updatedModel).Territory) ?? throw new System.NullReferenceException("The feed property 'Territory' is null. Public feeds fields must be initialized in the constructor.")));
			}
			catch (Exception __ex)
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'Territory' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'AccountingId' from the updated model.");
				}
				_accountingId ??= new(Property( "AccountingId", ((global::Uno.Extensions.Reactive.IFeed<string>)((dynamic)updatedModel).AccountingId) ?? throw new System.NullReferenceException("The feed property 'AccountingId' is null. Public feeds fields must be initialized in the constructor.")));
			}
			catch (Exception __ex)
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'AccountingId' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'SaveAsync' from the updated model.");
				}
					// Unlike the feed members, SaveAsync is always replaced, so the command calls
					// the updated model and runs in the context passed in.
					SaveAsync = new Uno.Extensions.Reactive.Commands.AsyncCommand
					("SaveAsync", (new global::Uno.Extensions.Reactive.Commands.CommandConfig []
					{
						new global::Uno.Extensions.Reactive.Commands.CommandConfig 
						{
							CanExecute = static reactive_commandParameter => reactive_commandParameter is global::Galtaro.Data.Dto.Entities.CustomerCardDto p0 && p0 is not null,
							Execute = async (reactive_commandParameter, reactive_ct) => 
							{
								var p0 = (global::Galtaro.Data.Dto.Entities.CustomerCardDto )reactive_commandParameter;
								var p1 = reactive_ct;
								{
									// Dispatched dynamically, so a SaveAsync with an incompatible
									// signature on the updated model fails only when the command
									// executes.
									await ((dynamic)updatedModel).SaveAsync(p0, p1);
								}
							},
						},
					}), Command.DefaultErrorHandler, ctx);
			}
			catch (Exception __ex)
			{
				if (__Reactive_Log().IsEnabled(global::Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					__Reactive_Log().Log(global::Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'SaveAsync' from the updated model, this member is unlikely to work properly.");
				}
			}
		}
		/// <summary>
		/// Passes the model's property name through unchanged; the ! only silences the nullable
		/// warning and does not turn a null name into anything else.
		/// </summary>
		private void __Reactive_OnModelPropertyChanged(object? sender, PropertyChangedEventArgs args)
		{
			RaisePropertyChanged(args.PropertyName!);
		}
		/// <summary>
		/// Hides the base Model with the concrete type by casting __reactiveModel on every read.
		/// </summary>
		public new global::Galtaro.Shell.Presentation.Entity.GeneralInfo.CustomerModel Model => (global::Galtaro.Shell.Presentation.Entity.GeneralInfo.CustomerModel) __reactiveModel;
		public global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel? GeneralInfo
		{
			// DynamicDependency keeps the wrapper's public properties through trimming, because
			// bindings reach them by reflection.
			[DynamicDependency(DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel))]
			get => _generalInfo;
			private set => _generalInfo = value;
		}
		public string? Name
		{
			// Reads and writes go through the Bindable, so setting Name changes the bindable state
			// rather than calling into the model directly.
			get => _name.GetValue();
			set => _name.SetValue(value);
		}
		public string? ParentName
		{
			get => _parentName.GetValue();
			set => _parentName.SetValue(value);
		}
		public string? Since
		{
			get => _since.GetValue();
			set => _since.SetValue(value);
		}
		public string? Territory
		{
			get => _territory.GetValue();
			set => _territory.SetValue(value);
		}
		public string? AccountingId
		{
			get => _accountingId.GetValue();
			set => _accountingId.SetValue(value);
		}
		/// <summary>
		/// Assigned by the protected constructor and replaced on reinitialization; the private
		/// setter keeps any other code from swapping the command.
		/// </summary>
		public global::Uno.Extensions.Reactive.IAsyncCommand? SaveAsync {get;private set;}
	}
}
