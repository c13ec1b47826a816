/*
 * Makes a MainModel available to XAML binding by wrapping it in a view model derived from
 * BindableViewModelBase. The shell state is held as Bindable<T> fields: brushes, labels, flags,
 * counters, and update, copy and sandbox job progress. The current entity has its own bindable
 * wrapper. The public constructor takes seventeen services, builds the MainModel from them in the
 * same order, and passes it to the constructor overload that accepts a model. When the reactive
 * feed configuration enables state restoration under hot reload, the constructor also records each
 * service with its declared type and parameter name in __reactiveModelArgs.
 */
namespace Galtaro.Shell.Presentation;

[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[global::Uno.Extensions.Reactive.Bindings.Bindable(typeof(MainModel))]
public partial class MainViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
    /// <summary>
    /// Hidden from editor completion by EditorBrowsableState.Never but still protected, so code in
    /// this partial class and in derived types can reach it. Because it is typed as object, any use
    /// of it as the model needs a cast.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    protected object __reactiveModel;
    /// <summary>
    /// Starts as null and is replaced only in the public constructor when hot reload state
    /// restoration is on, so any reader must treat null as the normal case. Each tuple holds the
    /// declared parameter type, the parameter name spelled exactly as in the constructor signature,
    /// and the instance that was passed.
    /// </summary>
    private global::System.ValueTuple<global::System.Type, string, object>[] __reactiveModelArgs = null;
    /// <summary>
    /// Held as a list feed rather than a Bindable&lt;T&gt;, so it carries a reactive sequence of
    /// byte values instead of a single bound value.
    /// </summary>
    private global::Uno.Extensions.Reactive.IListFeed<byte> _listFeed;
    /// <summary>
    /// Unlike the fields around it, the current entity uses a dedicated bindable view model type
    /// rather than the generic Bindable&lt;T&gt; wrapper.
    /// </summary>
    private global::Galtaro.Data.Dto.Entities.BindableCurrentEntityDtoViewModel _currentEntity;
    /// <summary>
    /// Each Bindable&lt;T&gt; field from here on holds one value in the form the XAML side uses as
    /// is. Colours are SolidColorBrush, visibility is Visibility, and counts and progress are int,
    /// so no conversion step sits between these fields and the view.
    /// </summary>
    private global::Uno.Extensions.Reactive.Bindings.Bindable<global::Microsoft.UI.Xaml.Media.SolidColorBrush> _hubConnectionBrush;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _userInitials;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isLocalDev;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<global::Microsoft.UI.Xaml.Media.SolidColorBrush> _headerBackground;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isTokenExpiringSoon;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _tokenSecondsLeft;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isSandbox;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _sandboxCountdown;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isImpersonating;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _impersonatingLabel;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _fileAs;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _entityId;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _numUnreadMessages;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _numUnreadSupport;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<global::Galtaro.Shell.Models.Navigation.NavViewItemMapping> _navViewItemMapping;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isMenuOpen;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isActionBarOpen;
    /// <summary>
    /// The clock group keeps the raw ClockStatusDto next to values already shaped for display
    /// (badge brush, status text, toggle text) and a prompt flag. The raw status and the displayed
    /// text are therefore separate bindings.
    /// </summary>
    private global::Uno.Extensions.Reactive.Bindings.Bindable<global::Galtaro.Data.Dto.Clock.ClockStatusDto> _clockStatus;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<global::Microsoft.UI.Xaml.Media.SolidColorBrush> _clockBadgeBrush;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _clockStatusText;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _clockToggleText;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isClockInPromptOpen;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<global::Microsoft.UI.Xaml.Visibility> _locationButtonVisibility;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isBroadcasting;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<global::Microsoft.UI.Xaml.Media.SolidColorBrush> _broadcastBadgeBrush;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _broadcastStatusText;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _broadcastToggleText;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _shareLink;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _shareStatusText;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isNavLoading;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isContentLoading;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _warmupFailed;
    /// <summary>
    /// The update bar pairs one UpdatePhase value with three bool flags (downloading, ready,
    /// available), an int download progress, and separate title, message and button text. Each
    /// piece of the bar binds to its own field.
    /// </summary>
    private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isUpdateBarOpen;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<global::Galtaro.Shell.Services.UpdatePhase> _updatePhase;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _updateDownloadProgress;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isUpdateDownloading;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isUpdateReady;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isUpdateAvailable;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _updateBarTitle;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _updateBarMessage;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _updateBarButtonText;
    /// <summary>
    /// The copy bar follows the same shape with a CopyToLocalPhase. It has both an int progress and
    /// an indeterminate flag, plus running, complete and failed flags. A separate bool controls
    /// whether its button is shown at all, apart from the button text.
    /// </summary>
    private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isCopyBarOpen;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<global::Galtaro.Shell.Services.CopyToLocalPhase> _copyPhase;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<int> _copyProgress;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _copyMessage;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _copyTenantName;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isCopyRunning;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isCopyComplete;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isCopyFailed;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isCopyProgressIndeterminate;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _copyBarTitle;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _copyBarButtonText;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _showCopyBarButton;
    /// <summary>
    /// The sandbox job bar repeats the copy bar pattern around a SandboxProgressPhase, but with
    /// tenant and verb strings in place of any numeric progress field.
    /// </summary>
    private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isSandboxJobBarOpen;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<global::Galtaro.Shell.Services.SandboxProgressPhase> _sandboxJobPhase;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _sandboxJobMessage;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _sandboxJobTenant;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _sandboxJobVerb;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _isSandboxJobRunning;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _sandboxJobBarTitle;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<string> _sandboxJobBarButtonText;
    private global::Uno.Extensions.Reactive.Bindings.Bindable<bool> _showSandboxJobBarButton;

    /// <summary>
    /// The this(...) initializer runs before the constructor body, so the MainModel is already
    /// built and handed over before the hot reload check below. Every argument goes straight
    /// through to the MainModel constructor in parameter order.
    /// </summary>
    public MainViewModel(
        Galtaro.Shell.Services.Authentication.IGaltaroAuthenticationService authentication,
        global::Galtaro.Api.Client.Infrastructure.IGaltaroClient client,
        Galtaro.Shell.Services.Messaging.IMessagingService messagingService,
        Galtaro.Shell.Services.Support.ISupportService supportService,
        global::Galtaro.Shell.Services.ICurrentEntityService entityContext,
        global::Galtaro.Shell.Models.IControlRegistry controlRegistry,
        Galtaro.Shell.Services.Navigation.INavigationCandidateResolver navResolver,
        Galtaro.Shell.Services.Hub.IHubService hub,
        Galtaro.Shell.Services.Caching.ICacheService cacheService,
        Galtaro.Shell.Services.ICurrentUserAvatarService avatarService,
        Galtaro.Shell.Services.IUpdateService updateService,
        Galtaro.Shell.Services.ICopyToLocalService copyToLocalService,
        Galtaro.Shell.Services.ISandboxProgressService sandboxProgress,
        Galtaro.Shell.Services.Device.IDeviceService deviceService,
        Galtaro.Shell.Services.Location.ILocationBroadcastService locationBroadcast,
        Galtaro.Shell.Services.Capabilities.ICapabilityService capabilities,
        global::Microsoft.Extensions.Logging.ILogger<global::Galtaro.Shell.Presentation.MainModel> logger)
        : this(new global::Galtaro.Shell.Presentation.MainModel(authentication, client, messagingService, supportService, entityContext, controlRegistry, navResolver, hub, cacheService, avatarService, updateService, copyToLocalService, sandboxProgress, deviceService, locationBroadcast, capabilities, logger))
    {
        // HasFlag tests only the RestoreState bit. Any effective hot reload setting without that
        // bit leaves __reactiveModelArgs null, and the array is never allocated.
        if(global::Uno.Extensions.Reactive.Config.FeedConfiguration.EffectiveHotReload.HasFlag(global::Uno.Extensions.Reactive.Config.HotReloadSupport.RestoreState))
        {
            // The seventeen entries mirror the constructor parameters one to one in order, name
            // and declared type. Adding, removing or renaming a parameter means updating this list
            // and the MainModel call together; otherwise the recorded names and types stop
            // matching this constructor's signature.
            __reactiveModelArgs = new (global::System.Type Type, string Name, object Value)[]{
                               (typeof(Galtaro.Shell.Services.Authentication.IGaltaroAuthenticationService), "authentication", authentication),
                               (typeof(global::Galtaro.Api.Client.Infrastructure.IGaltaroClient), "client", client),
                               (typeof(Galtaro.Shell.Services.Messaging.IMessagingService), "messagingService", messagingService),
                               (typeof(Galtaro.Shell.Services.Support.ISupportService), "supportService", supportService),
                               (typeof(global::Galtaro.Shell.Services.ICurrentEntityService), "entityContext", entityContext),
                               (typeof(global::Galtaro.Shell.Models.IControlRegistry), "controlRegistry", controlRegistry),
                               (typeof(Galtaro.Shell.Services.Navigation.INavigationCandidateResolver), "navResolver", navResolver),
                               (typeof(Galtaro.Shell.Services.Hub.IHubService), "hub", hub),
                               (typeof(Galtaro.Shell.Services.Caching.ICacheService), "cacheService", cacheService),
                               (typeof(Galtaro.Shell.Services.ICurrentUserAvatarService), "avatarService", avatarService),
                               (typeof(Galtaro.Shell.Services.IUpdateService), "updateService", updateService),
                               (typeof(Galtaro.Shell.Services.ICopyToLocalService), "copyToLocalService", copyToLocalService),
                               (typeof(Galtaro.Shell.Services.ISandboxProgressService), "sandboxProgress", sandboxProgress),
                               (typeof(Galtaro.Shell.Services.Device.IDeviceService), "deviceService", deviceService),
                               (typeof(Galtaro.Shell.Services.Location.ILocationBroadcastService), "locationBroadcast", locationBroadcast),
                               (typeof(Galtaro.Shell.Services.Capabilities.ICapabilityService), "capabilities", capabilities),
                               (typeof(global::Microsoft.Extensions.Logging.ILogger<global::Galtaro.Shell.Presentation.MainModel>), "logger", logger)
                           };
        }
    }
}
