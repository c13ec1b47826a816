// The bindable part of MainViewModel, in the shape of the MVUX-generated view models: its constructor
// from the model, the bindable properties and the commands.
namespace Galtaro.Shell.Presentation;

public partial class MainViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	/// <summary>
	/// This is the only backing field declared here. Like the others, it is assigned in
	/// __Reactive_Initialize and stays null until that runs.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::Microsoft.UI.Xaml.Visibility> _clockButtonVisibility;

	/// <summary>
	/// This pattern holds for every value property below: get and set go through the Bindable built
	/// from the model's feed of the same name.
	/// </summary>
	public global::Microsoft.UI.Xaml.Visibility ClockButtonVisibility
	{
		get => _clockButtonVisibility.GetValue();
		set => _clockButtonVisibility.SetValue(value);
	}

	/// <summary>
	/// Private, unchecked cast of the stored model. It matches the public Model property.
	/// </summary>
	private global::Galtaro.Shell.Presentation.MainModel model => (global::Galtaro.Shell.Presentation.MainModel)__reactiveModel;

	/// <summary>
	/// Protected, so it is reached only through a derived type's constructor. The order is: share a
	/// context, register the model for disposal, store it, set the back reference, build the
	/// bindables and commands, then forward the model's change notifications.
	/// </summary>
	protected MainViewModel(global::Galtaro.Shell.Presentation.MainModel model)
	{
		// GetOrCreate returns the model's existing source context or makes a new one. Setting that
		// context on this object means the view model and the model share one context, which every
		// command also receives.
		var __reactive_ctx_ = global::Uno.Extensions.Reactive.Core.SourceContext.GetOrCreate(model);
		global::Uno.Extensions.Reactive.Core.SourceContext.Set(this, __reactive_ctx_);
		// Registers the model with the base class's disposables, so disposing the view model also
		// disposes the model.
		RegisterDisposable(model);
		__reactiveModel = model;
		// The back reference lands in MainModel's __reactiveBindableViewModel field.
		model.__reactiveBindableViewModel = this;
		// Every bindable exists before the forwarding below is hooked up, so a forwarded
		// notification never reaches an unassigned field.
		__Reactive_Initialize(model, __reactive_ctx_);
		// If the model implements INotifyPropertyChanged, its notifications are re-raised on the
		// view model. If it does not, nothing is hooked and only the bindables carry changes.
		if (model is global::System.ComponentModel.INotifyPropertyChanged __reactive_modelNotifyPropertyChanged_)
		{
			__reactive_modelNotifyPropertyChanged_.PropertyChanged += __Reactive_OnModelPropertyChanged;
		}
	}

	/// <summary>
	/// Rebuilds every bindable and command from the given model and context. The cast throws
	/// InvalidCastException if updatedModel is not a MainModel.
	/// </summary>
	protected virtual void __Reactive_BindableInitializeForUpdatedModel(object updatedModel, global::Uno.Extensions.Reactive.Core.SourceContext ctx)
		=> __Reactive_Initialize((global::Galtaro.Shell.Presentation.MainModel)updatedModel, ctx);

	/// <summary>
	/// Builds one Bindable per model feed, then one command per model method. Each `?? throw` stops
	/// construction with a NullReferenceException that names the first feed the model left null,
	/// and nothing after it is assigned.
	/// </summary>
	private void __Reactive_Initialize(global::Galtaro.Shell.Presentation.MainModel model, global::Uno.Extensions.Reactive.Core.SourceContext ctx)
	{
		// AvatarBytes is kept as the model's list feed itself rather than wrapped in a Bindable,
		// so readers await the feed instead of binding to a value.
		_listFeed = model.AvatarBytes;
		// The name passed to Property<T> is the one raised in PropertyChanged, so it has to match
		// the public property it backs (here ClockButtonVisibility) for bindings to update.
		_clockButtonVisibility = new(Property<global::Microsoft.UI.Xaml.Visibility>("ClockButtonVisibility", model.ClockButtonVisibility ?? throw new global::System.NullReferenceException("The feed property 'ClockButtonVisibility' is null. Public feeds fields must be initialized in the constructor.")));
		// CurrentEntity is wrapped in its own BindableCurrentEntityDtoViewModel rather than a
		// Bindable<T>. Its members can be bound one by one, and the public property has no setter.
		_currentEntity = new global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel(Property<global::Galtaro.Data.Dto.Entities.CurrentEntityDto>("CurrentEntity", model.CurrentEntity ?? throw new global::System.NullReferenceException("The feed property 'CurrentEntity' is null. Public feeds fields must be initialized in the constructor.")));
		_hubConnectionBrush = new(Property<global::Microsoft.UI.Xaml.Media.SolidColorBrush>("HubConnectionBrush", model.HubConnectionBrush ?? throw new global::System.NullReferenceException("The feed property 'HubConnectionBrush' is null. Public feeds fields must be initialized in the constructor.")));
		// MainPage listens for PropertyChanged with nameof(MainViewModel.UserInitials) to reload
		// the avatar, so this name string must stay equal to that property name.
		_userInitials = new(Property<string>("UserInitials", model.UserInitials ?? throw new global::System.NullReferenceException("The feed property 'UserInitials' is null. Public feeds fields must be initialized in the constructor.")));
		_isLocalDev = new(Property<bool>("IsLocalDev", model.IsLocalDev ?? throw new global::System.NullReferenceException("The feed property 'IsLocalDev' is null. Public feeds fields must be initialized in the constructor.")));
		_headerBackground = new(Property<global::Microsoft.UI.Xaml.Media.SolidColorBrush>("HeaderBackground", model.HeaderBackground ?? throw new global::System.NullReferenceException("The feed property 'HeaderBackground' is null. Public feeds fields must be initialized in the constructor.")));
		_isTokenExpiringSoon = new(Property<bool>("IsTokenExpiringSoon", model.IsTokenExpiringSoon ?? throw new global::System.NullReferenceException("The feed property 'IsTokenExpiringSoon' is null. Public feeds fields must be initialized in the constructor.")));
		// Exposed as a string, so any formatting of the remaining seconds happens in the model's
		// feed, not here.
		_tokenSecondsLeft = new(Property<string>("TokenSecondsLeft", model.TokenSecondsLeft ?? throw new global::System.NullReferenceException("The feed property 'TokenSecondsLeft' is null. Public feeds fields must be initialized in the constructor.")));
		_isSandbox = new(Property<bool>("IsSandbox", model.IsSandbox ?? throw new global::System.NullReferenceException("The feed property 'IsSandbox' is null. Public feeds fields must be initialized in the constructor.")));
		_sandboxCountdown = new(Property<string>("SandboxCountdown", model.SandboxCountdown ?? throw new global::System.NullReferenceException("The feed property 'SandboxCountdown' is null. Public feeds fields must be initialized in the constructor.")));
		_isImpersonating = new(Property<bool>("IsImpersonating", model.IsImpersonating ?? throw new global::System.NullReferenceException("The feed property 'IsImpersonating' is null. Public feeds fields must be initialized in the constructor.")));
		_impersonatingLabel = new(Property<string>("ImpersonatingLabel", model.ImpersonatingLabel ?? throw new global::System.NullReferenceException("The feed property 'ImpersonatingLabel' is null. Public feeds fields must be initialized in the constructor.")));
		_fileAs = new(Property<string>("FileAs", model.FileAs ?? throw new global::System.NullReferenceException("The feed property 'FileAs' is null. Public feeds fields must be initialized in the constructor.")));
		// EntityId and FileAs are separate int and string bindables, independent of the
		// CurrentEntity wrapper built above.
		_entityId = new(Property<int>("EntityId", model.EntityId ?? throw new global::System.NullReferenceException("The feed property 'EntityId' is null. Public feeds fields must be initialized in the constructor.")));
		// MainPage resets this count and NumUnreadSupport through the model's states when their
		// header buttons are clicked. The new value reaches the view model through these
		// bindables.
		_numUnreadMessages = new(Property<int>("NumUnreadMessages", model.NumUnreadMessages ?? throw new global::System.NullReferenceException("The feed property 'NumUnreadMessages' is null. Public feeds fields must be initialized in the constructor.")));
		_numUnreadSupport = new(Property<int>("NumUnreadSupport", model.NumUnreadSupport ?? throw new global::System.NullReferenceException("The feed property 'NumUnreadSupport' is null. Public feeds fields must be initialized in the constructor.")));
		// MainPage reads this mapping by awaiting the model's feed directly, not through this
		// bindable, to build the NavigationView.
		_navViewItemMapping = new(Property<global::Galtaro.Shell.Models.Navigation.NavViewItemMapping>("NavViewItemMapping", model.NavViewItemMapping ?? throw new global::System.NullReferenceException("The feed property 'NavViewItemMapping' is null. Public feeds fields must be initialized in the constructor.")));
		_isMenuOpen = new(Property<bool>("IsMenuOpen", model.IsMenuOpen ?? throw new global::System.NullReferenceException("The feed property 'IsMenuOpen' is null. Public feeds fields must be initialized in the constructor.")));
		_isActionBarOpen = new(Property<bool>("IsActionBarOpen", model.IsActionBarOpen ?? throw new global::System.NullReferenceException("The feed property 'IsActionBarOpen' is null. Public feeds fields must be initialized in the constructor.")));
		// ClockStatus holds the whole DTO. Badge brush, status text and toggle text are separate
		// bindables, each tied to its own model feed.
		_clockStatus = new(Property<global::Galtaro.Data.Dto.Clock.ClockStatusDto>("ClockStatus", model.ClockStatus ?? throw new global::System.NullReferenceException("The feed property 'ClockStatus' is null. Public feeds fields must be initialized in the constructor.")));
		_clockBadgeBrush = new(Property<global::Microsoft.UI.Xaml.Media.SolidColorBrush>("ClockBadgeBrush", model.ClockBadgeBrush ?? throw new global::System.NullReferenceException("The feed property 'ClockBadgeBrush' is null. Public feeds fields must be initialized in the constructor.")));
		_clockStatusText = new(Property<string>("ClockStatusText", model.ClockStatusText ?? throw new global::System.NullReferenceException("The feed property 'ClockStatusText' is null. Public feeds fields must be initialized in the constructor.")));
		_clockToggleText = new(Property<string>("ClockToggleText", model.ClockToggleText ?? throw new global::System.NullReferenceException("The feed property 'ClockToggleText' is null. Public feeds fields must be initialized in the constructor.")));
		_isClockInPromptOpen = new(Property<bool>("IsClockInPromptOpen", model.IsClockInPromptOpen ?? throw new global::System.NullReferenceException("The feed property 'IsClockInPromptOpen' is null. Public feeds fields must be initialized in the constructor.")));
		// Visibility-typed bindables such as this one and ClockButtonVisibility can bind to a
		// control's Visibility without a converter.
		_locationButtonVisibility = new(Property<global::Microsoft.UI.Xaml.Visibility>("LocationButtonVisibility", model.LocationButtonVisibility ?? throw new global::System.NullReferenceException("The feed property 'LocationButtonVisibility' is null. Public feeds fields must be initialized in the constructor.")));
		// BroadcastDuration_Click reads IsBroadcasting through this bindable to decide whether to
		// send a null duration before the chosen one.
		_isBroadcasting = new(Property<bool>("IsBroadcasting", model.IsBroadcasting ?? throw new global::System.NullReferenceException("The feed property 'IsBroadcasting' is null. Public feeds fields must be initialized in the constructor.")));
		_broadcastBadgeBrush = new(Property<global::Microsoft.UI.Xaml.Media.SolidColorBrush>("BroadcastBadgeBrush", model.BroadcastBadgeBrush ?? throw new global::System.NullReferenceException("The feed property 'BroadcastBadgeBrush' is null. Public feeds fields must be initialized in the constructor.")));
		_broadcastStatusText = new(Property<string>("BroadcastStatusText", model.BroadcastStatusText ?? throw new global::System.NullReferenceException("The feed property 'BroadcastStatusText' is null. Public feeds fields must be initialized in the constructor.")));
		_broadcastToggleText = new(Property<string>("BroadcastToggleText", model.BroadcastToggleText ?? throw new global::System.NullReferenceException("The feed property 'BroadcastToggleText' is null. Public feeds fields must be initialized in the constructor.")));
		_shareLink = new(Property<string>("ShareLink", model.ShareLink ?? throw new global::System.NullReferenceException("The feed property 'ShareLink' is null. Public feeds fields must be initialized in the constructor.")));
		_shareStatusText = new(Property<string>("ShareStatusText", model.ShareStatusText ?? throw new global::System.NullReferenceException("The feed property 'ShareStatusText' is null. Public feeds fields must be initialized in the constructor.")));
		_isNavLoading = new(Property<bool>("IsNavLoading", model.IsNavLoading ?? throw new global::System.NullReferenceException("The feed property 'IsNavLoading' is null. Public feeds fields must be initialized in the constructor.")));
		// MainPage sets this model state to false when the menu has no tagged item to open.
		_isContentLoading = new(Property<bool>("IsContentLoading", model.IsContentLoading ?? throw new global::System.NullReferenceException("The feed property 'IsContentLoading' is null. Public feeds fields must be initialized in the constructor.")));
		_warmupFailed = new(Property<bool>("WarmupFailed", model.WarmupFailed ?? throw new global::System.NullReferenceException("The feed property 'WarmupFailed' is null. Public feeds fields must be initialized in the constructor.")));
		_isUpdateBarOpen = new(Property<bool>("IsUpdateBarOpen", model.IsUpdateBarOpen ?? throw new global::System.NullReferenceException("The feed property 'IsUpdateBarOpen' is null. Public feeds fields must be initialized in the constructor.")));
		// The update bar has an enum phase, an int progress value, and separate flags for
		// downloading, ready and available, plus title, message and button text.
		_updatePhase = new(Property<global::Galtaro.Shell.Services.UpdatePhase>("UpdatePhase", model.UpdatePhase ?? throw new global::System.NullReferenceException("The feed property 'UpdatePhase' is null. Public feeds fields must be initialized in the constructor.")));
		_updateDownloadProgress = new(Property<int>("UpdateDownloadProgress", model.UpdateDownloadProgress ?? throw new global::System.NullReferenceException("The feed property 'UpdateDownloadProgress' is null. Public feeds fields must be initialized in the constructor.")));
		_isUpdateDownloading = new(Property<bool>("IsUpdateDownloading", model.IsUpdateDownloading ?? throw new global::System.NullReferenceException("The feed property 'IsUpdateDownloading' is null. Public feeds fields must be initialized in the constructor.")));
		_isUpdateReady = new(Property<bool>("IsUpdateReady", model.IsUpdateReady ?? throw new global::System.NullReferenceException("The feed property 'IsUpdateReady' is null. Public feeds fields must be initialized in the constructor.")));
		_isUpdateAvailable = new(Property<bool>("IsUpdateAvailable", model.IsUpdateAvailable ?? throw new global::System.NullReferenceException("The feed property 'IsUpdateAvailable' is null. Public feeds fields must be initialized in the constructor.")));
		_updateBarTitle = new(Property<string>("UpdateBarTitle", model.UpdateBarTitle ?? throw new global::System.NullReferenceException("The feed property 'UpdateBarTitle' is null. Public feeds fields must be initialized in the constructor.")));
		_updateBarMessage = new(Property<string>("UpdateBarMessage", model.UpdateBarMessage ?? throw new global::System.NullReferenceException("The feed property 'UpdateBarMessage' is null. Public feeds fields must be initialized in the constructor.")));
		_updateBarButtonText = new(Property<string>("UpdateBarButtonText", model.UpdateBarButtonText ?? throw new global::System.NullReferenceException("The feed property 'UpdateBarButtonText' is null. Public feeds fields must be initialized in the constructor.")));
		_isCopyBarOpen = new(Property<bool>("IsCopyBarOpen", model.IsCopyBarOpen ?? throw new global::System.NullReferenceException("The feed property 'IsCopyBarOpen' is null. Public feeds fields must be initialized in the constructor.")));
		// The copy bar follows the same shape as the update bar: an enum phase, int progress,
		// state flags and texts, plus a flag for showing its button.
		_copyPhase = new(Property<global::Galtaro.Shell.Services.CopyToLocalPhase>("CopyPhase", model.CopyPhase ?? throw new global::System.NullReferenceException("The feed property 'CopyPhase' is null. Public feeds fields must be initialized in the constructor.")));
		_copyProgress = new(Property<int>("CopyProgress", model.CopyProgress ?? throw new global::System.NullReferenceException("The feed property 'CopyProgress' is null. Public feeds fields must be initialized in the constructor.")));
		_copyMessage = new(Property<string>("CopyMessage", model.CopyMessage ?? throw new global::System.NullReferenceException("The feed property 'CopyMessage' is null. Public feeds fields must be initialized in the constructor.")));
		_copyTenantName = new(Property<string>("CopyTenantName", model.CopyTenantName ?? throw new global::System.NullReferenceException("The feed property 'CopyTenantName' is null. Public feeds fields must be initialized in the constructor.")));
		_isCopyRunning = new(Property<bool>("IsCopyRunning", model.IsCopyRunning ?? throw new global::System.NullReferenceException("The feed property 'IsCopyRunning' is null. Public feeds fields must be initialized in the constructor.")));
		_isCopyComplete = new(Property<bool>("IsCopyComplete", model.IsCopyComplete ?? throw new global::System.NullReferenceException("The feed property 'IsCopyComplete' is null. Public feeds fields must be initialized in the constructor.")));
		_isCopyFailed = new(Property<bool>("IsCopyFailed", model.IsCopyFailed ?? throw new global::System.NullReferenceException("The feed property 'IsCopyFailed' is null. Public feeds fields must be initialized in the constructor.")));
		_isCopyProgressIndeterminate = new(Property<bool>("IsCopyProgressIndeterminate", model.IsCopyProgressIndeterminate ?? throw new global::System.NullReferenceException("The feed property 'IsCopyProgressIndeterminate' is null. Public feeds fields must be initialized in the constructor.")));
		_copyBarTitle = new(Property<string>("CopyBarTitle", model.CopyBarTitle ?? throw new global::System.NullReferenceException("The feed property 'CopyBarTitle' is null. Public feeds fields must be initialized in the constructor.")));
		_copyBarButtonText = new(Property<string>("CopyBarButtonText", model.CopyBarButtonText ?? throw new global::System.NullReferenceException("The feed property 'CopyBarButtonText' is null. Public feeds fields must be initialized in the constructor.")));
		_showCopyBarButton = new(Property<bool>("ShowCopyBarButton", model.ShowCopyBarButton ?? throw new global::System.NullReferenceException("The feed property 'ShowCopyBarButton' is null. Public feeds fields must be initialized in the constructor.")));
		_isSandboxJobBarOpen = new(Property<bool>("IsSandboxJobBarOpen", model.IsSandboxJobBarOpen ?? throw new global::System.NullReferenceException("The feed property 'IsSandboxJobBarOpen' is null. Public feeds fields must be initialized in the constructor.")));
		// The sandbox-job bar has an enum phase, texts for message, tenant, verb, title and
		// button, a running flag and a button-visibility flag.
		_sandboxJobPhase = new(Property<global::Galtaro.Shell.Services.SandboxProgressPhase>("SandboxJobPhase", model.SandboxJobPhase ?? throw new global::System.NullReferenceException("The feed property 'SandboxJobPhase' is null. Public feeds fields must be initialized in the constructor.")));
		_sandboxJobMessage = new(Property<string>("SandboxJobMessage", model.SandboxJobMessage ?? throw new global::System.NullReferenceException("The feed property 'SandboxJobMessage' is null. Public feeds fields must be initialized in the constructor.")));
		_sandboxJobTenant = new(Property<string>("SandboxJobTenant", model.SandboxJobTenant ?? throw new global::System.NullReferenceException("The feed property 'SandboxJobTenant' is null. Public feeds fields must be initialized in the constructor.")));
		_sandboxJobVerb = new(Property<string>("SandboxJobVerb", model.SandboxJobVerb ?? throw new global::System.NullReferenceException("The feed property 'SandboxJobVerb' is null. Public feeds fields must be initialized in the constructor.")));
		_isSandboxJobRunning = new(Property<bool>("IsSandboxJobRunning", model.IsSandboxJobRunning ?? throw new global::System.NullReferenceException("The feed property 'IsSandboxJobRunning' is null. Public feeds fields must be initialized in the constructor.")));
		_sandboxJobBarTitle = new(Property<string>("SandboxJobBarTitle", model.SandboxJobBarTitle ?? throw new global::System.NullReferenceException("The feed property 'SandboxJobBarTitle' is null. Public feeds fields must be initialized in the constructor.")));
		_sandboxJobBarButtonText = new(Property<string>("SandboxJobBarButtonText", model.SandboxJobBarButtonText ?? throw new global::System.NullReferenceException("The feed property 'SandboxJobBarButtonText' is null. Public feeds fields must be initialized in the constructor.")));
		_showSandboxJobBarButton = new(Property<bool>("ShowSandboxJobBarButton", model.ShowSandboxJobBarButton ?? throw new global::System.NullReferenceException("The feed property 'ShowSandboxJobBarButton' is null. Public feeds fields must be initialized in the constructor.")));
		// Each command calls one model method and ignores its command parameter. Errors go to
		// DefaultErrorHandler. ToggleMenuOpen and LogoutAsync take no token; every other command
		// passes the command's cancellation token to its method.
		ToggleMenuOpen = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(ToggleMenuOpen), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.ToggleMenuOpen() } }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
		// This command and the next eight forward reactive_ct, so cancelling the command reaches
		// the model method.
		DismissSandboxJobBarAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(DismissSandboxJobBarAsync), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.DismissSandboxJobBarAsync(reactive_ct) } }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
		ExitImpersonationAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(ExitImpersonationAsync), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.ExitImpersonationAsync(reactive_ct) } }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
		ClockInFromPromptAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(ClockInFromPromptAsync), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.ClockInFromPromptAsync(reactive_ct) } }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
		ToggleClockAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(ToggleClockAsync), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.ToggleClockAsync(reactive_ct) } }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
		ApplyUpdateAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(ApplyUpdateAsync), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.ApplyUpdateAsync(reactive_ct) } }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
		DismissUpdateAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(DismissUpdateAsync), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.DismissUpdateAsync(reactive_ct) } }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
		RetryWarmupAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(RetryWarmupAsync), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.RetryWarmupAsync(reactive_ct) } }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
		AcknowledgeCopyAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(AcknowledgeCopyAsync), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.AcknowledgeCopyAsync(reactive_ct) } }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
		DismissCopyBarAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(DismissCopyBarAsync), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.DismissCopyBarAsync(reactive_ct) } }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
		// The model's LogoutAsync is called without a token, so the command's cancellation does
		// not reach it.
		LogoutAsync = new global::Uno.Extensions.Reactive.Commands.AsyncCommand(nameof(LogoutAsync), new[] { new global::Uno.Extensions.Reactive.Commands.CommandConfig { Execute = async (reactive_commandParameter, reactive_ct) => await model.LogoutAsync() } }, global::Uno.Extensions.Reactive.Command.DefaultErrorHandler, ctx);
	}

	/// <summary>
	/// Re-raises the model's change with the same name, unchanged. A null or empty name passes
	/// through as is.
	/// </summary>
	private void __Reactive_OnModelPropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs args)
		=> RaisePropertyChanged(args.PropertyName);

	/// <summary>
	/// The model to monitor
	/// </summary>
	public global::Galtaro.Shell.Presentation.MainModel Model => (global::Galtaro.Shell.Presentation.MainModel)__reactiveModel;

	/// <summary>
	/// Returns the feed stored at construction, not its bytes. MainPage awaits the model's own
	/// AvatarBytes, which is the same feed.
	/// </summary>
	public global::Uno.Extensions.Reactive.IListFeed<byte> AvatarBytes => _listFeed;

	/// <summary>
	/// Read-only: the wrapper instance is replaced only when __Reactive_Initialize runs again.
	/// </summary>
	public global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel CurrentEntity => _currentEntity;

	/// <summary>
	/// One of three SolidColorBrush properties; the others are HeaderBackground and
	/// ClockBadgeBrush, plus BroadcastBadgeBrush further down. Each brush comes from the model's
	/// feed as a ready-made brush object.
	/// </summary>
	public global::Microsoft.UI.Xaml.Media.SolidColorBrush HubConnectionBrush
	{
		get => _hubConnectionBrush.GetValue();
		set => _hubConnectionBrush.SetValue(value);
	}

	/// <summary>
	/// Changes to this value raise PropertyChanged("UserInitials"), which is what triggers the
	/// avatar reload in MainPage.
	/// </summary>
	public string UserInitials
	{
		get => _userInitials.GetValue();
		set => _userInitials.SetValue(value);
	}

	/// <summary>
	/// Boolean flags like this one, IsSandbox and IsImpersonating are read and written only through
	/// their bindables; this class holds no copy of the values.
	/// </summary>
	public bool IsLocalDev
	{
		get => _isLocalDev.GetValue();
		set => _isLocalDev.SetValue(value);
	}

	public global::Microsoft.UI.Xaml.Media.SolidColorBrush HeaderBackground
	{
		get => _headerBackground.GetValue();
		set => _headerBackground.SetValue(value);
	}

	public bool IsTokenExpiringSoon
	{
		get => _isTokenExpiringSoon.GetValue();
		set => _isTokenExpiringSoon.SetValue(value);
	}

	/// <summary>
	/// A string value, so the property can be bound directly to text.
	/// </summary>
	public string TokenSecondsLeft
	{
		get => _tokenSecondsLeft.GetValue();
		set => _tokenSecondsLeft.SetValue(value);
	}

	public bool IsSandbox
	{
		get => _isSandbox.GetValue();
		set => _isSandbox.SetValue(value);
	}

	/// <summary>
	/// A string, like TokenSecondsLeft.
	/// </summary>
	public string SandboxCountdown
	{
		get => _sandboxCountdown.GetValue();
		set => _sandboxCountdown.SetValue(value);
	}

	public bool IsImpersonating
	{
		get => _isImpersonating.GetValue();
		set => _isImpersonating.SetValue(value);
	}

	public string ImpersonatingLabel
	{
		get => _impersonatingLabel.GetValue();
		set => _impersonatingLabel.SetValue(value);
	}

	public string FileAs
	{
		get => _fileAs.GetValue();
		set => _fileAs.SetValue(value);
	}

	/// <summary>
	/// EntityId is an int read from its own feed. It can differ from CurrentEntity until both feeds
	/// update.
	/// </summary>
	public int EntityId
	{
		get => _entityId.GetValue();
		set => _entityId.SetValue(value);
	}

	/// <summary>
	/// Set to 0 by MainPage's messaging header button through the model's NumUnreadMessages state.
	/// </summary>
	public int NumUnreadMessages
	{
		get => _numUnreadMessages.GetValue();
		set => _numUnreadMessages.SetValue(value);
	}

	/// <summary>
	/// Set to 0 by MainPage's support header button through the model's NumUnreadSupport state.
	/// </summary>
	public int NumUnreadSupport
	{
		get => _numUnreadSupport.GetValue();
		set => _numUnreadSupport.SetValue(value);
	}

	/// <summary>
	/// Exposed for binding as well as awaited directly from the model by MainPage.
	/// </summary>
	public global::Galtaro.Shell.Models.Navigation.NavViewItemMapping NavViewItemMapping
	{
		get => _navViewItemMapping.GetValue();
		set => _navViewItemMapping.SetValue(value);
	}

	/// <summary>
	/// IsMenuOpen sits beside the ToggleMenuOpen command, which calls the model's ToggleMenuOpen.
	/// </summary>
	public bool IsMenuOpen
	{
		get => _isMenuOpen.GetValue();
		set => _isMenuOpen.SetValue(value);
	}

	public bool IsActionBarOpen
	{
		get => _isActionBarOpen.GetValue();
		set => _isActionBarOpen.SetValue(value);
	}

	/// <summary>
	/// Holds the full clock DTO. The derived texts and brush have their own properties below.
	/// </summary>
	public global::Galtaro.Data.Dto.Clock.ClockStatusDto ClockStatus
	{
		get => _clockStatus.GetValue();
		set => _clockStatus.SetValue(value);
	}

	public global::Microsoft.UI.Xaml.Media.SolidColorBrush ClockBadgeBrush
	{
		get => _clockBadgeBrush.GetValue();
		set => _clockBadgeBrush.SetValue(value);
	}

	public string ClockStatusText
	{
		get => _clockStatusText.GetValue();
		set => _clockStatusText.SetValue(value);
	}

	public string ClockToggleText
	{
		get => _clockToggleText.GetValue();
		set => _clockToggleText.SetValue(value);
	}

	/// <summary>
	/// Its prompt pairs with the ClockInFromPromptAsync command.
	/// </summary>
	public bool IsClockInPromptOpen
	{
		get => _isClockInPromptOpen.GetValue();
		set => _isClockInPromptOpen.SetValue(value);
	}

	public global::Microsoft.UI.Xaml.Visibility LocationButtonVisibility
	{
		get => _locationButtonVisibility.GetValue();
		set => _locationButtonVisibility.SetValue(value);
	}

	/// <summary>
	/// Read by MainPage's flyout handler; the value is the one last delivered by the model's
	/// IsBroadcasting feed.
	/// </summary>
	public bool IsBroadcasting
	{
		get => _isBroadcasting.GetValue();
		set => _isBroadcasting.SetValue(value);
	}

	public global::Microsoft.UI.Xaml.Media.SolidColorBrush BroadcastBadgeBrush
	{
		get => _broadcastBadgeBrush.GetValue();
		set => _broadcastBadgeBrush.SetValue(value);
	}

	public string BroadcastStatusText
	{
		get => _broadcastStatusText.GetValue();
		set => _broadcastStatusText.SetValue(value);
	}

	public string BroadcastToggleText
	{
		get => _broadcastToggleText.GetValue();
		set => _broadcastToggleText.SetValue(value);
	}

	/// <summary>
	/// The link's text comes from the model's feed as is; nothing here checks or builds it.
	/// </summary>
	public string ShareLink
	{
		get => _shareLink.GetValue();
		set => _shareLink.SetValue(value);
	}

	public string ShareStatusText
	{
		get => _shareStatusText.GetValue();
		set => _shareStatusText.SetValue(value);
	}

	public bool IsNavLoading
	{
		get => _isNavLoading.GetValue();
		set => _isNavLoading.SetValue(value);
	}

	/// <summary>
	/// Set to false by MainPage when no menu screen can be opened.
	/// </summary>
	public bool IsContentLoading
	{
		get => _isContentLoading.GetValue();
		set => _isContentLoading.SetValue(value);
	}

	/// <summary>
	/// Pairs with the RetryWarmupAsync command.
	/// </summary>
	public bool WarmupFailed
	{
		get => _warmupFailed.GetValue();
		set => _warmupFailed.SetValue(value);
	}

	public bool IsUpdateBarOpen
	{
		get => _isUpdateBarOpen.GetValue();
		set => _isUpdateBarOpen.SetValue(value);
	}

	/// <summary>
	/// The UpdatePhase enum is bound as is; the separate flags below express parts of it as
	/// booleans.
	/// </summary>
	public global::Galtaro.Shell.Services.UpdatePhase UpdatePhase
	{
		get => _updatePhase.GetValue();
		set => _updatePhase.SetValue(value);
	}

	/// <summary>
	/// An int; any range this progress keeps is set by the model's feed, not checked here.
	/// </summary>
	public int UpdateDownloadProgress
	{
		get => _updateDownloadProgress.GetValue();
		set => _updateDownloadProgress.SetValue(value);
	}

	public bool IsUpdateDownloading
	{
		get => _isUpdateDownloading.GetValue();
		set => _isUpdateDownloading.SetValue(value);
	}

	public bool IsUpdateReady
	{
		get => _isUpdateReady.GetValue();
		set => _isUpdateReady.SetValue(value);
	}

	public bool IsUpdateAvailable
	{
		get => _isUpdateAvailable.GetValue();
		set => _isUpdateAvailable.SetValue(value);
	}

	public string UpdateBarTitle
	{
		get => _updateBarTitle.GetValue();
		set => _updateBarTitle.SetValue(value);
	}

	public string UpdateBarMessage
	{
		get => _updateBarMessage.GetValue();
		set => _updateBarMessage.SetValue(value);
	}

	public string UpdateBarButtonText
	{
		get => _updateBarButtonText.GetValue();
		set => _updateBarButtonText.SetValue(value);
	}

	public bool IsCopyBarOpen
	{
		get => _isCopyBarOpen.GetValue();
		set => _isCopyBarOpen.SetValue(value);
	}

	/// <summary>
	/// The CopyToLocalPhase enum, the counterpart of UpdatePhase for the copy bar.
	/// </summary>
	public global::Galtaro.Shell.Services.CopyToLocalPhase CopyPhase
	{
		get => _copyPhase.GetValue();
		set => _copyPhase.SetValue(value);
	}

	/// <summary>
	/// An int progress value, like UpdateDownloadProgress. IsCopyProgressIndeterminate is a
	/// separate flag below.
	/// </summary>
	public int CopyProgress
	{
		get => _copyProgress.GetValue();
		set => _copyProgress.SetValue(value);
	}

	public string CopyMessage
	{
		get => _copyMessage.GetValue();
		set => _copyMessage.SetValue(value);
	}

	public string CopyTenantName
	{
		get => _copyTenantName.GetValue();
		set => _copyTenantName.SetValue(value);
	}

	public bool IsCopyRunning
	{
		get => _isCopyRunning.GetValue();
		set => _isCopyRunning.SetValue(value);
	}

	public bool IsCopyComplete
	{
		get => _isCopyComplete.GetValue();
		set => _isCopyComplete.SetValue(value);
	}

	public bool IsCopyFailed
	{
		get => _isCopyFailed.GetValue();
		set => _isCopyFailed.SetValue(value);
	}

	/// <summary>
	/// A separate boolean, so the copy progress can show as indeterminate whatever CopyProgress
	/// holds.
	/// </summary>
	public bool IsCopyProgressIndeterminate
	{
		get => _isCopyProgressIndeterminate.GetValue();
		set => _isCopyProgressIndeterminate.SetValue(value);
	}

	public string CopyBarTitle
	{
		get => _copyBarTitle.GetValue();
		set => _copyBarTitle.SetValue(value);
	}

	public string CopyBarButtonText
	{
		get => _copyBarButtonText.GetValue();
		set => _copyBarButtonText.SetValue(value);
	}

	/// <summary>
	/// A flag for showing the copy bar's button; its text is CopyBarButtonText above.
	/// </summary>
	public bool ShowCopyBarButton
	{
		get => _showCopyBarButton.GetValue();
		set => _showCopyBarButton.SetValue(value);
	}

	public bool IsSandboxJobBarOpen
	{
		get => _isSandboxJobBarOpen.GetValue();
		set => _isSandboxJobBarOpen.SetValue(value);
	}

	/// <summary>
	/// The SandboxProgressPhase enum, the sandbox-job counterpart of UpdatePhase and CopyPhase.
	/// </summary>
	public global::Galtaro.Shell.Services.SandboxProgressPhase SandboxJobPhase
	{
		get => _sandboxJobPhase.GetValue();
		set => _sandboxJobPhase.SetValue(value);
	}

	public string SandboxJobMessage
	{
		get => _sandboxJobMessage.GetValue();
		set => _sandboxJobMessage.SetValue(value);
	}

	public string SandboxJobTenant
	{
		get => _sandboxJobTenant.GetValue();
		set => _sandboxJobTenant.SetValue(value);
	}

	public string SandboxJobVerb
	{
		get => _sandboxJobVerb.GetValue();
		set => _sandboxJobVerb.SetValue(value);
	}

	/// <summary>
	/// Running state of the sandbox job, next to the phase enum.
	/// </summary>
	public bool IsSandboxJobRunning
	{
		get => _isSandboxJobRunning.GetValue();
		set => _isSandboxJobRunning.SetValue(value);
	}

	public string SandboxJobBarTitle
	{
		get => _sandboxJobBarTitle.GetValue();
		set => _sandboxJobBarTitle.SetValue(value);
	}

	public string SandboxJobBarButtonText
	{
		get => _sandboxJobBarButtonText.GetValue();
		set => _sandboxJobBarButtonText.SetValue(value);
	}

	/// <summary>
	/// Last bindable property. The commands that follow have no backing Bindable.
	/// </summary>
	public bool ShowSandboxJobBarButton
	{
		get => _showSandboxJobBarButton.GetValue();
		set => _showSandboxJobBarButton.SetValue(value);
	}

	/// <summary>
	/// The commands have private setters, and only __Reactive_Initialize assigns them, so a model
	/// update through __Reactive_BindableInitializeForUpdatedModel replaces every command instance.
	/// This one calls the model's ToggleMenuOpen with no token.
	/// </summary>
	public global::Uno.Extensions.Reactive.IAsyncCommand ToggleMenuOpen
	{
		get;
		private set;
	}

	/// <summary>
	/// Calls the model's DismissSandboxJobBarAsync with the command's token.
	/// </summary>
	public global::Uno.Extensions.Reactive.IAsyncCommand DismissSandboxJobBarAsync
	{
		get;
		private set;
	}

	/// <summary>
	/// Calls the model's ExitImpersonationAsync with the command's token.
	/// </summary>
	public global::Uno.Extensions.Reactive.IAsyncCommand ExitImpersonationAsync
	{
		get;
		private set;
	}

	/// <summary>
	/// Calls the model's ClockInFromPromptAsync with the command's token.
	/// </summary>
	public global::Uno.Extensions.Reactive.IAsyncCommand ClockInFromPromptAsync
	{
		get;
		private set;
	}

	/// <summary>
	/// Calls the model's ToggleClockAsync with the command's token.
	/// </summary>
	public global::Uno.Extensions.Reactive.IAsyncCommand ToggleClockAsync
	{
		get;
		private set;
	}

	/// <summary>
	/// Calls the model's ApplyUpdateAsync with the command's token.
	/// </summary>
	public global::Uno.Extensions.Reactive.IAsyncCommand ApplyUpdateAsync
	{
		get;
		private set;
	}

	/// <summary>
	/// Calls the model's DismissUpdateAsync with the command's token.
	/// </summary>
	public global::Uno.Extensions.Reactive.IAsyncCommand DismissUpdateAsync
	{
		get;
		private set;
	}

	/// <summary>
	/// Calls the model's RetryWarmupAsync with the command's token.
	/// </summary>
	public global::Uno.Extensions.Reactive.IAsyncCommand RetryWarmupAsync
	{
		get;
		private set;
	}

	/// <summary>
	/// Calls the model's AcknowledgeCopyAsync with the command's token.
	/// </summary>
	public global::Uno.Extensions.Reactive.IAsyncCommand AcknowledgeCopyAsync
	{
		get;
		private set;
	}

	/// <summary>
	/// Calls the model's DismissCopyBarAsync with the command's token.
	/// </summary>
	public global::Uno.Extensions.Reactive.IAsyncCommand DismissCopyBarAsync
	{
		get;
		private set;
	}

	/// <summary>
	/// Calls the model's LogoutAsync with no token, like ToggleMenuOpen.
	/// </summary>
	public global::Uno.Extensions.Reactive.IAsyncCommand LogoutAsync
	{
		get;
		private set;
	}

}

/// <summary>The model's generated part: the back reference its view model sets.</summary>
public partial record MainModel
{
	/// <summary>
	/// Set by MainViewModel's constructor to the view model that wraps this model. It stays null
	/// until a view model has been constructed for this instance.
	/// </summary>
	internal object? __reactiveBindableViewModel;
}
