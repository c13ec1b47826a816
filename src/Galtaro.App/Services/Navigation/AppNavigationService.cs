using Galtaro.Api.Client.Infrastructure;
using Galtaro.Shell.Services.Navigation;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;

namespace Galtaro.App.Services.Navigation;

public sealed class AppNavigationService(IGaltaroClient client, ILogger<AppNavigationService> logger) : IAppNavigationService
{
    /// <summary>
    /// Captured at construction, so the service must be created on the UI thread; every navigation
    /// is marshalled back onto that thread's queue.
    /// </summary>
    private readonly DispatcherQueue _dispatcherQueue = DispatcherQueue.GetForCurrentThread();
    private readonly IGaltaroClient _client = client;
    private readonly ILogger<AppNavigationService> _logger = logger;
    private AppRoot? _root;

    // Duplicate-build guard: the auth token the main surface was last built for.
    // NavigateToMain rebuilds the whole main surface, so a second call carrying the
    // same token is a duplicate and is skipped.
    private string? _mainSurfaceAuthToken;

    public void SetRoot(AppRoot root) => _root = root;

    // Called when the main surface was set directly at startup. Memoizes the token
    // so a later NavigateToMain with the same token doesn't rebuild a surface
    // that's already up.
    public void MarkMainSurfaceShowing()
    {
        _mainSurfaceAuthToken = _client.AuthToken;
        _logger.LogWarning("Startup: main surface set directly; duplicate-build guard armed.");
    }

    public void NavigateToMain(string? windowTitle = null) => Navigate(
        () => Shell.Presentation.MainSurfaceFactory.Create(_client),
        windowTitle,
        restoreBounds: true,
        skipIf: () =>
        {
            // A null token never matches, so a signed-out client always rebuilds.
            var token = _client.AuthToken;
            if (token is not null && string.Equals(token, _mainSurfaceAuthToken, StringComparison.Ordinal))
            {
                _logger.LogWarning("Navigation: main surface already showing for this token — skipping rebuild.");
                return true;
            }

            _logger.LogWarning(
                "Navigation: building main surface (guard memo was {MemoState}).",
                _mainSurfaceAuthToken is null ? "unset" : "a different token");
            // Arming the memo before the build means a second queued call with the same token is
            // skipped even while the first is still pending.
            _mainSurfaceAuthToken = token;
            return false;
        });

    public void NavigateToLogin(string? windowTitle = null) => Navigate(
        // Leaving the main surface clears the memo so the next sign-in rebuilds it;
        // the login page itself is never skipped.
        () => new Shell.Presentation.LoginPage(),
        windowTitle,
        restoreBounds: false,
        skipIf: () =>
        {
            // Cleared on the UI thread in queue order, so a login queued between two main
            // navigations forces the second one to rebuild.
            _mainSurfaceAuthToken = null;
            return false;
        });

    // The window title is applied even when skipIf reports the page is already showing.
    private void Navigate(Func<UIElement> pageFactory, string? windowTitle, bool restoreBounds, Func<bool>? skipIf = null)
    {
        // Work runs later on the UI thread, so a missing root throws there rather than to the
        // caller, and a failed enqueue drops the navigation silently.
        _dispatcherQueue.TryEnqueue(() =>
        {
            if (_root is null)
            {
                throw new InvalidOperationException("AppRoot not initialized. Call SetRoot before navigating.");
            }
            if (windowTitle is not null && Application.Current is App app && app.MainWindow is not null)
            {
                app.MainWindow.Title = windowTitle;
            }

            // The title is applied before this check on purpose, so a skipped rebuild still
            // retitles the window.
            if (skipIf?.Invoke() == true)
            {
                return;
            }

            // The page factory runs only after the skip check, so a duplicate request never
            // constructs a second main surface.
            _root.SetContent(pageFactory());

            if (restoreBounds && Application.Current is App appMain)
            {
                appMain.RestoreMainWindowBounds();
            }
        });
    }
}
