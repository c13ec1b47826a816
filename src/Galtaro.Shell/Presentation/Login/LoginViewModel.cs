// The view model of LoginModel, written in the shape of the committed MVUX-generated view models
// (no generated copy was committed).
namespace Galtaro.Shell.Login;

[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(global::Galtaro.Shell.Login.LoginModel))]
public partial class LoginViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	/// <summary>
	/// Holds the model that the bindings read from. It starts as the model given to the protected
	/// constructor and is replaced in __Reactive_UpdateModel, so the Model property always casts
	/// whichever instance is current.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	protected object __reactiveModel;
	/// <summary>
	/// The constructor arguments, each with its declared type and parameter name. This is filled
	/// only when hot reload of models is enabled; otherwise it stays null and
	/// __Reactive_GetModelArguments falls back to the base class.
	/// </summary>
	private (global::System.Type Type, string Name, object Value)[] __reactiveModelArgs;

	/// <summary>
	/// One Bindable per feed of the model, each wrapping the state that Property registers under
	/// the property's name. __Reactive_Initialize reassigns all of them, so after a model swap they
	/// point at the new model's feeds.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _tenantKey;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _userName;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _password;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Immutable.IImmutableList<string>> _filteredTenantKeys;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Collections.Immutable.IImmutableList<string>> _filteredUserNames;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isBusy;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _canLogin;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _loginButtonText;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _errorIsOpen;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _errorSeverity;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _errorTitle;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _errorMessage;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _showSendSetupLink;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _sandboxAvailable;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _useSandbox;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _sandboxExpiryText;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isCheckingHealth;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _healthResult;

	/// <summary>
	/// Builds the LoginModel from the four services and hands it to the protected constructor,
	/// which runs first. Only after that are the same four arguments recorded for
	/// __Reactive_GetModelArguments.
	/// </summary>
	public LoginViewModel(
		global::Galtaro.Shell.Services.Authentication.IGaltaroAuthenticationService authentication,
		global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client,
		global::Galtaro.Shell.Services.LocalStorage.IAuthSettingService authSettings,
		global::Microsoft.Extensions.Logging.ILogger<global::Galtaro.Shell.Login.LoginModel> logger)
		: this(new global::Galtaro.Shell.Login.LoginModel(authentication, client, authSettings, logger))
	{
		// HasFlag tests for the Models bit only. With hot reload off, or enabled only for other
		// parts, the array stays null.
		if (global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload.HasFlag(global::Uno.Extensions.Reactive.Config.HotReloadSupport.Models))
		{
			__reactiveModelArgs = new (global::System.Type Type, string Name, object Value)[]
			{
				(typeof(global::Galtaro.Shell.Services.Authentication.IGaltaroAuthenticationService), "authentication", authentication),
				(typeof(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient), "client", client),
				(typeof(global::Galtaro.Shell.Services.LocalStorage.IAuthSettingService), "authSettings", authSettings),
				(typeof(global::Microsoft.Extensions.Logging.ILogger<global::Galtaro.Shell.Login.LoginModel>), "logger", logger),
			};
		}
	}

	/// <summary>
	/// The view model adopts the model's source context, so the feeds it reads and the commands it
	/// runs share one context. Then the model is registered for disposal with this view model, the
	/// back reference is set, the bindables and commands are built, and change notifications are
	/// forwarded.
	/// </summary>
	protected LoginViewModel(global::Galtaro.Shell.Login.LoginModel model)
	{
		// GetOrCreate returns the context already tied to the model or makes a new one, and Set
		// ties that same instance to this view model.
		var __reactive_ctx_ = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
		global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, __reactive_ctx_);
		RegisterDisposable(model);
		__reactiveModel = model;
		// Back reference read through the model's partial part; __Reactive_UpdateModel clears it
		// on the model it drops.
		model.__reactiveBindableViewModel = this;
		__Reactive_Initialize(model, __reactive_ctx_);
		// Changes are forwarded only for a model that implements INotifyPropertyChanged. With any
		// other model, plain properties such as BuildNumber refresh only through the blanket
		// notification after a model swap.
		if (model is global::System.ComponentModel.INotifyPropertyChanged __reactive_modelNotifyPropertyChanged_)
		{
			__reactive_modelNotifyPropertyChanged_.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}
	}

	/// <summary>
	/// The recorded arguments are used when present; with a null array the base class decides.
	/// </summary>
	protected override (global::System.Type Type, string Name, object Value)[] __Reactive_GetModelArguments() => __reactiveModelArgs ?? base.__Reactive_GetModelArguments();

	/// <summary>
	/// Swaps in a new model instance. The old model loses its back reference and its
	/// PropertyChanged handler, and the new one gains both. The new model is registered for
	/// disposal and has every Bindable and command rebuilt before
	/// __Reactive_TryPatchBindableProperties runs with both instances.
	/// </summary>
	protected sealed override void __Reactive_UpdateModel(object updatedModel)
	{
		var oldModel = __reactiveModel;
		__reactiveModel = updatedModel;
		if (oldModel is not null)
		{
			((dynamic)oldModel).__reactiveBindableViewModel = null;
			if (oldModel is global::System.ComponentModel.INotifyPropertyChanged oldNotify)
			{
				oldNotify.PropertyChanged -= __Reactive_OnModelPropertyChanged;
			}
		}
		((dynamic)updatedModel).__reactiveBindableViewModel = this;
		// The cast requires the new model to implement IAsyncDisposable. Any other type throws
		// InvalidCastException here, before the bindables are rebuilt.
		RegisterDisposable((global::System.IAsyncDisposable)updatedModel);
		// Unlike the constructor, the new model's context is only fetched here and is not set on
		// this view model, which keeps the context it was given at construction.
		__Reactive_Initialize((global::Galtaro.Shell.Login.LoginModel)updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(updatedModel));
		__Reactive_TryPatchBindableProperties(oldModel, updatedModel);
		if (updatedModel is global::System.ComponentModel.INotifyPropertyChanged newNotify)
		{
			newNotify.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}
		// An empty property name is the INotifyPropertyChanged convention for "all properties
		// changed", so every binding re-reads, including BuildNumber and the four commands.
		RaisePropertyChanged("");
	}

	private void __Reactive_Initialize(global::Galtaro.Shell.Login.LoginModel model, global::Uno.Extensions.Reactive.Core.SourceContext ctx)
	{
		// Each feed property of the model must already be set. A null one stops initialization
		// with a NullReferenceException naming it, and the fields after it stay as they were.
		_tenantKey = new(Property<string>("TenantKey", model.TenantKey ?? throw new global::System.NullReferenceException("The feed property 'TenantKey' is null. Public feeds fields must be initialized in the constructor.")));
		_userName = new(Property<string>("UserName", model.UserName ?? throw new global::System.NullReferenceException("The feed property 'UserName' is null. Public feeds fields must be initialized in the constructor.")));
		_password = new(Property<string>("Password", model.Password ?? throw new global::System.NullReferenceException("The feed property 'Password' is null. Public feeds fields must be initialized in the constructor.")));
		_filteredTenantKeys = new(Property<global::System.Collections.Immutable.IImmutableList<string>>("FilteredTenantKeys", model.FilteredTenantKeys ?? throw new global::System.NullReferenceException("The feed property 'FilteredTenantKeys' is null. Public feeds fields must be initialized in the constructor.")));
		_filteredUserNames = new(Property<global::System.Collections.Immutable.IImmutableList<string>>("FilteredUserNames", model.FilteredUserNames ?? throw new global::System.NullReferenceException("The feed property 'FilteredUserNames' is null. Public feeds fields must be initialized in the constructor.")));
		_isBusy = new(Property<bool>("IsBusy", model.IsBusy ?? throw new global::System.NullReferenceException("The feed property 'IsBusy' is null. Public feeds fields must be initialized in the constructor.")));
		_canLogin = new(Property<bool>("CanLogin", model.CanLogin ?? throw new global::System.NullReferenceException("The feed property 'CanLogin' is null. Public feeds fields must be initialized in the constructor.")));
		_loginButtonText = new(Property<string>("LoginButtonText", model.LoginButtonText ?? throw new global::System.NullReferenceException("The feed property 'LoginButtonText' is null. Public feeds fields must be initialized in the constructor.")));
		_errorIsOpen = new(Property<bool>("ErrorIsOpen", model.ErrorIsOpen ?? throw new global::System.NullReferenceException("The feed property 'ErrorIsOpen' is null. Public feeds fields must be initialized in the constructor.")));
		_errorSeverity = new(Property<string>("ErrorSeverity", model.ErrorSeverity ?? throw new global::System.NullReferenceException("The feed property 'ErrorSeverity' is null. Public feeds fields must be initialized in the constructor.")));
		_errorTitle = new(Property<string>("ErrorTitle", model.ErrorTitle ?? throw new global::System.NullReferenceException("The feed property 'ErrorTitle' is null. Public feeds fields must be initialized in the constructor.")));
		_errorMessage = new(Property<string>("ErrorMessage", model.ErrorMessage ?? throw new global::System.NullReferenceException("The feed property 'ErrorMessage' is null. Public feeds fields must be initialized in the constructor.")));
		_showSendSetupLink = new(Property<bool>("ShowSendSetupLink", model.ShowSendSetupLink ?? throw new global::System.NullReferenceException("The feed property 'ShowSendSetupLink' is null. Public feeds fields must be initialized in the constructor.")));
		_sandboxAvailable = new(Property<bool>("SandboxAvailable", model.SandboxAvailable ?? throw new global::System.NullReferenceException("The feed property 'SandboxAvailable' is null. Public feeds fields must be initialized in the constructor.")));
		_useSandbox = new(Property<bool>("UseSandbox", model.UseSandbox ?? throw new global::System.NullReferenceException("The feed property 'UseSandbox' is null. Public feeds fields must be initialized in the constructor.")));
		_sandboxExpiryText = new(Property<string>("SandboxExpiryText", model.SandboxExpiryText ?? throw new global::System.NullReferenceException("The feed property 'SandboxExpiryText' is null. Public feeds fields must be initialized in the constructor.")));
		_isCheckingHealth = new(Property<bool>("IsCheckingHealth", model.IsCheckingHealth ?? throw new global::System.NullReferenceException("The feed property 'IsCheckingHealth' is null. Public feeds fields must be initialized in the constructor.")));
		_healthResult = new(Property<string>("HealthResult", model.HealthResult ?? throw new global::System.NullReferenceException("The feed property 'HealthResult' is null. Public feeds fields must be initialized in the constructor.")));
		// Each command ignores its command parameter and passes only the cancellation token to the
		// model method of the same name. Failures go to Command.DefaultErrorHandler, and the
		// command runs in the given source context.
		Login = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(Login), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.Login(reactive_ct) } }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
		ForgotPassword = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(ForgotPassword), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.ForgotPassword(reactive_ct) } }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
		SendSetupLink = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(SendSetupLink), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.SendSetupLink(reactive_ct) } }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
		CheckHealth = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(CheckHealth), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.CheckHealth(reactive_ct) } }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
	}

	/// <summary>
	/// Re-raises the model's change under the same name, so the property this class exposes under
	/// that name refreshes its bindings.
	/// </summary>
	private void __Reactive_OnModelPropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
		=> RaisePropertyChanged(args.PropertyName);

	/// <summary>
	/// Evaluated on every access, so after a model swap it returns the new instance.
	/// </summary>
	public global::Galtaro.Shell.Login.LoginModel Model => (global::Galtaro.Shell.Login.LoginModel)__reactiveModel;

	/// <summary>
	/// Not backed by a Bindable: the value is read from the current model on each get. Bindings
	/// learn of changes only through forwarded PropertyChanged events or the notification after a
	/// swap.
	/// </summary>
	public string BuildNumber => Model.BuildNumber;

	/// <summary>
	/// Gets and sets pass through the Bindable to the model's TenantKey state. The other
	/// state-backed properties below follow the same pattern with their own fields.
	/// </summary>
	public string TenantKey
	{
		get => _tenantKey.GetValue();
		set => _tenantKey.SetValue(value);
	}

	public string UserName
	{
		get => _userName.GetValue();
		set => _userName.SetValue(value);
	}

	public string Password
	{
		get => _password.GetValue();
		set => _password.SetValue(value);
	}

	public global::System.Collections.Immutable.IImmutableList<string> FilteredTenantKeys
	{
		get => _filteredTenantKeys.GetValue();
		set => _filteredTenantKeys.SetValue(value);
	}

	public global::System.Collections.Immutable.IImmutableList<string> FilteredUserNames
	{
		get => _filteredUserNames.GetValue();
		set => _filteredUserNames.SetValue(value);
	}

	public bool IsBusy
	{
		get => _isBusy.GetValue();
		set => _isBusy.SetValue(value);
	}

	public bool CanLogin
	{
		get => _canLogin.GetValue();
		set => _canLogin.SetValue(value);
	}

	public string LoginButtonText
	{
		get => _loginButtonText.GetValue();
		set => _loginButtonText.SetValue(value);
	}

	public bool ErrorIsOpen
	{
		get => _errorIsOpen.GetValue();
		set => _errorIsOpen.SetValue(value);
	}

	public string ErrorSeverity
	{
		get => _errorSeverity.GetValue();
		set => _errorSeverity.SetValue(value);
	}

	public string ErrorTitle
	{
		get => _errorTitle.GetValue();
		set => _errorTitle.SetValue(value);
	}

	public string ErrorMessage
	{
		get => _errorMessage.GetValue();
		set => _errorMessage.SetValue(value);
	}

	public bool ShowSendSetupLink
	{
		get => _showSendSetupLink.GetValue();
		set => _showSendSetupLink.SetValue(value);
	}

	public bool SandboxAvailable
	{
		get => _sandboxAvailable.GetValue();
		set => _sandboxAvailable.SetValue(value);
	}

	public bool UseSandbox
	{
		get => _useSandbox.GetValue();
		set => _useSandbox.SetValue(value);
	}

	public string SandboxExpiryText
	{
		get => _sandboxExpiryText.GetValue();
		set => _sandboxExpiryText.SetValue(value);
	}

	public bool IsCheckingHealth
	{
		get => _isCheckingHealth.GetValue();
		set => _isCheckingHealth.SetValue(value);
	}

	public string HealthResult
	{
		get => _healthResult.GetValue();
		set => _healthResult.SetValue(value);
	}

	/// <summary>
	/// Private setter because __Reactive_Initialize assigns a new command each time the model is
	/// swapped; the other three commands work the same way.
	/// </summary>
	public global::Uno.Extensions.Reactive.IAsyncCommand Login
	{
		get;
		private set;
	}

	public global::Uno.Extensions.Reactive.IAsyncCommand ForgotPassword
	{
		get;
		private set;
	}

	public global::Uno.Extensions.Reactive.IAsyncCommand SendSetupLink
	{
		get;
		private set;
	}

	public global::Uno.Extensions.Reactive.IAsyncCommand CheckHealth
	{
		get;
		private set;
	}

}

/// <summary>The model's generated part: the back reference its view model sets.</summary>
public partial record LoginModel
{
	/// <summary>
	/// Set by the view model's constructor and by __Reactive_UpdateModel, and reset to null when
	/// that method drops this model.
	/// </summary>
	internal object? __reactiveBindableViewModel;
}
