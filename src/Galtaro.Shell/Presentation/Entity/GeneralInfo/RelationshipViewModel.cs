/*
 * Exposes a RelationshipModel's feeds to data binding as ordinary properties and a command, so a
 * view can read and write paging values and the current page of entity relationships. The
 * constructor wraps each model feed in a Bindable or a bindable DTO wrapper through Property, all
 * sharing the model's SourceContext, and forwards the model's PropertyChanged events as its own.
 * When the model instance is replaced, __Reactive_UpdateModel detaches the old model, rebuilds
 * every wrapper and the delete command against the new one, and then signals that all properties
 * changed. Add and edit calls go straight to whatever Model currently holds.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Commands;
using Uno.Extensions.Reactive.Core;
using Uno.Extensions.Reactive.Bindings;
using global::Galtaro.Api.Client.Infrastructure;
using global::Galtaro.Shell.Presentation;
using global::Galtaro.Shell.Presentation.Entity.GeneralInfo;
namespace Galtaro.Shell.Presentation.Entity.GeneralInfo
{
	/// <summary>
	/// The model being wrapped lives in __reactiveModel, and Model casts it back to
	/// RelationshipModel. Any replacement passed to __Reactive_UpdateModel must therefore be a
	/// RelationshipModel for Model, AddAsync and EditAsync to keep working.
	/// </summary>
	[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(RelationshipModel))]
	[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
	public class RelationshipViewModel : BindableViewModelBase
	{
		/// <summary>
		/// The current model instance. It is typed as object, so its members are reached either
		/// through the Model cast or through dynamic in the update path.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected object __reactiveModel;
		/// <summary>
		/// Holds the constructor arguments, but only when the effective hot reload setting includes
		/// ModelConstructorArguments. Otherwise it stays null, and __Reactive_GetModelArguments
		/// falls back to the base implementation.
		/// </summary>
		private global::System.ValueTuple<global::System.Type, string, object>[] __reactiveModelArgs;
		/// <summary>
		/// A bindable wrapper over the model's CurrentEntity feed. It is replaced with a new
		/// instance on each model update, so bindings must re-read it after the all-properties
		/// change notification.
		/// </summary>
		public global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel CurrentEntity
		{
			// DynamicDependency keeps the wrapper type's public properties from being trimmed
			// away, because bindings reach them by reflection.
			[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel))]
			get;
			private set;
		}
		public global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel GeneralInfo
		{
			[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel))]
			get;
			private set;
		}
		/// <summary>
		/// Backs CurrentPage. The field is reassigned when the model is replaced, so the public
		/// property always reads through whichever wrapper is current.
		/// </summary>
		Bindable<uint> _currentPage { get; set; }
		Bindable<uint> _pageSize { get; set; }
		Bindable<uint> _totalCount { get; set; }
		/// <summary>
		/// Backs PagedRelationships, the list of relationship DTOs for the current page, wrapped
		/// the same way as the paging values.
		/// </summary>
		Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityRelationshipDto>> _pagedRelationships { get; set; }
		/// <summary>
		/// Builds the model from client and entityContext and chains to the protected constructor.
		/// That constructor runs first, so the wrappers and command already exist before the
		/// arguments are recorded here.
		/// </summary>
		public RelationshipViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client, ICurrentEntityService entityContext)
			: this(new RelationshipModel(client, entityContext))
		{
			// Records the argument types, names and values only when this hot reload flag is set.
			// This keeps the array null in the common case.
			if (global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload.HasFlag(global::Uno.Extensions.Reactive.Config.HotReloadSupport.ModelConstructorArguments))
			{
				__reactiveModelArgs = new (global::System.Type Type, string Name, object Value)[]
				{
					(typeof(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient), "client", client),
					(typeof(global::Galtaro.Shell.Services.ICurrentEntityService), "entityContext", entityContext),
				};
			}
		}
		/// <summary>
		/// The order matters here. The model's SourceContext is attached to this view model before
		/// any Property call, so every wrapper and the command share one context.
		/// RegisterDisposable ties the model's lifetime to this object. The back-reference on the
		/// model is what the update path later clears on the old model.
		/// </summary>
		protected RelationshipViewModel(RelationshipModel model)
		{
			var ctx = SourceContext.GetOrCreate(model);
			SourceContext.Set(this, ctx);
			RegisterDisposable(model);
			__reactiveModel = model;
			model.__reactiveBindableViewModel = this;
			// Every feed must be non-null by this point. A null feed throws NullReferenceException
			// naming the member and aborts construction, unlike the update path, which catches the
			// failure and only logs it.
			CurrentEntity = new global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel(
				Property<global::Galtaro.Data.Dto.Entities.CurrentEntityDto>(nameof(RelationshipViewModel.CurrentEntity), model.CurrentEntity ?? throw new global::System.NullReferenceException("The feed field 'CurrentEntity' is null. Public feeds fields must be initialized in the constructor."))
			);
			this.GeneralInfo = new global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel(
				Property<global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto>(nameof(RelationshipViewModel.GeneralInfo), model.GeneralInfo ?? throw new global::System.NullReferenceException("The feed field 'GeneralInfo' is null. Public feeds fields must be initialized in the constructor."))
			);
			_currentPage = new Bindable<uint>(
				Property<uint>(nameof(RelationshipViewModel.CurrentPage), model.CurrentPage ?? throw new global::System.NullReferenceException("The feed property 'CurrentPage' is null. Public feeds fields must be initialized in the constructor."))
			);
			_pageSize = new Bindable<uint>(
				Property<uint>(nameof(RelationshipViewModel.PageSize), model.PageSize ?? throw new global::System.NullReferenceException("The feed property 'PageSize' is null. Public feeds fields must be initialized in the constructor."))
			);
			_totalCount = new Bindable<uint>(
				Property<uint>(nameof(RelationshipViewModel.TotalCount), model.TotalCount ?? throw new global::System.NullReferenceException("The feed property 'TotalCount' is null. Public feeds fields must be initialized in the constructor."))
			);
			_pagedRelationships = new Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityRelationshipDto>>(
				Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityRelationshipDto>>(nameof(RelationshipViewModel.PagedRelationships), model.PagedRelationships ?? throw new global::System.NullReferenceException("The feed property 'PagedRelationships' is null. Public feeds fields must be initialized in the constructor."))
			);
			// CanExecute accepts only a boxed int, so a long 5 or the string "5" leaves the
			// command disabled; a binding must pass an int. Execute unboxes the parameter and
			// awaits model.DeleteAsync with the command's cancellation token. Failures go to
			// Command.DefaultErrorHandler instead of surfacing at the caller.
			DeleteAsync = new AsyncCommand(
				nameof(RelationshipViewModel.DeleteAsync),
				new[]
				{
					new CommandConfig
					{
						CanExecute = static reactive_commandParameter => reactive_commandParameter is int,
						Execute = async (reactive_commandParameter, ct) => await model.DeleteAsync((int)reactive_commandParameter, ct),
					},
				},
				Command.DefaultErrorHandler,
				ctx
			);
			// Forwarding is hooked up only if the model implements INotifyPropertyChanged;
			// otherwise the model's own changes are not relayed.
			if (model is INotifyPropertyChanged reactive_model_notify)
			{
				reactive_model_notify.PropertyChanged += __Reactive_OnModelPropertyChanged;
			}
		}
		/// <summary>
		/// Returns the recorded constructor arguments, or the base result when none were recorded.
		/// </summary>
		protected override (global::System.Type Type, string Name, object Value)[] __Reactive_GetModelArguments()
			=> __reactiveModelArgs ?? base.__Reactive_GetModelArguments();
		/// <summary>
		/// The steps run in a fixed order. First the old model is detached: its back-reference is
		/// cleared and its event is unhooked, so it stops raising changes into this object. Then
		/// the new model is linked and registered for disposal, the wrappers are rebuilt, the patch
		/// step gets both models, and only then is the new model's event hooked and a full refresh
		/// raised.
		/// </summary>
		protected sealed override void __Reactive_UpdateModel(object updatedModel)
		{
			var oldModel = __reactiveModel;
			__reactiveModel = updatedModel;
			// The null check skips the detach step when no previous model was stored.
			if (oldModel is not null)
			{
				((dynamic)oldModel).__reactiveBindableViewModel = null;
				if (oldModel is INotifyPropertyChanged model_notify0)
				{
					model_notify0.PropertyChanged -= __Reactive_OnModelPropertyChanged;
				}
			}
			((dynamic)updatedModel).__reactiveBindableViewModel = this;
			// Ties the new model's lifetime to this view model, as the constructor does for the
			// first model.
			RegisterDisposable(updatedModel);
			// Rebuilds the wrappers against the new model's own SourceContext before the patch
			// step runs, so that step sees the new wrappers.
			__Reactive_BindableInitializeForUpdatedModel(updatedModel, SourceContext.GetOrCreate(updatedModel));
			__Reactive_TryPatchBindableProperties(oldModel, updatedModel);
			if (updatedModel is INotifyPropertyChanged model_notify1)
			{
				model_notify1.PropertyChanged += __Reactive_OnModelPropertyChanged;
			}
			// An empty property name tells INotifyPropertyChanged listeners that every property
			// may have changed, so bindings re-read CurrentEntity, GeneralInfo, DeleteAsync and
			// the rest.
			RaisePropertyChanged(string.Empty);
		}
		/// <summary>
		/// Each member is rebuilt in its own try block. If one fails, for example because the new
		/// model lacks the member or holds a null feed, that failure only logs a warning and leaves
		/// the previous wrapper in place, while the remaining members are still rebuilt. Because
		/// model is dynamic, member lookup happens at run time, and the explicit IFeed casts pick
		/// the typed Property overload.
		/// </summary>
		protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, SourceContext ctx)
		{
			var model = (dynamic)updatedModel;
			try
			{
				// Checking IsEnabled first skips building the log call when trace logging is off.
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'CurrentEntity' from the updated model.");
				}
				CurrentEntity = new global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel(
					Property<global::Galtaro.Data.Dto.Entities.CurrentEntityDto>(nameof(RelationshipViewModel.CurrentEntity), (global::Uno.Extensions.Reactive.IFeed<global::Galtaro.Data.Dto.Entities.CurrentEntityDto>)model.CurrentEntity ?? throw new global::System.NullReferenceException("The feed field 'CurrentEntity' is null. Public feeds fields must be initialized in the constructor."))
				);
			}
			catch (global::System.Exception)
			{
				// The exception is swallowed at this point; the warning is the only trace that
				// CurrentEntity was not rebuilt.
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'CurrentEntity' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'GeneralInfo' from the updated model.");
				}
				this.GeneralInfo = new global::Galtaro.Data.Dto.Entities.BindableEntityGeneralInfoDtoViewModel(
					Property<global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto>(nameof(RelationshipViewModel.GeneralInfo), (global::Uno.Extensions.Reactive.IFeed<global::Galtaro.Data.Dto.Entities.EntityGeneralInfoDto>)model.GeneralInfo ?? throw new global::System.NullReferenceException("The feed field 'GeneralInfo' is null. Public feeds fields must be initialized in the constructor."))
				);
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'GeneralInfo' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'CurrentPage' from the updated model.");
				}
				_currentPage = new Bindable<uint>(
					Property<uint>(nameof(RelationshipViewModel.CurrentPage), (global::Uno.Extensions.Reactive.IFeed<uint>)model.CurrentPage ?? throw new global::System.NullReferenceException("The feed property 'CurrentPage' is null. Public feeds fields must be initialized in the constructor."))
				);
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'CurrentPage' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'PageSize' from the updated model.");
				}
				_pageSize = new Bindable<uint>(
					Property<uint>(nameof(RelationshipViewModel.PageSize), (global::Uno.Extensions.Reactive.IFeed<uint>)model.PageSize ?? throw new global::System.NullReferenceException("The feed property 'PageSize' is null. Public feeds fields must be initialized in the constructor."))
				);
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'PageSize' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'TotalCount' from the updated model.");
				}
				_totalCount = new Bindable<uint>(
					Property<uint>(nameof(RelationshipViewModel.TotalCount), (global::Uno.Extensions.Reactive.IFeed<uint>)model.TotalCount ?? throw new global::System.NullReferenceException("The feed property 'TotalCount' is null. Public feeds fields must be initialized in the constructor."))
				);
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'TotalCount' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'PagedRelationships' from the updated model.");
				}
				_pagedRelationships = new Bindable<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityRelationshipDto>>(
					Property<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityRelationshipDto>>(nameof(RelationshipViewModel.PagedRelationships), (global::Uno.Extensions.Reactive.IFeed<global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityRelationshipDto>>)model.PagedRelationships ?? throw new global::System.NullReferenceException("The feed property 'PagedRelationships' is null. Public feeds fields must be initialized in the constructor."))
				);
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'PagedRelationships' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'DeleteAsync' from the updated model.");
				}
				// Rebuilds the command so its Execute captures the new dynamic model and the new
				// ctx. DeleteAsync is then resolved on that model at run time, and the int-only
				// CanExecute rule is unchanged.
				DeleteAsync = new AsyncCommand(
					nameof(RelationshipViewModel.DeleteAsync),
					new[]
					{
						new CommandConfig
						{
							CanExecute = static reactive_commandParameter => reactive_commandParameter is int,
							Execute = async (reactive_commandParameter, ct) => await model.DeleteAsync((int)reactive_commandParameter, ct),
						},
					},
					Command.DefaultErrorHandler,
					ctx
				);
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'DeleteAsync' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'AddAsync' from the updated model.");
				}
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'AddAsync' from the updated model, this member is unlikely to work properly.");
				}
			}
			try
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Trace))
				{
					Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), Microsoft.Extensions.Logging.LogLevel.Trace, "(RE)initializing 'EditAsync' from the updated model.");
				}
			}
			catch (global::System.Exception)
			{
				if (__Reactive_Log().IsEnabled(Microsoft.Extensions.Logging.LogLevel.Warning))
				{
					Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), Microsoft.Extensions.Logging.LogLevel.Warning, "Failed to initialize 'EditAsync' from the updated model, this member is unlikely to work properly.");
				}
			}
		}
		/// <summary>
		/// Relays the model's property name unchanged. The handler is subscribed in the constructor
		/// and after each update, and removed from the old model.
		/// </summary>
		void __Reactive_OnModelPropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
			=> RaisePropertyChanged(args.PropertyName);
		/// <summary>
		/// Throws InvalidCastException if __reactiveModel holds anything other than a
		/// RelationshipModel.
		/// </summary>
		public RelationshipModel Model => (RelationshipModel)__reactiveModel;
		/// <summary>
		/// Reads and writes go through _currentPage, so after a model update they reach the rebuilt
		/// wrapper rather than the old one.
		/// </summary>
		public uint CurrentPage
		{
			get => _currentPage.GetValue();
			set => _currentPage.SetValue(value);
		}
		public uint PageSize
		{
			get => _pageSize.GetValue();
			set => _pageSize.SetValue(value);
		}
		/// <summary>
		/// Exposed with a setter like the other paging values; writes go to the _totalCount
		/// wrapper.
		/// </summary>
		public uint TotalCount
		{
			get => _totalCount.GetValue();
			set => _totalCount.SetValue(value);
		}
		public global::System.Collections.Generic.IReadOnlyList<global::Galtaro.Data.Dto.Entities.EntityRelationshipDto> PagedRelationships
		{
			get => _pagedRelationships.GetValue();
			set => _pagedRelationships.SetValue(value);
		}
		/// <summary>
		/// Replaced during a model update, so a view must re-read the property after the full
		/// refresh to get the rebuilt command.
		/// </summary>
		public IAsyncCommand DeleteAsync { get; private set; }
		/// <summary>
		/// Calls Model at the moment of the call, so it always targets the current model. There is
		/// no command wrapper here, so exceptions reach the awaiting caller rather than
		/// DefaultErrorHandler.
		/// </summary>
		public ValueTask AddAsync(int relationshipTypeId, int counterpartEntityId, string counterpartName, string displayRoleName, bool currentIsParent, CancellationToken ct = default)
			=> Model.AddAsync(relationshipTypeId, counterpartEntityId, counterpartName, displayRoleName, currentIsParent, ct);
		/// <summary>
		/// Passes every argument through unchanged to the current model's EditAsync. As with
		/// AddAsync, failures surface to the caller.
		/// </summary>
		public ValueTask EditAsync(int relationshipId, int relationshipTypeId, int counterpartEntityId, string counterpartName, string displayRoleName, bool currentIsParent, CancellationToken ct = default)
			=> Model.EditAsync(relationshipId, relationshipTypeId, counterpartEntityId, counterpartName, displayRoleName, currentIsParent, ct);
	}
}
