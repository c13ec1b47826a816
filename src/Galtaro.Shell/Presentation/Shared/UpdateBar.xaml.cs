/*
 * Renders the app's update status into an InfoBar, a progress bar, an action button and a
 * release-notes link, reading state from the update coordinator and the what's-new service
 * resolved in the constructor. Loaded subscribes to both services' Changed events and renders
 * once, and Unloaded detaches them. Each Changed event queues a full Render on the dispatcher
 * captured at construction. Render recomputes every displayed property from current service state,
 * so repeated or out-of-order events just redraw the same result. Clicks forward to the services,
 * and the help link opens an article in-app or falls back to the system browser.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;
using Windows.System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using DispatcherQueue = Microsoft.UI.Dispatching.DispatcherQueue;
using Uno.Extensions.Navigation.UI;
using Galtaro.Data.Dto.WhatsNew;
using Galtaro.Shell.Presentation.Support;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Links;

namespace Galtaro.Shell.Presentation.Shared;

// The app-wide auto-update status bar. State lives in IUpdateCoordinator
// and IWhatsNewService; this only renders it and wires the buttons.
public sealed partial class UpdateBar : UserControl
{
    private readonly IUpdateCoordinator _updates;
    private readonly IWhatsNewService _whatsNew;
    private readonly DispatcherQueue _dispatcher;
    /// <summary>
    /// True while both Changed handlers are attached; Subscribe and Unsubscribe check and flip it
    /// so each attach or detach happens once per Loaded/Unloaded cycle.
    /// </summary>
    private bool _subscribed;

    public UpdateBar()
    {
        InitializeComponent();

        // Fall back to the root service provider for elements living
        // outside a navigation region.
        var root = Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider;
        _updates = root.GetRequiredService<IUpdateCoordinator>();
        _whatsNew = root.GetRequiredService<IWhatsNewService>();

        // Taken on the constructing thread so OnStateChanged can run Render there even when
        // Changed is raised from another thread.
        _dispatcher = DispatcherQueue.GetForCurrentThread();

        // Guard the subscription so a repeated Loaded can't double-subscribe.
        Loaded += (_, _) => Subscribe();
        // Detaching matters because the services' event lists hold delegates referencing this
        // control and would otherwise keep it reachable after it leaves the tree.
        Unloaded += (_, _) => Unsubscribe();
    }

    private void Subscribe()
    {
        if (_subscribed)
        {
            return;
        }

        _subscribed = true;
        _updates.Changed += OnStateChanged;
        _whatsNew.Changed += OnStateChanged;
        // Renders right away so the bar shows any state that changed before loading or while
        // unsubscribed.
        Render();
    }

    private void Unsubscribe()
    {
        if (!_subscribed)
        {
            return;
        }

        _subscribed = false;
        _updates.Changed -= OnStateChanged;
        _whatsNew.Changed -= OnStateChanged;
    }

    /// <summary>
    /// Render reads live state, not the event args, so dropped or merged enqueues lose nothing but
    /// a redraw.
    /// </summary>
    private void OnStateChanged(object? sender, EventArgs e)
        => _dispatcher.TryEnqueue(Render);

    private void Render()
    {
        var phase = _updates.Phase;
        var isDownloading = phase == UpdatePhase.Downloading;
        var impact = _updates.Impact;

        Bar.IsOpen = _updates.IsBarOpen;
        // IsPreparing only counts during Downloading: Downloading with IsPreparing true gives the
        // title "Preparing update" and an indeterminate bar, while IsPreparing in the Ready phase
        // is ignored.
        var preparing = isDownloading && _updates.IsPreparing;
        Bar.Title = preparing ? "Preparing update" : Title(phase, impact);
        // The impact lead prefixes every body text; an Important release in the Failed phase shows
        // the restart plea followed by the failure text.
        Bar.Message = ImpactLead(impact) + (preparing
            ? "Download complete — getting the new version ready. This can take a minute or two. Keep working — we'll let you know when it's ready."
            : Message(phase, _updates.Progress));
        // A release flagged important can't be closed;
        // everything else keeps the close button and lets them dismiss.
        Bar.IsClosable = impact != WhatsNewImpactEnum.Important;
        Bar.Severity = impact == WhatsNewImpactEnum.Important
            ? InfoBarSeverity.Warning
            : InfoBarSeverity.Informational;
        ActionButton.Content = ButtonText(phase);
        // ButtonText has no Downloading case, so its fallback label would appear if the button
        // were not collapsed in that phase.
        ActionButton.Visibility = isDownloading ? Visibility.Collapsed : Visibility.Visible;

        DownloadProgress.IsIndeterminate = preparing;
        // Set even while hidden or indeterminate; it is the same value Message prints with a
        // percent sign.
        DownloadProgress.Value = _updates.Progress;
        DownloadProgress.Visibility = isDownloading ? Visibility.Visible : Visibility.Collapsed;

        // Show the release-notes link while there are pending items and
        // the pending notes can be shown.
        var hasPending = _whatsNew.PendingItemCount > 0;
        WhatsNewLink.Visibility = hasPending && _whatsNew.CanShowPending
            ? Visibility.Visible
            : Visibility.Collapsed;
    }

    /// <summary>
    /// One handler serves every label ButtonText produces (Download, Retry, Restart Now); what
    /// happens is left to ApplyAsync.
    /// </summary>
    private async void ActionButton_Click(object sender, RoutedEventArgs e)
        => await _updates.ApplyAsync();

    /// <summary>
    /// Only reachable when IsClosable is true, that is, for any impact other than Important.
    /// </summary>
    private void Bar_CloseButtonClick(InfoBar sender, object args)
        => _updates.Dismiss();

    private void WhatsNewLink_Click(object sender, RoutedEventArgs e)
        => _whatsNew.RequestShowPending();

    // Opens the updates help article in-app, or in the system browser when
    // no in-app opener is set or it doesn't handle the article.
    private const string UpdatesArticleSlug = "app-updates";

    private async void HowUpdatesWorkLink_Click(object sender, RoutedEventArgs e)
    {
        try
        {
            var open = InAppLinkRouter.ArticleOpener;
            // The null check short-circuits, so the opener is only called when set; a false result
            // means it did not handle the slug.
            if (open == null || !await open(UpdatesArticleSlug, null))
            {
                await Launcher.LaunchUriAsync(SupportArticleFeed.DocUri(UpdatesArticleSlug));
            }
        }
        catch (Exception ex)
        {
            // Both the logger factory lookup and logger creation are null-tolerant, so a missing
            // logging service leaves the failure silent instead of throwing from an async void
            // handler.
            var loggerFactory = ServiceLocator.GetService<ILoggerFactory>();
            loggerFactory?.CreateLogger<UpdateBar>()
                .LogWarning(ex, "UpdateBar: opening the updates article failed.");
        }
    }

    // Impact-specific title, except while downloading or after a failure,
    // where the phase-keyed title is always used.
    private static string Title(UpdatePhase phase, WhatsNewImpactEnum impact) => phase switch
    {
        UpdatePhase.Downloading or UpdatePhase.Failed => Title(phase),
        _ => impact switch
        {
            WhatsNewImpactEnum.Important => "Important update",
            WhatsNewImpactEnum.Minor => "Minor update available",
            _ => Title(phase),
        },
    };

    // Prefix (or empty) inserted at the start of the body line.
    private static string ImpactLead(WhatsNewImpactEnum impact) => impact switch
    {
        WhatsNewImpactEnum.Important => "This update fixes something important — please restart as soon as you can. ",
        // Manual-update Macs install it themselves.
        WhatsNewImpactEnum.Minor => MacUpdateMode.IsManual
            ? "Only small changes — install it whenever it suits you. "
            : "Only small changes; it installs itself the next time you open the app. ",
        _ => string.Empty,
    };

    /// <summary>
    /// Used directly for Downloading and Failed and as the fallback of the impact overload: Ready
    /// with Important gives "Important update", Ready with no matching impact gives "Update ready
    /// to install".
    /// </summary>
    private static string Title(UpdatePhase phase) => phase switch
    {
        UpdatePhase.Downloading => "Downloading update",
        UpdatePhase.Ready => "Update ready to install",
        UpdatePhase.Failed => "Download failed",
        _ => "New version available",
    };

    /// <summary>
    /// The percentage only appears in the Downloading text; other phases ignore pct.
    /// </summary>
    private static string Message(UpdatePhase phase, int pct) => phase switch
    {
        UpdatePhase.Downloading => $"Downloading the new version in the background… {pct}%. Keep working — we'll let you know when it's ready.",
        UpdatePhase.Ready => "Download complete. Click 'Restart Now' when you're ready.",
        UpdatePhase.Failed => "The download didn't complete. It will try again shortly, or you can retry now.",
        // Manual-update Macs get step-by-step install instructions
        // instead of the background download message.
        _ => MacUpdateMode.IsManual
            ? "A new version is ready. Updating takes about a minute and leaves your data and sign-in untouched:\n" +
              "1.  Click Download below. The file (Galtaro.App-osx.dmg) saves to your Downloads folder.\n" +
              "2.  Double-click it. A window opens with Galtaro.App and your Applications folder.\n" +
              "3.  Drag Galtaro.App onto Applications. When macOS asks, choose Replace.\n" +
              "4.  Quit this window, then reopen Galtaro.App from Applications. You're on the new version."
            : "A new version is available and will download in the background.",
    };

    /// <summary>
    /// Manual-update Macs get "Download", matching the button named in step 1 of the instructions
    /// Message shows.
    /// </summary>
    private static string ButtonText(UpdatePhase phase) => phase switch
    {
        UpdatePhase.Ready => "Restart Now",
        UpdatePhase.Failed => "Retry",
        _ => MacUpdateMode.IsManual ? "Download" : "Download Update",
    };
}
