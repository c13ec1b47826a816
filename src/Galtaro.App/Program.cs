/*
 * Entry point that runs the launch helpers in sequence and lets Velopack handle its startup hooks.
 * It stops early when a helper or the update relaunch guard takes over. Otherwise it applies
 * environment-driven settings and starts the Uno host with X11.
 */
using Galtaro.App.Services.Diagnostics;
using Uno.UI.Hosting;
using Velopack;

namespace Galtaro.App;

public static class Program
{
    [STAThread]
    public static void Main(string[] args)
    {
        // Launch helpers, in the order their own comments give; each keeps its own OS guard.
        if (MissingFilesLaunch.ShouldExit(args))
        {
            return;
        }

        VelopackProbeLaunch.RunIfRequested();

        VelopackApp.Build()
            .SetArgs(args)
            .SetAutoApplyOnStartup(!VelopackAutoApplyLaunch.ShouldSkip())
            .OnRestarted(_ => UpdateRelaunchGuard.RestartedByUpdater = true)
            .Run();

        // The restart flag set by OnRestarted above is presumably read here.
        if (UpdateRelaunchGuard.ShouldGuard())
        {
            UpdateRelaunchGuard.Run(args);
            return;
        }

        AppDataProfileLaunch.ApplyFromEnvironment();
        RenderBackendLaunch.ApplyFromEnvironment();

        UnoPlatformHostBuilder.Create()
            .App(() => new App())
            .UseX11()
            .Build()
            .Run();
    }
}
