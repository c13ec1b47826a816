using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;

namespace Galtaro.App.Services.Diagnostics;

/// <summary>
/// XU-1357 — watches the app after it has been relaunched by an update.
///
/// <para>
/// This process starts the app as a child and watches it:
/// </para>
/// <list type="number">
///   <item><description>
///     child still running after <see cref="Window"/> (60 s) → this process just ends;
///   </description></item>
///   <item><description>
///     child closed with exit code 0 → a normal close; ends;
///   </description></item>
///   <item><description>
///     child exited with any other code → starts the app again, up to
///     <see cref="MaxStarts"/> (3) starts in total.
///   </description></item>
/// </list>
///
/// <para>
/// When the first two starts both end in an <em>access violation</em> on a Vulkan
/// machine, the <see cref="RenderBackendLaunch"/> fallback marker is written so the
/// next start runs OpenGL.
/// </para>
/// </summary>
internal static class UpdateRelaunchGuard
{
    /// <summary>
    /// Number of starts before giving up.
    /// </summary>
    private const int MaxStarts = 3;

    /// <summary>
    /// A child still running after this is treated as a successful start.
    /// </summary>
    public static readonly TimeSpan Window = TimeSpan.FromSeconds(60);

    /// <summary>
    /// Setting this to 1 arms the guard even without an updater relaunch; the value is trimmed and
    /// compared exactly, so "true" or "yes" does not count.
    /// </summary>
    public const string ForceEnvironmentVariableName = "GALTARO_RELAUNCH_GUARD";
    /// <summary>
    /// Removed from the child's environment along with the force variable, so that the child does
    /// not arm a guard of its own.
    /// </summary>
    private const string VelopackRestartVariableName = "VELOPACK_RESTART";
    public const string LogFileName = "relaunch-guard.log";

    /// <summary>The exit code that counts towards the fallback marker.</summary>
    private const uint AccessViolation = 0xC0000005;
    /// <summary>
    /// Once the log grows past 64 KiB it is deleted and started over before the next append, so it
    /// stays about that size.
    /// </summary>
    private const long MaxLogBytes = 64 * 1024;

    [DllImport("user32.dll", EntryPoint = "AllowSetForegroundWindow")]
    private static extern bool AllowSetForegroundWindow(int processId);

    /// <summary>
    /// Set by the entry point when the process was relaunched by Velopack's updater.
    /// </summary>
    public static bool RestartedByUpdater { get; set; }

    /// <summary>
    /// Arm the guard only on Windows, for a relaunch by Velopack's updater or when
    /// <see cref="ForceEnvironmentVariableName"/> is set to 1.
    /// </summary>
    public static bool ShouldGuard() =>
        OperatingSystem.IsWindows()
        && (RestartedByUpdater
            || Environment.GetEnvironmentVariable(ForceEnvironmentVariableName)?.Trim() == "1");

    /// <summary>
    /// Runs in place of the app: it starts the app as a child process and returns once the start
    /// counts as settled, a normal close, or a failure it cannot retry.
    /// </summary>
    public static void Run(string[] args)
    {
        // Every failure ends in one log line; an exception never leaves this method.
        try
        {
            // This process never reaches the app's own log setup, so it writes its
            // decision lines itself.
            RenderBackendLaunch.ApplyFromEnvironment();
            Log("armed (" + (RestartedByUpdater ? "Velopack update relaunch" : ForceEnvironmentVariableName + "=1") + "); backend " + RenderBackendLaunch.Configured);

            var vulkanCrashes = 0;
            // Starts are numbered from 1, so a child that crashes on every start yields three
            // starts and three crash lines before the loop gives up.
            for (var start = 1; start <= MaxStarts; start++)
            {
                var stopwatch = Stopwatch.StartNew();
                // The using is scoped to one iteration, so each child's handle is released before
                // the next start.
                using var child = StartChild(args);
                if (child is null)
                {
                    // Cannot restart — then there is nothing to watch either.
                    Log($"start {start}: could not start the app");
                    return;
                }

                // Lets the child bring its window to the foreground.
                AllowSetForegroundWindow(child.Id);

                // The 60 s timeout is cast to int, which means 60000 ms; a child that outlives it
                // is left running without being watched.
                if (!child.WaitForExit(milliseconds: (int)Window.TotalMilliseconds))
                {
                    Log($"start {start}: pid {child.Id} still running after {Window.TotalSeconds:0} s - done");
                    return;
                }

                // ExitCode is read only after WaitForExit has returned true, the point at which it
                // becomes available.
                var exitCode = child.ExitCode;
                if (exitCode == 0)
                {
                    Log($"start {start}: pid {child.Id} closed normally after {stopwatch.Elapsed.TotalSeconds:0.0} s - done");
                    return;
                }

                // The code is cast to uint so that NTSTATUS values print as hex, for example
                // -1073741819 prints as 0xC0000005.
                Log($"start {start}: pid {child.Id} crashed after {stopwatch.Elapsed.TotalSeconds:0.0} s, exit code 0x{(uint)exitCode:X8}");
                if (IsAccessViolation(exitCode))
                {
                    // The count covers every access violation; only start 2 on Vulkan compares it
                    // with the start count.
                    vulkanCrashes++;
                }

                // Checked only at start 2 so the marker is written before the third and last
                // start; vulkanCrashes == 2 means both starts were access violations.
                if (start == 2 && RenderBackendLaunch.UsesVulkan)
                {
                    // Both starts so far died on an access violation: the next launch
                    // should use OpenGL.
                    if (vulkanCrashes == start)
                    {
                        Log(RenderBackendLaunch.WriteFallbackMarker(
                                "the app crashed twice (access violation) within a minute of starting after an update (XU-1357)")
                            ? "wrote the OpenGL fallback marker"
                            : "could not write the OpenGL fallback marker");
                    }
                    else
                    {
                        Log("not an access violation every time - OpenGL fallback marker not written");
                    }
                }
            }

            // Reached only when all three starts crashed.
            Log($"gave up after {MaxStarts} crashes");
        }
        catch (Exception ex)
        {
            Log("guard failed: " + ex.GetType().Name + ": " + ex.Message);
        }
    }

    /// <summary>
    /// Whether the exit code is an access violation.
    /// </summary>
    private static bool IsAccessViolation(int exitCode) => unchecked((uint)exitCode) == AccessViolation;

    /// <summary>
    /// Returns null when the executable path is unknown or when Process.Start returns null; Run
    /// treats both as "cannot start".
    /// </summary>
    private static Process? StartChild(string[] args)
    {
        var executable = Environment.ProcessPath;
        if (executable is null)
        {
            return null;
        }

        // The child runs the same executable in the same working directory, and its arguments are
        // passed one at a time through ArgumentList, so no quoting is needed.
        var startInfo = new ProcessStartInfo(executable)
        {
            UseShellExecute = false,
            WorkingDirectory = Environment.CurrentDirectory,
        };
        foreach (var arg in args)
        {
            startInfo.ArgumentList.Add(arg);
        }

        // Without these the child would arm the guard itself.
        startInfo.Environment.Remove(VelopackRestartVariableName);
        startInfo.Environment.Remove(ForceEnvironmentVariableName);

        return Process.Start(startInfo);
    }

    /// <summary>
    /// Appends next to the fallback marker. Never throws.
    /// </summary>
    private static void Log(string line)
    {
        try
        {
            // The log sits beside the fallback marker; without a marker path nothing is logged.
            var marker = RenderBackendLaunch.FallbackMarkerPath();
            var directory = marker is null ? null : Path.GetDirectoryName(marker);
            if (directory is null)
            {
                return;
            }

            var log = Path.Combine(directory, LogFileName);
            // A simple size cap: an oversized file is dropped completely rather than trimmed.
            if (File.Exists(log) && new FileInfo(log).Length > MaxLogBytes)
            {
                File.Delete(log);
            }

            File.AppendAllText(
                log,
                $"{DateTimeOffset.Now:yyyy-MM-dd HH:mm:ss zzz} [{Environment.ProcessId}] {line}{Environment.NewLine}");
        }
        catch
        {
            // Diagnostics must never be the reason the shell does not start.
        }
    }
}
