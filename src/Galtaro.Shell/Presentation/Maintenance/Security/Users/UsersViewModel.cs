// The view model of UsersModel, in the shape of the MVUX-generated view models.
namespace Galtaro.Shell.Presentation.Maintenance.Security.Users;

[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(global::Galtaro.Shell.Presentation.Maintenance.Security.Users.UsersModel))]
public partial class UsersViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	/// <summary>
	/// Wraps a UsersModel: its feeds become bindable properties and its methods become commands.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	protected object __reactiveModel;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _reloadToken;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isBusy;

	/// <summary>
	/// The constructor the service provider uses; it builds its own UsersModel from the client.
	/// </summary>
	public UsersViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client)
		: this(new global::Galtaro.Shell.Presentation.Maintenance.Security.Users.UsersModel(client))
	{
	}

	protected UsersViewModel(global::Galtaro.Shell.Presentation.Maintenance.Security.Users.UsersModel model)
	{
		// The view model shares the model's source context, so the feeds and commands below run in
		// that context.
		var __reactive_ctx_ = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
		global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, __reactive_ctx_);
		// The model is disposed together with this view model.
		RegisterDisposable(model);
		__reactiveModel = model;
		model.__reactiveBindableViewModel = this;
		// Each feed must be set by the model's constructor; a null one throws here naming the
		// property.
		_reloadToken = new(Property<int>("ReloadToken", model.ReloadToken ?? throw new global::System.NullReferenceException("The feed property 'ReloadToken' is null. Public feeds fields must be initialized in the constructor.")));
		_isBusy = new(Property<bool>("IsBusy", model.IsBusy ?? throw new global::System.NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
		Users = global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList("Users", __reactive_ctx_.GetOrCreateListState<global::Galtaro.Data.Dto.Security.UserSummaryDto>(model.Users ?? throw new global::System.NullReferenceException("The list feed property 'Users' is null. Public feeds properties must be initialized in the constructor.")));
		AllRoles = global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList("AllRoles", __reactive_ctx_.GetOrCreateListState<global::Galtaro.Data.Dto.Security.RoleSummaryDto>(model.AllRoles ?? throw new global::System.NullReferenceException("The list feed property 'AllRoles' is null. Public feeds properties must be initialized in the constructor.")));
		AllPermissions = global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList("AllPermissions", __reactive_ctx_.GetOrCreateListState<global::Galtaro.Data.Dto.Security.PermissionDto>(model.AllPermissions ?? throw new global::System.NullReferenceException("The list feed property 'AllPermissions' is null. Public feeds properties must be initialized in the constructor.")));
		MonitorableChannels = global::Uno.Extensions.Reactive.Bindings.BindableHelper.CreateBindableList("MonitorableChannels", __reactive_ctx_.GetOrCreateListState<global::Galtaro.Data.Dto.Messaging.ChannelDto>(model.MonitorableChannels ?? throw new global::System.NullReferenceException("The list feed property 'MonitorableChannels' is null. Public feeds properties must be initialized in the constructor.")));
		// CanExecute accepts only an int parameter, so any other parameter leaves the command
		// disabled. The parameterless commands (Refresh, GetCompanies) have no such check.
		SendPasswordLink = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(SendPasswordLink), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is int, Execute = async (reactive_commandParameter, reactive_ct) => await model.SendPasswordLink((int)reactive_commandParameter!) } }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, __reactive_ctx_);
		GetTenantAccess = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(GetTenantAccess), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is string, Execute = async (reactive_commandParameter, reactive_ct) => await model.GetTenantAccess((string)reactive_commandParameter!) } }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, __reactive_ctx_);
		// Refresh is the only one here that passes on the command's cancellation token.
		Refresh = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(Refresh), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.Refresh(reactive_ct) } }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, __reactive_ctx_);
		GetDetail = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(GetDetail), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is int, Execute = async (reactive_commandParameter, reactive_ct) => await model.GetDetail((int)reactive_commandParameter!) } }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, __reactive_ctx_);
		GetRoleDetail = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(GetRoleDetail), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is int, Execute = async (reactive_commandParameter, reactive_ct) => await model.GetRoleDetail((int)reactive_commandParameter!) } }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, __reactive_ctx_);
		UpdateUser = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(UpdateUser), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is global::Galtaro.Data.Dto.Security.UserDto, Execute = async (reactive_commandParameter, reactive_ct) => await model.UpdateUser((global::Galtaro.Data.Dto.Security.UserDto)reactive_commandParameter!, reactive_ct) } }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, __reactive_ctx_);
		Delete = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(Delete), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is int, Execute = async (reactive_commandParameter, reactive_ct) => await model.Delete((int)reactive_commandParameter!, reactive_ct) } }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, __reactive_ctx_);
		InviteUser = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(InviteUser), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { CanExecute = reactive_commandParameter => reactive_commandParameter is global::Galtaro.Data.Dto.Security.InviteUserRequestDto, Execute = async (reactive_commandParameter, reactive_ct) => await model.InviteUser((global::Galtaro.Data.Dto.Security.InviteUserRequestDto)reactive_commandParameter!) } }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, __reactive_ctx_);
		GetCompanies = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(GetCompanies), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.GetCompanies() } }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, __reactive_ctx_);
	}

	/// <summary>
	/// UsersControl.ModelOf reads this property by reflection under the name "Model". Renaming it
	/// makes the control treat this view model as having no model and replace it.
	/// </summary>
	public global::Galtaro.Shell.Presentation.Maintenance.Security.Users.UsersModel Model => (global::Galtaro.Shell.Presentation.Maintenance.Security.Users.UsersModel)__reactiveModel;

	public int ReloadToken
	{
		get => _reloadToken.GetValue();
		set => _reloadToken.SetValue(value);
	}

	public bool IsBusy
	{
		get => _isBusy.GetValue();
		set => _isBusy.SetValue(value);
	}

	public global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.Security.UserSummaryDto> Users { get; private set; }

	public global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.Security.RoleSummaryDto> AllRoles { get; private set; }

	public global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.Security.PermissionDto> AllPermissions { get; private set; }

	public global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.Messaging.ChannelDto> MonitorableChannels { get; private set; }

	public global::Uno.Extensions.Reactive.IAsyncCommand SendPasswordLink { get; private set; }

	public global::Uno.Extensions.Reactive.IAsyncCommand GetTenantAccess { get; private set; }

	/// <summary>
	/// These calls take several arguments or are awaited directly by the control, so they forward
	/// to the model as plain methods.
	/// </summary>
	public global::System.Threading.Tasks.Task<global::Galtaro.Data.Dto.TenantAdmin.OnboardUsersResultDto> AddTenantAccess(int globalUserId, int tenantId)
		=> Model.AddTenantAccess(globalUserId, tenantId);

	public global::System.Threading.Tasks.Task<global::Galtaro.Data.Dto.TenantAdmin.OnboardUsersResultDto> RemoveTenantAccess(int globalUserId, int tenantId)
		=> Model.RemoveTenantAccess(globalUserId, tenantId);

	public global::Uno.Extensions.Reactive.IAsyncCommand Refresh { get; private set; }

	public global::Uno.Extensions.Reactive.IAsyncCommand GetDetail { get; private set; }

	public global::Uno.Extensions.Reactive.IAsyncCommand GetRoleDetail { get; private set; }

	public global::System.Threading.Tasks.ValueTask SaveRoles(int userId, global::System.Collections.Generic.IEnumerable<int> roleIds, global::System.Threading.CancellationToken ct)
		=> Model.SaveRoles(userId, roleIds, ct);

	public global::System.Threading.Tasks.ValueTask SaveMonitoredChannels(int userId, global::System.Collections.Generic.IEnumerable<int> channelIds, global::System.Threading.CancellationToken ct)
		=> Model.SaveMonitoredChannels(userId, channelIds, ct);

	public global::System.Threading.Tasks.ValueTask SetActive(int userId, bool isActive, global::System.Threading.CancellationToken ct)
		=> Model.SetActive(userId, isActive, ct);

	public global::System.Threading.Tasks.ValueTask AssignToEntity(int userId, int entityId, global::System.Threading.CancellationToken ct)
		=> Model.AssignToEntity(userId, entityId, ct);

	public global::Uno.Extensions.Reactive.IAsyncCommand UpdateUser { get; private set; }

	public global::Uno.Extensions.Reactive.IAsyncCommand Delete { get; private set; }

	public global::Uno.Extensions.Reactive.IAsyncCommand InviteUser { get; private set; }

	public global::Uno.Extensions.Reactive.IAsyncCommand GetCompanies { get; private set; }
}
