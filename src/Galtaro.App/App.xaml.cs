/*
 * Starts the desktop shell. The constructor sets up the global Serilog logger. OnLaunched creates
 * the main window, builds the generic host from the embedded settings and the control and
 * view-model modules, then binds the AppRoot, the theme and the navigation services to that
 * window. Last, it tries the last saved token and shows the login page only when that fails.
 * Window bounds are restored after activation and saved on close, through the per-user UI
 * preference service under one key. MainWindow and Host are set once, in OnLaunched, and both
 * bounds methods depend on them.
 */
using Galtaro.App.Infrastructure;
using Galtaro.App.Services.Diagnostics;
using Galtaro.App.Services.Navigation;
using Galtaro.App.Services.Notifications;
using Galtaro.Components.Docking;
using Galtaro.Components.Docking.Platform;
using Galtaro.Shell.Extensions;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Authentication;
using Galtaro.Shell.Services.CustomControl;
using Galtaro.Shell.Services.LocalStorage;
using Galtaro.Shell.Services.Navigation;
using Galtaro.Shell.Services.Notifications;
using PetContainment.Extensions;
using QuickBooksOnline;
using TenantAdmin.Extensions;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Serilog;
using Windows.Graphics;

namespace Galtaro.App;

public partial class App : Application
{
    /// <summary>
    /// Preference key for the main window's saved bounds, shared by the restore and save paths.
    /// </summary>
    private const string MainWindowKey = "MainWindow";
    /// <summary>
    /// Used both as the window title and as the title handed to the login page.
    /// </summary>
    private const string Title = "Galtaro CRM";

    public App()
    {
        // The log file lives in the app's local folder, which exists only once the Application base
        // constructor has read the app's identity: so the logger is set up here, not in Main.
        var logger = new LoggerConfiguration().MinimumLevel.Information();
        DesktopLogFile.Configure(logger);
        Log.Logger = logger.CreateLogger();

        InitializeComponent();
    }

    public Window? MainWindow { get; private set; }

    public IHost? Host { get; private set; }

    protected override async void OnLaunched(LaunchActivatedEventArgs args)
    {
        MainWindow = new Window { Title = Title };
        // Built before the host so the finished registry can be passed into AddGaltaroShellCore.
        var controls = new ControlRegistry()
            .AddShellControls()
            .AddPetContainmentControls()
            .RegisterQuickBooksOnlineControls()
            .AddTenantAdminControls();

        // With dispose: true, the Serilog provider disposes the static Log.Logger when the host's
        // logging shuts down.
        Host = new HostBuilder()
            .ConfigureAppConfiguration(config => config.AddJsonStream(OpenSettings()))
            .ConfigureLogging(logging => logging.AddSerilog(dispose: true))
            .ConfigureServices((context, services) =>
            {
                services.AddGaltaroShellViewModels();
                services.AddGaltaroShellCore(context.Configuration, controls);
                services.AddGaltaroPetContainmentViewModels();
                services.AddQuickBooksOnline();
                services.AddGaltaroTenantAdminViewModels();
                // Registered once as the concrete type, and the interface resolves to that same
                // instance, so SetRoot on the concrete service also affects NavigateToLogin
                // through the interface.
                services.AddSingleton<AppNavigationService>();
                services.AddSingleton<IAppNavigationService>(sp => sp.GetRequiredService<AppNavigationService>());
                // The factory reads MainWindow when the service is first resolved; MainWindow is
                // already set above, so it receives the real window.
                services.AddSingleton<IDesktopNotificationService>(sp =>
                    new Win32DesktopNotificationService(sp.GetRequiredService<ILogger<Win32DesktopNotificationService>>()) { HostWindow = MainWindow });
                // Created eagerly while the host is configured: Win32 services bound to the main
                // window on Windows, otherwise the shared docked-only instance.
                services.AddSingleton<IDockPlatformServices>(OperatingSystem.IsWindows()
                    ? new Win32DockPlatformServices { HostWindow = MainWindow }
                    : DockedOnlyPlatformServices.Instance);
            })
            .Build();

        var services = Host.Services;
        ServiceLocator.Initialize(services);
        WindowIconWin32.Apply(MainWindow, Path.Combine(AppContext.BaseDirectory, "Galtaro.ico"));

        var root = new AppRoot();
        // Given the provider before becoming window content, so every later SetContent can pass it
        // on to the page.
        root.SetServiceProvider(services);
        MainWindow.Content = root;
        // The saved light/dark/system choice is applied to the shell root (and to it again on each change).
        services.GetRequiredService<Galtaro.Shell.Services.Theming.IUiAppThemeService>().AttachRoot(root);
        services.GetRequiredService<Galtaro.Shell.Services.Theming.IUiAppThemeService>().ApplySaved();

        // Created here, on the UI thread: the navigator captures this thread's dispatcher queue.
        services.GetRequiredService<AppNavigationService>().SetRoot(root);
        // IconHelper receives the UI thread's dispatcher queue, because OnLaunched runs on that
        // thread.
        IconHelper.InitializeDispatcher(DispatcherQueue.GetForCurrentThread());

        // Subscribed before activation, so a close at any point after launch still saves the
        // bounds.
        MainWindow.Closed += (_, _) => SaveMainWindowBounds();
        MainWindow.Activate();
        // Runs as async void after Activate and is not awaited, so the token check below can begin
        // before the bounds are applied.
        RestoreMainWindowBounds();

        // A false result means no reusable token was found, and the user is sent to the login page
        // instead.
        if (!await services.GetRequiredService<IGaltaroAuthenticationService>().TryUseLastValidTokenAsync())
        {
            services.GetRequiredService<IAppNavigationService>().NavigateToLogin(Title);
        }
    }

    /// <summary>Puts the main window back where the user left it (saved per user in the UI preferences).</summary>
    public async void RestoreMainWindowBounds()
    {
        // Also returns quietly when it is called before OnLaunched has created the window and the
        // host.
        if (MainWindow is null || Host is null)
        {
            return;
        }

        var bounds = await Host.Services.GetRequiredService<IUiPreferenceService>().GetWindowBoundsAsync(MainWindowKey);
        // With nothing saved, the window keeps its default position and size.
        if (bounds is null)
        {
            return;
        }

        // The saved rectangle is applied first and maximize comes after, so leaving maximized
        // returns the window to the saved size.
        MainWindow.AppWindow.MoveAndResize(new RectInt32(bounds.X, bounds.Y, bounds.Width, bounds.Height));
        if (bounds.IsMaximized && MainWindow.AppWindow.Presenter is OverlappedPresenter presenter)
        {
            presenter.Maximize();
        }
    }

    // The counterpart of RestoreMainWindowBounds: kept per user, so nothing is saved before a sign-in.
    private void SaveMainWindowBounds()
    {
        // The null-forgiving operators hold because this handler is attached only after OnLaunched
        // has set both MainWindow and Host.
        var window = MainWindow!.AppWindow;
        // Position and size are read as they are, so for a maximized window they are its maximized
        // bounds, stored together with the flag.
        var maximized = window.Presenter is OverlappedPresenter { State: OverlappedPresenterState.Maximized };
        // The Closed handler is synchronous, so the save task is discarded rather than awaited.
        _ = Host!.Services.GetRequiredService<IUiPreferenceService>().SetWindowBoundsAsync(
            MainWindowKey,
            new WindowBounds(window.Position.X, window.Position.Y, window.Size.Width, window.Size.Height, maximized));
    }

    // The embedded appsettings.json (the launch helpers read the same resource).
    private static Stream OpenSettings() =>
        typeof(App).Assembly.GetManifestResourceStream("Galtaro.App.appsettings.json")
        ?? throw new InvalidOperationException("appsettings.json is not embedded.");
}
