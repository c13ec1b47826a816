using System;

namespace Galtaro.Shell.Helpers;

/// <summary>Exits the app process.</summary>
internal static class AppShutdown
{
    internal static void Exit()
    {
        // Exit code 0 is used even when exiting for a restart.
        Environment.Exit(0);
    }
}
