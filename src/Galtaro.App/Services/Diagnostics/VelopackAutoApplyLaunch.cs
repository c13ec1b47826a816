using System;
using System.Diagnostics;
using Velopack;
using Velopack.Locators;
using Galtaro.Shell.Services;

namespace Galtaro.App.Services.Diagnostics;

/// <summary>
/// Decides whether the startup apply of a pending update is skipped: when the
/// environment asks for it, or on macOS when the same staged update was already
/// tried once.
/// </summary>
internal static class VelopackAutoApplyLaunch
{
    public const string EnvironmentVariableName = "GALTARO_VELOPACK_NO_AUTOAPPLY";

    /// <summary>
    /// True skips the startup apply. An error, an unknown executable or no newer package all return
    /// false, so the apply goes ahead as usual.
    /// </summary>
    public static bool ShouldSkip()
    {
        // Set for launches that must never apply a pending update at startup.
        if (Environment.GetEnvironmentVariable(EnvironmentVariableName)?.Trim() == "1")
        {
            return true;
        }

        // On macOS, an update that was already tried and did not take is not applied
        // again; the first attempt at a new target is recorded.
        if (!OperatingSystem.IsMacOS())
        {
            return false;
        }

        try
        {
            using var process = Process.GetCurrentProcess();
            var executable = process.MainModule?.FileName;
            if (executable is null)
            {
                return false;
            }

            var locator = new OsxVelopackLocator(null, null);
            var current = locator.CurrentlyInstalledVersion;
            var latest = locator.GetLatestLocalFullPackage();
            // Only a local full package that is strictly newer than the installed version counts
            // as a pending update.
            if (current is null || latest?.Version is null || latest.Version <= current)
            {
                return false;
            }

            var target = latest.Version.ToString();
            // A matching record means this same target was already recorded on an earlier launch
            // and the app is still on an older version, so the apply did not take.
            if (MacUpdateAttempt.Read() == target)
            {
                Console.Error.WriteLine(
                    $"[velopack] update {target} was already tried and did not take; not applying it again at startup.");
                return true;
            }

            // The first attempt at a target is recorded before the apply runs, so the next launch
            // can tell that it was tried.
            MacUpdateAttempt.Write(target);
            return false;
        }
        catch
        {
            return false;
        }
    }
}
