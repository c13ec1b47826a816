using System;
using System.Collections.Generic;
using xmd = Uno.Extensions.Reactive.Commands;
using System.ComponentModel;
using xmb = System.Text.Json.Serialization;
using Microsoft.Extensions.Logging;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Navigation;
using System.Linq;
using System.Threading.Tasks;
using System.Threading;
using Uno.Extensions.Reactive.Core;

#pragma warning disable CS1591 // No docs for sourceGenerated ViewModels
namespace Galtaro.Shell.Presentation.Maintenance.Security.Roles;

[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3","3")]
[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(global::Galtaro.Shell.Presentation.Maintenance.Security.Roles.RolesModel))]
public partial class RolesViewModel
: global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	/// <summary>
	/// INTERNAL USE ONLY
	/// </summary>
	protected object __reactiveModel;
	private (Type type, string name, object instance)[]? __reactiveModelArgs;	private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _reloadToken { get; set; }
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isBusy { get; set; }
	private IListFeed<global::Galtaro.Data.Dto.Security.RoleSummaryDto> _roles;
	private IListFeed<global::Galtaro.Data.Dto.Security.PermissionDto> _allPermissions;


	/// <summary>
	/// Initializes a new instance of the <see cref="RolesViewModel"/> class.
	/// </summary>
	public RolesViewModel(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client)
		: this(new global::Galtaro.Shell.Presentation.Maintenance.Security.Roles.RolesModel(client))
	{
		if (global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload.HasFlag(global::Uno.Extensions.Reactive.Config.HotReloadSupport.ViewModels))
		{
			__reactiveModelArgs = new (Type type, string name, object instance)[]
			{
				(typeof(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient), "client", client)
			};
		}
	}

	/// <summary>
	/// Initializes a new instance of the <see cref="RolesViewModel"/> class.
	/// </summary>
	protected RolesViewModel(global::Galtaro.Shell.Presentation.Maintenance.Security.Roles.RolesModel model)
	{
		var ctx = SourceContext.GetOrCreate(model);
		SourceContext.Set(this, ctx);
		RegisterDisposable(model);
		__reactiveModel = model;

		// ReSharper disable SuspiciousTypeConversion.Global
		model.__reactiveBindableViewModel = this;

		if (_reloadToken is null)
		{
			_reloadToken = new(Property<int>(nameof(ReloadToken), model.ReloadToken ?? throw new NullReferenceException("The feed property 'ReloadToken' is null. Public feeds fields must be initialized in the constructor.")));
		}
		if (_isBusy is null)
		{
			_isBusy = new(Property<bool>(nameof(IsBusy), model.IsBusy ?? throw new NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
		}
		// send the feed properties to the ViewModel Propeties and bind and create the IListState
		if (Roles is null)
		{
			var feed_Roles = model.Roles ?? throw new NullReferenceException("The list feed property 'Roles' is null. Public feeds properties must be initialized in the constructor.");
			var _Roles = ctx.GetOrCreateListState<global::Galtaro.Data.Dto.Security.RoleSummaryDto>(feed_Roles);
			Roles = BindableHelper.CreateBindableList("Roles",_Roles);
		}
		// send the feed properties to the ViewModel Propeties and bind and create the IListState
		if (AllPermissions is null)
		{
			var feed_AllPermissions = model.AllPermissions ?? throw new NullReferenceException("The list feed property 'AllPermissions' is null. Public feeds properties must be initialized in the constructor.");
			var _AllPermissions = ctx.GetOrCreateListState<global::Galtaro.Data.Dto.Security.PermissionDto>(feed_AllPermissions);
			AllPermissions = BindableHelper.CreateBindableList("AllPermissions",_AllPermissions);
		}
		GetRole = new xmd::AsyncCommand("GetRole",
			new xmd::CommandConfig[]
			{
				new xmd::CommandConfig()
				{
					CanExecute = reactive_commandParameter => reactive_commandParameter is int,
					Execute = async (reactive_commandParameter, reactive_ct) => {
						var id = (int)reactive_commandParameter;
						await model.GetRole(id);
					}
				}
			},
			Command.DefaultErrorHandler,
			ctx
		);
		ListRolesAsync = new xmd::AsyncCommand("ListRolesAsync",
			new xmd::CommandConfig[]
			{
				new xmd::CommandConfig()
				{
					Execute = async (reactive_commandParameter, reactive_ct) => {
						await model.ListRolesAsync();
					}
				}
			},
			Command.DefaultErrorHandler,
			ctx
		);
		Refresh = new xmd::AsyncCommand("Refresh",
			new xmd::CommandConfig[]
			{
				new xmd::CommandConfig()
				{
					Execute = async (reactive_commandParameter, reactive_ct) => {
						await model.Refresh(reactive_ct);
					}
				}
			},
			Command.DefaultErrorHandler,
			ctx
		);
		DeleteRole = new xmd::AsyncCommand("DeleteRole",
			new xmd::CommandConfig[]
			{
				new xmd::CommandConfig()
				{
					CanExecute = reactive_commandParameter => reactive_commandParameter is int,
					Execute = async (reactive_commandParameter, reactive_ct) => {
						var id = (int)reactive_commandParameter;
						await model.DeleteRole(id, reactive_ct);
					}
				}
			},
			Command.DefaultErrorHandler,
			ctx
		);
		
		if (model is INotifyPropertyChanged inpcModel)
		{
			inpcModel.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}
	}
	protected override global::System.ValueTuple<global::System.Type, string, object>[] __Reactive_GetModelArguments()
		=> __reactiveModelArgs ?? base.__Reactive_GetModelArguments();
	/// <summary>
	/// INTERNAL USE ONLY
	/// Calling this method can create unknown behavior in the Model instance.
	/// Prefer an Interactive & ReactiveViewmodel pattern over raw modification of arguments.
	/// </summary>
	protected sealed override void __Reactive_UpdateModel(Object updatedModel)
	{
		var previousModel = __reactiveModel;
		__reactiveModel = updatedModel;

		if (previousModel is not null)
		{
			((dynamic)previousModel).__reactiveBindableViewModel = null!;
			if (previousModel is INotifyPropertyChanged previousModelNotify)
			{
				previousModelNotify.PropertyChanged -= __Reactive_OnModelPropertyChanged;
			}
		}

		((dynamic)updatedModel).__reactiveBindableViewModel = this;
		RegisterDisposable((IAsyncDisposable)updatedModel);
		__Reactive_BindableInitializeForUpdatedModel(updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));
		__Reactive_TryPatchBindableProperties(previousModel, updatedModel);

		if (updatedModel is INotifyPropertyChanged inpcUpdatedModel)
		{
			inpcUpdatedModel.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}

		RaisePropertyChanged("");
	}
	protected virtual void __Reactive_BindableInitializeForUpdatedModel(dynamic updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext ctx)
	{
		// Initialization for ReloadToken
		try
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Trace))
			{
				__Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(ReloadToken)}' from the updated model.");
			}
			if (_reloadToken is null)
			{
				_reloadToken = new(Property<int>(nameof(ReloadToken), (updatedModel.ReloadToken as global::Uno.Extensions.Reactive.IFeed<int>) ?? throw new NullReferenceException("The feed property 'ReloadToken' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Warning))
			{
				__Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(ReloadToken)}' from the updated model, this member is unlikely to work properly.");
			}
		}

		// Initialization for IsBusy
		try
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Trace))
			{
				__Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(IsBusy)}' from the updated model.");
			}
			if (_isBusy is null)
			{
				_isBusy = new(Property<bool>(nameof(IsBusy), (updatedModel.IsBusy as global::Uno.Extensions.Reactive.IFeed<bool>) ?? throw new NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
			}
		}
		catch (global::System.Exception)
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Warning))
			{
				__Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(IsBusy)}' from the updated model, this member is unlikely to work properly.");
			}
		}

		// Initialization for Roles
		try
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Trace))
			{
				__Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(Roles)}' from the updated model.");
			}
			// send the feed properties to the ViewModel Propeties and bind and create the IListState
			if (Roles is null)
			{
				var feed_Roles = (updatedModel.Roles as global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.Security.RoleSummaryDto>) ?? throw new NullReferenceException("The list feed property 'Roles' is null. Public feeds properties must be initialized in the constructor.");
				var _Roles = ctx.GetOrCreateListState<global::Galtaro.Data.Dto.Security.RoleSummaryDto>(feed_Roles);
				Roles = BindableHelper.CreateBindableList("Roles",_Roles);
			}
		}
		catch (global::System.Exception)
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Warning))
			{
				__Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(Roles)}' from the updated model, this member is unlikely to work properly.");
			}
		}

		// Initialization for AllPermissions
		try
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Trace))
			{
				__Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(AllPermissions)}' from the updated model.");
			}
			// send the feed properties to the ViewModel Propeties and bind and create the IListState
			if (AllPermissions is null)
			{
				var feed_AllPermissions = (updatedModel.AllPermissions as global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.Security.PermissionDto>) ?? throw new NullReferenceException("The list feed property 'AllPermissions' is null. Public feeds properties must be initialized in the constructor.");
				var _AllPermissions = ctx.GetOrCreateListState<global::Galtaro.Data.Dto.Security.PermissionDto>(feed_AllPermissions);
				AllPermissions = BindableHelper.CreateBindableList("AllPermissions",_AllPermissions);
			}
		}
		catch (global::System.Exception)
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Warning))
			{
				__Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(AllPermissions)}' from the updated model, this member is unlikely to work properly.");
			}
		}

		// Initialization for GetRole
		try
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Trace))
			{
				__Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(GetRole)}' from the updated model.");
			}
		GetRole = new xmd::AsyncCommand("GetRole",
			new xmd::CommandConfig[]
			{
				new xmd::CommandConfig()
				{
					CanExecute = reactive_commandParameter => reactive_commandParameter is int,
					Execute = async (reactive_commandParameter, reactive_ct) => {
						var id = (int)reactive_commandParameter;
						await updatedModel.GetRole(id);
					}
				}
			},
			Command.DefaultErrorHandler,
			ctx
		);
		}
		catch (global::System.Exception)
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Warning))
			{
				__Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(GetRole)}' from the updated model, this member is unlikely to work properly.");
			}
		}

		// Initialization for ListRolesAsync
		try
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Trace))
			{
				__Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(ListRolesAsync)}' from the updated model.");
			}
		ListRolesAsync = new xmd::AsyncCommand("ListRolesAsync",
			new xmd::CommandConfig[]
			{
				new xmd::CommandConfig()
				{
					Execute = async (reactive_commandParameter, reactive_ct) => {
						await updatedModel.ListRolesAsync();
					}
				}
			},
			Command.DefaultErrorHandler,
			ctx
		);
		}
		catch (global::System.Exception)
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Warning))
			{
				__Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(ListRolesAsync)}' from the updated model, this member is unlikely to work properly.");
			}
		}

		// Initialization for Refresh
		try
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Trace))
			{
				__Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(Refresh)}' from the updated model.");
			}
		Refresh = new xmd::AsyncCommand("Refresh",
			new xmd::CommandConfig[]
			{
				new xmd::CommandConfig()
				{
					Execute = async (reactive_commandParameter, reactive_ct) => {
						await updatedModel.Refresh(reactive_ct);
					}
				}
			},
			Command.DefaultErrorHandler,
			ctx
		);
		}
		catch (global::System.Exception)
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Warning))
			{
				__Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(Refresh)}' from the updated model, this member is unlikely to work properly.");
			}
		}

		// Initialization for CreateRole
		try
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Trace))
			{
				__Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(CreateRole)}' from the updated model.");
			}
		}
		catch (global::System.Exception)
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Warning))
			{
				__Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(CreateRole)}' from the updated model, this member is unlikely to work properly.");
			}
		}

		// Initialization for DeleteRole
		try
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Trace))
			{
				__Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(DeleteRole)}' from the updated model.");
			}
		DeleteRole = new xmd::AsyncCommand("DeleteRole",
			new xmd::CommandConfig[]
			{
				new xmd::CommandConfig()
				{
					CanExecute = reactive_commandParameter => reactive_commandParameter is int,
					Execute = async (reactive_commandParameter, reactive_ct) => {
						var id = (int)reactive_commandParameter;
						await updatedModel.DeleteRole(id, reactive_ct);
					}
				}
			},
			Command.DefaultErrorHandler,
			ctx
		);
		}
		catch (global::System.Exception)
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Warning))
			{
				__Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(DeleteRole)}' from the updated model, this member is unlikely to work properly.");
			}
		}

		// Initialization for SetRolePermissions
		try
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Trace))
			{
				__Reactive_Log().Log(LogLevel.Trace, $"(RE)initializing '{nameof(SetRolePermissions)}' from the updated model.");
			}
		}
		catch (global::System.Exception)
		{
			if(__Reactive_Log().IsEnabled(LogLevel.Warning))
			{
				__Reactive_Log().Log(LogLevel.Warning, $"Failed to initialize '{nameof(SetRolePermissions)}' from the updated model, this member is unlikely to work properly.");
			}
		}
	}
	void __Reactive_OnModelPropertyChanged(object? sender, PropertyChangedEventArgs args)
	{
		RaisePropertyChanged(args.PropertyName);
	}

	/// <summary>
	/// Gets the Model instance of the source <see cref="Galtaro.Shell.Presentation.Maintenance.Security.Roles.RolesModel"/> class.
	/// </summary>
	public global::Galtaro.Shell.Presentation.Maintenance.Security.Roles.RolesModel Model
	{
		get => (global::Galtaro.Shell.Presentation.Maintenance.Security.Roles.RolesModel)__reactiveModel;
	}
	public int ReloadToken
	{
		get => _reloadToken.GetValue();
		set
		{
			_reloadToken.SetValue(value);
		}
	}
	public bool IsBusy
	{
		get => _isBusy.GetValue();
		set
		{
			_isBusy.SetValue(value);
		}
	}
	/// <summary>
	/// Gets the <see cref="Galtaro.Shell.Presentation.Maintenance.Security.Roles.RolesModel.Roles"/> feed property as an <see cref="IListFeed{TValue}" />.
	/// </summary>
	public IListFeed<global::Galtaro.Data.Dto.Security.RoleSummaryDto> Roles
	{	
		[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.Security.RoleSummaryDto))]
		get => _roles;
		private set => _roles = value;
	}
	/// <summary>
	/// Gets the <see cref="Galtaro.Shell.Presentation.Maintenance.Security.Roles.RolesModel.AllPermissions"/> feed property as an <see cref="IListFeed{TValue}" />.
	/// </summary>
	public IListFeed<global::Galtaro.Data.Dto.Security.PermissionDto> AllPermissions
	{	
		[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.Security.PermissionDto))]
		get => _allPermissions;
		private set => _allPermissions = value;
	}
	/// <summary>
	/// Gets the <see cref="Galtaro.Shell.Presentation.Maintenance.Security.Roles.RolesModel.GetRole"/> command as an <see cref="IAsyncCommand" />.
	/// </summary>
	public IAsyncCommand GetRole
	{
		get;
		private set;
	}
	/// <summary>
	/// Gets the <see cref="Galtaro.Shell.Presentation.Maintenance.Security.Roles.RolesModel.ListRolesAsync"/> command as an <see cref="IAsyncCommand" />.
	/// </summary>
	public IAsyncCommand ListRolesAsync
	{
		get;
		private set;
	}
	/// <summary>
	/// Gets the <see cref="Galtaro.Shell.Presentation.Maintenance.Security.Roles.RolesModel.Refresh"/> command as an <see cref="IAsyncCommand" />.
	/// </summary>
	public IAsyncCommand Refresh
	{
		get;
		private set;
	}
	/// <summary>
	/// Invokes the <see cref="Galtaro.Shell.Presentation.Maintenance.Security.Roles.RolesModel.CreateRole"/> method.
	/// </summary>
	public ValueTask CreateRole(string name, string? description, CancellationToken ct)
	{
		return Model.CreateRole(name, description, ct);
	}
	/// <summary>
	/// Gets the <see cref="Galtaro.Shell.Presentation.Maintenance.Security.Roles.RolesModel.DeleteRole"/> command as an <see cref="IAsyncCommand" />.
	/// </summary>
	public IAsyncCommand DeleteRole
	{
		get;
		private set;
	}
	/// <summary>
	/// Invokes the <see cref="Galtaro.Shell.Presentation.Maintenance.Security.Roles.RolesModel.SetRolePermissions"/> method.
	/// </summary>
	public ValueTask SetRolePermissions(int roleId, IEnumerable<int> permissionIds, CancellationToken ct)
	{
		return Model.SetRolePermissions(roleId, permissionIds, ct);
	}
}
