/*
 * Wraps a TenantAdminUsersModel in a bindable view model, so a tenant-administration users screen
 * can bind to its state, its lists and its actions. The constructor creates or receives the model
 * and shares one SourceContext between the two. It turns the model's ReloadToken and IsBusy feeds
 * into two-way properties and its four list feeds into bindable lists. It turns seven model
 * methods into IAsyncCommand objects, and six of them check the parameter type in CanExecute. The
 * remaining members forward to Model on every call. When __Reactive_UpdateModel swaps in a new
 * model instance, the commands are rebuilt against that instance, existing state and lists are
 * kept, and PropertyChanged forwarding moves from the old instance to the new one.
 */
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Uno;
using Uno.Disposables;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Commands;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Bindings.Collections;
using Uno.Extensions.Reactive.Core;
using Uno.Extensions.Reactive.Sources;
using Uno.Extensions.Reactive.Config;
using Microsoft.Extensions.Logging;
using Galtaro.Api.Client.Infrastructure;

namespace TenantAdmin.Presentation.Users;

/// <summary>
/// Everything the view sees falls into one of four groups: state held in Bindable wrappers, lists
/// built from the model's list feeds, commands, or members that read through Model each time they
/// are used.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(TenantAdminUsersModel))]
public class TenantAdminUsersViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	/// <summary>
	/// Holds the current model typed as object, so that __Reactive_UpdateModel can store whatever
	/// instance it receives. Model casts this field back on every access, so each forwarding member
	/// follows a swap without needing to be rebuilt.
	/// </summary>
	[EditorBrowsable(EditorBrowsableState.Never)]
	protected object __reactiveModel;
	/// <summary>
	/// Holds the constructor arguments as type, name and value triples. It stays null unless hot
	/// reload for bindable view models is enabled. When it is null, __Reactive_GetModelArguments
	/// falls back to the base result.
	/// </summary>
	private global::System.ValueTuple<global::System.Type, string, object>[]? __reactiveModelArgs;

	/// <summary>
	/// Two-way wrapper over the model's ReloadToken feed, and the ReloadToken property reads and
	/// writes through it. It is built in the constructor. On a model swap it is rebuilt only if it
	/// is still null.
	/// </summary>
	private Bindable<int> _reloadToken { get; set; }
	/// <summary>
	/// Two-way wrapper over the model's IsBusy feed, handled the same way as _reloadToken.
	/// </summary>
	private Bindable<bool> _isBusy { get; set; }

		/// <summary>
		/// Builds the model from the client, the current-entity service and the logger, then hands
		/// it to the protected constructor through this(...). That constructor therefore runs to
		/// completion before the hot-reload flag below is tested.
		/// </summary>
		public TenantAdminUsersViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client, global::Galtaro.Shell.Services.ICurrentEntityService currentEntity, global::Microsoft.Extensions.Logging.ILogger<TenantAdminUsersModel> logger)
			: this(
				new TenantAdminUsersModel(client, currentEntity, logger)
			)
		{
			// This flag alone decides whether the constructor arguments are kept. Without it,
			// __reactiveModelArgs stays null.
			if (FeedConfiguration.EffectiveHotReload.HasFlag(HotReloadSupport.BindableViewModels))
			{
				// Each entry pairs a parameter's declared type with its name and the instance that
				// was actually passed in, in declaration order.
				__reactiveModelArgs = [
					(typeof (global::Galtaro.Api.Client.Infrastructure.IGaltaroClient), "client", client), 
					(typeof (global::Galtaro.Shell.Services.ICurrentEntityService), "currentEntity", currentEntity), 
					(typeof (global::Microsoft.Extensions.Logging.ILogger<TenantAdminUsersModel>), "logger", logger)
				];
			}
		}
		/// <summary>
		/// Runs the wiring in a fixed order: context, ownership, back reference, state wrappers,
		/// commands, lists, and finally the PropertyChanged subscription. Subscribing last means
		/// forwarded notifications only start once every member is set.
		/// </summary>
		protected TenantAdminUsersViewModel(TenantAdminUsersModel model) 
		{
			// Gets the model's SourceContext, creating it if needed, and attaches the same context
			// to this view model. Every command and list state below is created with ctx, so they
			// all share that one context.
			var ctx = SourceContext.GetOrCreate(model);
			SourceContext.Set(this, ctx);

			// Registers the model among this view model's disposables, so the model's lifetime
			// follows the view model's.
			RegisterDisposable(model);

			__reactiveModel = model;
			// Gives the model a back reference to this view model. __Reactive_UpdateModel clears
			// it on the old model and sets it on the new one.
			model.__reactiveBindableViewModel = this;
			// The null check keeps a wrapper that already exists and builds one only when none is
			// present.
			if (this._reloadToken is null)
			{
				// Property<int> binds the name ReloadToken to the model's feed. If the feed is
				// null, this throws and construction stops. The update path instead catches the
				// same failure and only logs a warning.
				this._reloadToken = new Bindable<int>(this.Property<int>("ReloadToken", model.ReloadToken ?? throw new NullReferenceException("The feed property 'ReloadToken' is null. Public feeds fields must be initialized in the constructor.")));
			}
			if (this._isBusy is null)
			{
				// Same rule as ReloadToken, applied to the IsBusy feed.
				this._isBusy = new Bindable<bool>(this.Property<bool>("IsBusy", model.IsBusy ?? throw new NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
			}
			// Each command is named after the model method it calls, and each gets
			// DefaultErrorHandler and the shared ctx.
			SendPasswordLink = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("SendPasswordLink", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig(){
					// Accepts only a boxed int. For example, 42 passes, while null, "42" or 42L
					// return false. Any parameter that passes this check therefore satisfies the
					// (int) cast in Execute.
					CanExecute = static reactive_commandParameter =>
					{
						if (reactive_commandParameter is not int)
						{
							return false;
						}
						return true;
					},
					Execute = async (reactive_commandParameter, reactive_ct) =>
					{
	
						var param = (int) reactive_commandParameter;
						// The command's cancellation token is not handed on, because
						// SendPasswordLink takes only the id.
						await model.SendPasswordLink(param);
					}
				}
			},
			Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
			GetTenantAccess = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("GetTenantAccess", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig(){
					// Only a non-null string passes. Null and any other type, such as a boxed int,
					// return false.
					CanExecute = static reactive_commandParameter =>
					{
						if (reactive_commandParameter is not string)
						{
							return false;
						}
						if ((string)reactive_commandParameter is null)
						{
							return false;
						}
						return true;
					},
					Execute = async (reactive_commandParameter, reactive_ct) =>
					{
	
						var param = (string) reactive_commandParameter;
						// The string reaches GetTenantAccess unchanged. An empty string is a
						// non-null string, so it also passes CanExecute.
						await model.GetTenantAccess(param);
					}
				}
			},
			Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
		// Each list is created only if it is still null. It is built from the model's list feed
		// through ctx.GetOrCreateListState, so its state lives in the context shared with the
		// model.
		if (this.Users == null)
		{
			// The name passed here matches the property name. If the model's Users feed is null,
			// the throw aborts construction.
			this.Users = BindableHelper.CreateBindableList(
				"Users",
				ctx.GetOrCreateListState(model.Users ?? throw new NullReferenceException("The list feed property 'Users' is null. Public feeds properties must be initialized in the constructor.")));
		}
		if (this.AllRoles == null)
		{
			this.AllRoles = BindableHelper.CreateBindableList(
				"AllRoles",
				ctx.GetOrCreateListState(model.AllRoles ?? throw new NullReferenceException("The list feed property 'AllRoles' is null. Public feeds properties must be initialized in the constructor.")));
		}
		if (this.AllPermissions == null)
		{
			this.AllPermissions = BindableHelper.CreateBindableList(
				"AllPermissions",
				ctx.GetOrCreateListState(model.AllPermissions ?? throw new NullReferenceException("The list feed property 'AllPermissions' is null. Public feeds properties must be initialized in the constructor.")));
		}
		if (this.MonitorableChannels == null)
		{
			this.MonitorableChannels = BindableHelper.CreateBindableList(
				"MonitorableChannels",
				ctx.GetOrCreateListState(model.MonitorableChannels ?? throw new NullReferenceException("The list feed property 'MonitorableChannels' is null. Public feeds properties must be initialized in the constructor.")));
		}
		// Refresh has no CanExecute, so any parameter, null included, is accepted and then
		// ignored. Only the cancellation token reaches the model.
		Refresh = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("Refresh", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig(){
					Execute = async (reactive_commandParameter, reactive_ct) =>
					{
	
						await model.Refresh(reactive_ct);
					}
				}
			},
			Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
		// Uses the same int-only rule as SendPasswordLink. For example, an id supplied as the
		// string "7" makes CanExecute return false.
		GetDetail = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("GetDetail", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig(){
					CanExecute = static reactive_commandParameter =>
					{
						if (reactive_commandParameter is not int)
						{
							return false;
						}
						return true;
					},
					Execute = async (reactive_commandParameter, reactive_ct) =>
					{
	
						var param = (int) reactive_commandParameter;
						await model.GetDetail(param);
					}
				}
			},
			Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
		// Uses the same int-only rule; the id is passed to GetRoleDetail without the token.
		GetRoleDetail = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("GetRoleDetail", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig(){
					CanExecute = static reactive_commandParameter =>
					{
						if (reactive_commandParameter is not int)
						{
							return false;
						}
						return true;
					},
					Execute = async (reactive_commandParameter, reactive_ct) =>
					{
	
						var param = (int) reactive_commandParameter;
						await model.GetRoleDetail(param);
					}
				}
			},
			Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
		UpdateUser = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("UpdateUser", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig(){
					// Accepts a non-null UserDto. Because is checks also match derived types, an
					// instance of a subclass of UserDto passes too.
					CanExecute = static reactive_commandParameter =>
					{
						if (reactive_commandParameter is not global::Galtaro.Data.Dto.Security.UserDto)
						{
							return false;
						}
						if ((global::Galtaro.Data.Dto.Security.UserDto)reactive_commandParameter is null)
						{
							return false;
						}
						return true;
					},
					Execute = async (reactive_commandParameter, reactive_ct) =>
					{
	
						var param = (global::Galtaro.Data.Dto.Security.UserDto) reactive_commandParameter;
						// The token is forwarded, so cancelling the command can reach UpdateUser.
						var reactive_param1 = reactive_ct;
						await model.UpdateUser(param, reactive_param1);
					}
				}
			},
			Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
		// Takes an int id plus the cancellation token, and passes both to Delete.
		Delete = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("Delete", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig(){
					CanExecute = static reactive_commandParameter =>
					{
						if (reactive_commandParameter is not int)
						{
							return false;
						}
						return true;
					},
					Execute = async (reactive_commandParameter, reactive_ct) =>
					{
	
						var param = (int) reactive_commandParameter;
						var reactive_param1 = reactive_ct;
						await model.Delete(param, reactive_param1);
					}
				}
			},
			Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
		// Only models that implement INotifyPropertyChanged are hooked up. A change the model
		// raises for a name such as CanImpersonate is raised here again under the same name, which
		// refreshes the view model property that reads straight from Model.
		if (model is INotifyPropertyChanged notifier)
		{
			notifier.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}
	}

	///<inheritdoc/>
	protected override global::System.ValueTuple<global::System.Type, string, object>[]? __Reactive_GetModelArguments()
		=> __reactiveModelArgs ?? base.__Reactive_GetModelArguments();

	///<inheritdoc/>
	protected sealed override void __Reactive_UpdateModel(object updatedModel)
	{
		// The field is switched first, so any read of Model from this point on returns
		// updatedModel.
		var previousReactiveModel = __reactiveModel;
		__reactiveModel = updatedModel;

		if (previousReactiveModel is not null)
		{
			((dynamic)previousReactiveModel).__reactiveBindableViewModel = null;
			// Unsubscribing from the old model stops its events from being forwarded once it has
			// been replaced. Without this, both models would raise notifications on this view
			// model.
			if (previousReactiveModel is INotifyPropertyChanged notifier)
			{
				notifier.PropertyChanged -= __Reactive_OnModelPropertyChanged;
			}
		}

		((dynamic)updatedModel).__reactiveBindableViewModel = this;

		// This will dispose the model (if defined so)
		RegisterDisposable((global::System.IAsyncDisposable)updatedModel);
		// Rebuilds members against the new model using that model's own SourceContext, obtained or
		// created for updatedModel, rather than the old model's context.
		__Reactive_BindableInitializeForUpdatedModel(updatedModel, SourceContext.GetOrCreate(updatedModel));

		// Runs after re-initialization and receives both the old model and the new one.
		__Reactive_TryPatchBindableProperties(previousReactiveModel, updatedModel);

		if (updatedModel is INotifyPropertyChanged newNotifier)
		{
			// Subscribes only after the new members exist. This matches the constructor, where
			// subscribing is also the last step.
			newNotifier.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}

		// Trigger re-discovery of all properties of the view model !
		// If model was previously null, this enable support of property initialized once the model if up and running
		RaisePropertyChanged(""); 
	}

	///<inheritdoc/>
	protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, SourceContext ctx)
	{
		// Each member is handled in its own try. If one fails, for example because a property is
		// missing from updatedModel or has an unexpected feed type, a warning is logged and the
		// remaining members are still initialized.
		try
		{
			// The IsEnabled check skips the log call entirely when trace logging is off.
			if(__Reactive_Log().IsEnabled(LogLevel.Trace)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Trace, "(RE)initializing 'ReloadToken' from the updated model.", global::System.Array.Empty<object>()); }
			// An existing wrapper is kept rather than rebound to the new model's feed. Only a null
			// wrapper is rebuilt here.
			if (this._reloadToken is null)
			{
				// updatedModel is known only as object, so the feed is fetched by reflection,
				// using a case-insensitive lookup over public and non-public instance properties.
				// If GetProperty finds nothing, ?. yields null and the throw runs; if the value is
				// not an IFeed<int>, the cast throws. Either way, control goes to the catch below.
				_reloadToken = new Bindable<int>(this.Property<int>("ReloadToken", ((global::Uno.Extensions.Reactive.IFeed<int>) updatedModel.GetType().GetProperty("ReloadToken", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.IgnoreCase)?.GetValue(updatedModel) ?? throw new NullReferenceException("The feed property 'ReloadToken' is null. Public feeds fields must be initialized in the constructor."))));
			}
		}
		catch (Exception ex)
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Warning)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Warning, "Failed to initialize 'ReloadToken' from the updated model, this member is unlikely to work properly.", global::System.Array.Empty<object>()); }
		}
		try
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Trace)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Trace, "(RE)initializing 'IsBusy' from the updated model.", global::System.Array.Empty<object>()); }
			// Follows the same keep-or-rebuild rule and reflection lookup as ReloadToken, cast to
			// IFeed<bool>.
			if (this._isBusy is null)
			{
				_isBusy = new Bindable<bool>(this.Property<bool>("IsBusy", ((global::Uno.Extensions.Reactive.IFeed<bool>) updatedModel.GetType().GetProperty("IsBusy", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.IgnoreCase)?.GetValue(updatedModel) ?? throw new NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor."))));
			}
		}
		catch (Exception ex)
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Warning)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Warning, "Failed to initialize 'IsBusy' from the updated model, this member is unlikely to work properly.", global::System.Array.Empty<object>()); }
		}
		try
		{
			// Only the trace entry is written for CanImpersonate. It reads through Model, which
			// already returns updatedModel, so there is nothing to rebuild.
			if(__Reactive_Log().IsEnabled(LogLevel.Trace)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Trace, "(RE)initializing 'CanImpersonate' from the updated model.", global::System.Array.Empty<object>()); }
		}
		catch (Exception ex)
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Warning)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Warning, "Failed to initialize 'CanImpersonate' from the updated model, this member is unlikely to work properly.", global::System.Array.Empty<object>()); }
		}
		try
		{
			// CanManageTenantAccess reads through Model as well, so only the trace entry is
			// written.
			if(__Reactive_Log().IsEnabled(LogLevel.Trace)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Trace, "(RE)initializing 'CanManageTenantAccess' from the updated model.", global::System.Array.Empty<object>()); }
		}
		catch (Exception ex)
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Warning)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Warning, "Failed to initialize 'CanManageTenantAccess' from the updated model, this member is unlikely to work properly.", global::System.Array.Empty<object>()); }
		}
		try
		{
			// CanSendPasswordLink reads through Model as well, so only the trace entry is written.
			if(__Reactive_Log().IsEnabled(LogLevel.Trace)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Trace, "(RE)initializing 'CanSendPasswordLink' from the updated model.", global::System.Array.Empty<object>()); }
		}
		catch (Exception ex)
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Warning)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Warning, "Failed to initialize 'CanSendPasswordLink' from the updated model, this member is unlikely to work properly.", global::System.Array.Empty<object>()); }
		}
		try
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Trace)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Trace, "(RE)initializing 'SendPasswordLink' from the updated model.", global::System.Array.Empty<object>()); }
			// Unlike state wrappers and lists, commands are replaced on every call. After a swap,
			// each new command targets updatedModel.
			SendPasswordLink = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("SendPasswordLink", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig(){
					CanExecute = static reactive_commandParameter =>
					{
						if (reactive_commandParameter is not int)
						{
							return false;
						}
						return true;
					},
					Execute = async (reactive_commandParameter, reactive_ct) =>
					{
	
						var param = (int) reactive_commandParameter;
						// The closure captures updatedModel, and dynamic resolves SendPasswordLink
						// by name only when the command runs. A missing or mismatched method
						// therefore fails at execution time, outside this try, not while the
						// command is being built.
						var reactive_param1 = updatedModel;
						await ((dynamic)reactive_param1).SendPasswordLink(param);
					}
				}
			},
			Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
		}
		catch (Exception ex)
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Warning)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Warning, "Failed to initialize 'SendPasswordLink' from the updated model, this member is unlikely to work properly.", global::System.Array.Empty<object>()); }
		}
		try
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Trace)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Trace, "(RE)initializing 'GetTenantAccess' from the updated model.", global::System.Array.Empty<object>()); }
			GetTenantAccess = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("GetTenantAccess", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig(){
					CanExecute = static reactive_commandParameter =>
					{
						if (reactive_commandParameter is not string)
						{
							return false;
						}
						if ((string)reactive_commandParameter is null)
						{
							return false;
						}
						return true;
					},
					Execute = async (reactive_commandParameter, reactive_ct) =>
					{
	
						var param = (string) reactive_commandParameter;
						var reactive_param1 = updatedModel;
						// The method is resolved by name through dynamic, as for SendPasswordLink,
						// and the string reaches GetTenantAccess unchanged.
						await ((dynamic)reactive_param1).GetTenantAccess(param);
					}
				}
			},
			Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
		}
		catch (Exception ex)
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Warning)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Warning, "Failed to initialize 'GetTenantAccess' from the updated model, this member is unlikely to work properly.", global::System.Array.Empty<object>()); }
		}
		try
		{
			// AddTenantAccess forwards through Model, so only the trace entry is written. The same
			// holds for RemoveTenantAccess, SaveMonitoredChannels, SaveRoles, SetActive,
			// AssignToEntity and UploadAvatarAsync below.
			if(__Reactive_Log().IsEnabled(LogLevel.Trace)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Trace, "(RE)initializing 'AddTenantAccess' from the updated model.", global::System.Array.Empty<object>()); }
		}
		catch (Exception ex)
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Warning)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Warning, "Failed to initialize 'AddTenantAccess' from the updated model, this member is unlikely to work properly.", global::System.Array.Empty<object>()); }
		}
		try
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Trace)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Trace, "(RE)initializing 'RemoveTenantAccess' from the updated model.", global::System.Array.Empty<object>()); }
		}
		catch (Exception ex)
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Warning)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Warning, "Failed to initialize 'RemoveTenantAccess' from the updated model, this member is unlikely to work properly.", global::System.Array.Empty<object>()); }
		}
		try
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Trace)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Trace, "(RE)initializing 'Users' from the updated model.", global::System.Array.Empty<object>()); }
			// An existing list is kept. A null list is rebuilt from the new model's feed,
			// registered in the new ctx.
			if (this.Users is null)
			{
				// Uses the same reflection lookup as ReloadToken, with the result cast to
				// IListFeed of UserSummaryDto. A missing property or a feed of a different element
				// type ends in the catch.
				this.Users = BindableHelper.CreateBindableList(
					"Users",
					ctx.GetOrCreateListState(((global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.Security.UserSummaryDto>) updatedModel.GetType().GetProperty("Users", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.IgnoreCase)?.GetValue(updatedModel) ?? throw new NullReferenceException("The list feed property 'Users' is null. Public feeds properties must be initialized in the constructor."))));
			}
		}
		catch (Exception ex)
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Warning)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Warning, "Failed to initialize 'Users' from the updated model, this member is unlikely to work properly.", global::System.Array.Empty<object>()); }
		}
		try
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Trace)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Trace, "(RE)initializing 'AllRoles' from the updated model.", global::System.Array.Empty<object>()); }
			// Follows the same keep-or-rebuild rule as Users, with the lookup cast to IListFeed of
			// RoleSummaryDto.
			if (this.AllRoles is null)
			{
				this.AllRoles = BindableHelper.CreateBindableList(
					"AllRoles",
					ctx.GetOrCreateListState(((global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.Security.RoleSummaryDto>) updatedModel.GetType().GetProperty("AllRoles", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.IgnoreCase)?.GetValue(updatedModel) ?? throw new NullReferenceException("The list feed property 'AllRoles' is null. Public feeds properties must be initialized in the constructor."))));
			}
		}
		catch (Exception ex)
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Warning)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Warning, "Failed to initialize 'AllRoles' from the updated model, this member is unlikely to work properly.", global::System.Array.Empty<object>()); }
		}
		try
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Trace)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Trace, "(RE)initializing 'AllPermissions' from the updated model.", global::System.Array.Empty<object>()); }
			// Follows the same keep-or-rebuild rule, with the lookup cast to IListFeed of
			// PermissionDto.
			if (this.AllPermissions is null)
			{
				this.AllPermissions = BindableHelper.CreateBindableList(
					"AllPermissions",
					ctx.GetOrCreateListState(((global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.Security.PermissionDto>) updatedModel.GetType().GetProperty("AllPermissions", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.IgnoreCase)?.GetValue(updatedModel) ?? throw new NullReferenceException("The list feed property 'AllPermissions' is null. Public feeds properties must be initialized in the constructor."))));
			}
		}
		catch (Exception ex)
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Warning)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Warning, "Failed to initialize 'AllPermissions' from the updated model, this member is unlikely to work properly.", global::System.Array.Empty<object>()); }
		}
		try
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Trace)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Trace, "(RE)initializing 'MonitorableChannels' from the updated model.", global::System.Array.Empty<object>()); }
			// Follows the same keep-or-rebuild rule, with the lookup cast to IListFeed of
			// ChannelDto.
			if (this.MonitorableChannels is null)
			{
				this.MonitorableChannels = BindableHelper.CreateBindableList(
					"MonitorableChannels",
					ctx.GetOrCreateListState(((global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.Messaging.ChannelDto>) updatedModel.GetType().GetProperty("MonitorableChannels", global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.IgnoreCase)?.GetValue(updatedModel) ?? throw new NullReferenceException("The list feed property 'MonitorableChannels' is null. Public feeds properties must be initialized in the constructor."))));
			}
		}
		catch (Exception ex)
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Warning)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Warning, "Failed to initialize 'MonitorableChannels' from the updated model, this member is unlikely to work properly.", global::System.Array.Empty<object>()); }
		}
		try
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Trace)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Trace, "(RE)initializing 'SaveMonitoredChannels' from the updated model.", global::System.Array.Empty<object>()); }
		}
		catch (Exception ex)
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Warning)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Warning, "Failed to initialize 'SaveMonitoredChannels' from the updated model, this member is unlikely to work properly.", global::System.Array.Empty<object>()); }
		}
		try
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Trace)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Trace, "(RE)initializing 'Refresh' from the updated model.", global::System.Array.Empty<object>()); }
			// Refresh still has no CanExecute and still ignores its parameter. Only the token
			// reaches updatedModel.
			Refresh = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("Refresh", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig(){
					Execute = async (reactive_commandParameter, reactive_ct) =>
					{
	
						var reactive_param1 = updatedModel;
						await ((dynamic)reactive_param1).Refresh(reactive_ct);
					}
				}
			},
			Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
		}
		catch (Exception ex)
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Warning)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Warning, "Failed to initialize 'Refresh' from the updated model, this member is unlikely to work properly.", global::System.Array.Empty<object>()); }
		}
		try
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Trace)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Trace, "(RE)initializing 'GetDetail' from the updated model.", global::System.Array.Empty<object>()); }
			GetDetail = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("GetDetail", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig(){
					CanExecute = static reactive_commandParameter =>
					{
						if (reactive_commandParameter is not int)
						{
							return false;
						}
						return true;
					},
					Execute = async (reactive_commandParameter, reactive_ct) =>
					{
	
						var param = (int) reactive_commandParameter;
						var reactive_param1 = updatedModel;
						// The int id goes to GetDetail on updatedModel through dynamic dispatch;
						// the token is not passed.
						await ((dynamic)reactive_param1).GetDetail(param);
					}
				}
			},
			Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
		}
		catch (Exception ex)
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Warning)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Warning, "Failed to initialize 'GetDetail' from the updated model, this member is unlikely to work properly.", global::System.Array.Empty<object>()); }
		}
		try
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Trace)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Trace, "(RE)initializing 'GetRoleDetail' from the updated model.", global::System.Array.Empty<object>()); }
			GetRoleDetail = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("GetRoleDetail", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig(){
					CanExecute = static reactive_commandParameter =>
					{
						if (reactive_commandParameter is not int)
						{
							return false;
						}
						return true;
					},
					Execute = async (reactive_commandParameter, reactive_ct) =>
					{
	
						var param = (int) reactive_commandParameter;
						var reactive_param1 = updatedModel;
						// The int id goes to GetRoleDetail on updatedModel through dynamic
						// dispatch; the token is not passed.
						await ((dynamic)reactive_param1).GetRoleDetail(param);
					}
				}
			},
			Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
		}
		catch (Exception ex)
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Warning)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Warning, "Failed to initialize 'GetRoleDetail' from the updated model, this member is unlikely to work properly.", global::System.Array.Empty<object>()); }
		}
		try
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Trace)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Trace, "(RE)initializing 'SaveRoles' from the updated model.", global::System.Array.Empty<object>()); }
		}
		catch (Exception ex)
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Warning)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Warning, "Failed to initialize 'SaveRoles' from the updated model, this member is unlikely to work properly.", global::System.Array.Empty<object>()); }
		}
		try
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Trace)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Trace, "(RE)initializing 'SetActive' from the updated model.", global::System.Array.Empty<object>()); }
		}
		catch (Exception ex)
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Warning)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Warning, "Failed to initialize 'SetActive' from the updated model, this member is unlikely to work properly.", global::System.Array.Empty<object>()); }
		}
		try
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Trace)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Trace, "(RE)initializing 'AssignToEntity' from the updated model.", global::System.Array.Empty<object>()); }
		}
		catch (Exception ex)
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Warning)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Warning, "Failed to initialize 'AssignToEntity' from the updated model, this member is unlikely to work properly.", global::System.Array.Empty<object>()); }
		}
		try
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Trace)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Trace, "(RE)initializing 'UpdateUser' from the updated model.", global::System.Array.Empty<object>()); }
			UpdateUser = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("UpdateUser", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig(){
					CanExecute = static reactive_commandParameter =>
					{
						if (reactive_commandParameter is not global::Galtaro.Data.Dto.Security.UserDto)
						{
							return false;
						}
						if ((global::Galtaro.Data.Dto.Security.UserDto)reactive_commandParameter is null)
						{
							return false;
						}
						return true;
					},
					Execute = async (reactive_commandParameter, reactive_ct) =>
					{
	
						var param = (global::Galtaro.Data.Dto.Security.UserDto) reactive_commandParameter;
						var reactive_param1 = updatedModel;
						var reactive_param2 = reactive_ct;
						// Both the UserDto and the token reach the model. Because the call is
						// dynamic, overload resolution uses the runtime type of param.
						await ((dynamic)reactive_param1).UpdateUser(param, reactive_param2);
					}
				}
			},
			Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
		}
		catch (Exception ex)
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Warning)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Warning, "Failed to initialize 'UpdateUser' from the updated model, this member is unlikely to work properly.", global::System.Array.Empty<object>()); }
		}
		try
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Trace)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Trace, "(RE)initializing 'Delete' from the updated model.", global::System.Array.Empty<object>()); }
			Delete = new global::Uno.Extensions.Reactive.Commands.AsyncCommand("Delete", new global::Uno.Extensions.Reactive.Commands.CommandConfig[]{
				new global::Uno.Extensions.Reactive.Commands.CommandConfig(){
					CanExecute = static reactive_commandParameter =>
					{
						if (reactive_commandParameter is not int)
						{
							return false;
						}
						return true;
					},
					Execute = async (reactive_commandParameter, reactive_ct) =>
					{
	
						var param = (int) reactive_commandParameter;
						var reactive_param1 = updatedModel;
						var reactive_param2 = reactive_ct;
						// The id and the token both reach updatedModel's Delete.
						await ((dynamic)reactive_param1).Delete(param, reactive_param2);
					}
				}
			},
			Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
		}
		catch (Exception ex)
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Warning)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Warning, "Failed to initialize 'Delete' from the updated model, this member is unlikely to work properly.", global::System.Array.Empty<object>()); }
		}
		try
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Trace)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Trace, "(RE)initializing 'UploadAvatarAsync' from the updated model.", global::System.Array.Empty<object>()); }
		}
		catch (Exception ex)
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Warning)) { global::Microsoft.Extensions.Logging.LoggerExtensions.Log(__Reactive_Log(), LogLevel.Warning, "Failed to initialize 'UploadAvatarAsync' from the updated model, this member is unlikely to work properly.", global::System.Array.Empty<object>()); }
		}
	}

	///<inheritdoc/>
	private void __Reactive_OnModelPropertyChanged(object? sender, global::System.ComponentModel.PropertyChangedEventArgs args)
	{
        // Re-raises the model's property name unchanged. A null or empty name, which by
        // INotifyPropertyChanged convention means all properties, is passed through as is.
        RaisePropertyChanged(args.PropertyName);
	}


		/// <summary>
		/// Gets the Reactive INotifyPropertyChanged model.
		/// </summary>
		public global::TenantAdmin.Presentation.Users.TenantAdminUsersModel Model => (global::TenantAdmin.Presentation.Users.TenantAdminUsersModel)__reactiveModel;

		/// <summary>
		/// Reads and writes go through _reloadToken. A set pushes the value into the wrapper that
		/// was built on the model's ReloadToken feed.
		/// </summary>
		public int ReloadToken
		{
			get => this._reloadToken.GetValue();
			set => this._reloadToken.SetValue(value);
		}

		/// <summary>
		/// Reads and writes go through _isBusy, which was built on the model's IsBusy feed.
		/// </summary>
		public bool IsBusy
		{
			get => this._isBusy.GetValue();
			set => this._isBusy.SetValue(value);
		}

		/// <summary>
		/// The value is not cached. Each read goes through Model, so after a swap it reflects
		/// updatedModel. Bindings refresh when the model raises PropertyChanged for this name.
		/// </summary>
		public bool CanImpersonate => this.Model.CanImpersonate;

		public bool CanManageTenantAccess => this.Model.CanManageTenantAccess;

		public bool CanSendPasswordLink => this.Model.CanSendPasswordLink;

		/// <summary>
		/// The private setters are used in the constructor and again on every model swap. Any code
		/// still holding an old command instance keeps calling the model that instance captured.
		/// </summary>
		public global::Uno.Extensions.Reactive.IAsyncCommand SendPasswordLink { get; private set; }

		public global::Uno.Extensions.Reactive.IAsyncCommand GetTenantAccess { get; private set; }

		/// <summary>
		/// Returns the model's task directly, with no command, busy flag or error handler around
		/// it. Failures surface at the caller's await.
		/// </summary>
		public global::System.Threading.Tasks.Task<global::Galtaro.Data.Dto.TenantAdmin.OnboardUsersResultDto> AddTenantAccess(int globalUserId, int tenantId)
		{
			return this.Model.AddTenantAccess(globalUserId, tenantId);
		}

		/// <summary>
		/// Forwards in the same way as AddTenantAccess, returning the model's task unchanged.
		/// </summary>
		public global::System.Threading.Tasks.Task<global::Galtaro.Data.Dto.TenantAdmin.OnboardUsersResultDto> RemoveTenantAccess(int globalUserId, int tenantId)
		{
			return this.Model.RemoveTenantAccess(globalUserId, tenantId);
		}

		public global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.Security.UserSummaryDto> Users
		{
			// Keeps the public properties of UserSummaryDto from being trimmed away, because
			// bindings reach them by reflection.
			[DynamicDependency(DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.Security.UserSummaryDto))]
			get;
			// Assigned in the constructor, and again on a model swap only if it is still null.
			private set;
		}

		public global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.Security.RoleSummaryDto> AllRoles
		{
			// Keeps the public properties of RoleSummaryDto from being trimmed, for the same
			// reason as Users.
			[DynamicDependency(DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.Security.RoleSummaryDto))]
			get;
			private set;
		}

		public global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.Security.PermissionDto> AllPermissions
		{
			// Keeps the public properties of PermissionDto from being trimmed.
			[DynamicDependency(DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.Security.PermissionDto))]
			get;
			private set;
		}

		public global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.Messaging.ChannelDto> MonitorableChannels
		{
			// Keeps the public properties of ChannelDto from being trimmed.
			[DynamicDependency(DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.Messaging.ChannelDto))]
			get;
			private set;
		}

		/// <summary>
		/// Returns the model's ValueTask unchanged, so the caller should await it only once.
		/// channelIds and ct are handed on as given.
		/// </summary>
		public global::System.Threading.Tasks.ValueTask SaveMonitoredChannels(int userId, global::System.Collections.Generic.IEnumerable<int> channelIds, global::System.Threading.CancellationToken ct)
		{
			return this.Model.SaveMonitoredChannels(userId, channelIds, ct);
		}

		/// <summary>
		/// A new command is assigned on every model swap; the argument is ignored and only the
		/// token is used.
		/// </summary>
		public global::Uno.Extensions.Reactive.IAsyncCommand Refresh { get; private set; }

		public global::Uno.Extensions.Reactive.IAsyncCommand GetDetail { get; private set; }

		public global::Uno.Extensions.Reactive.IAsyncCommand GetRoleDetail { get; private set; }

		/// <summary>
		/// Forwards the user id, the role ids and the token to the model, returning its ValueTask,
		/// which should be awaited only once.
		/// </summary>
		public global::System.Threading.Tasks.ValueTask SaveRoles(int userId, global::System.Collections.Generic.IEnumerable<int> roleIds, global::System.Threading.CancellationToken ct)
		{
			return this.Model.SaveRoles(userId, roleIds, ct);
		}

		/// <summary>
		/// Forwards the id, the flag and the token. There is no command or busy handling around the
		/// call.
		/// </summary>
		public global::System.Threading.Tasks.ValueTask SetActive(int userId, bool isActive, global::System.Threading.CancellationToken ct)
		{
			return this.Model.SetActive(userId, isActive, ct);
		}

		/// <summary>
		/// Forwards both ids and the token, returning the model's ValueTask.
		/// </summary>
		public global::System.Threading.Tasks.ValueTask AssignToEntity(int userId, int userEntityId, global::System.Threading.CancellationToken ct)
		{
			return this.Model.AssignToEntity(userId, userEntityId, ct);
		}

		/// <summary>
		/// Rebuilt on every swap; it accepts only a non-null UserDto or a subclass instance.
		/// </summary>
		public global::Uno.Extensions.Reactive.IAsyncCommand UpdateUser { get; private set; }

		public global::Uno.Extensions.Reactive.IAsyncCommand Delete { get; private set; }

		/// <summary>
		/// cropRect and originalBytes default to null and are passed on exactly as given. The tuple
		/// carries x, y and width but no height.
		/// </summary>
		public global::System.Threading.Tasks.Task UploadAvatarAsync(int userId, byte[] bytes, string fileName, string contentType, (int x, int y, int width)? cropRect = null, byte[]? originalBytes = null)
		{
			return this.Model.UploadAvatarAsync(userId, bytes, fileName, contentType, cropRect, originalBytes);
		}
}
