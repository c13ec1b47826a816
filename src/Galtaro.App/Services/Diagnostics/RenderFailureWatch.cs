using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Threading;
using Serilog.Core;
using Serilog.Events;

namespace Galtaro.App.Services.Diagnostics;

/// <summary>
/// Answers a Vulkan device loss the app cannot fix on its own.
///
/// Once the device is lost on the render thread the Vulkan context stays dead and the
/// render thread keeps logging the same error.
///
/// Two parts:
/// - FILTER: once tripped, repeated render-thread errors are reported by
///   IsRepeatedRenderError so they can be dropped from the log.
/// - FALLBACK (Vulkan builds only): a fallback marker is written so the next start
///   uses another graphics backend, the user is told, and the app restarts.
/// </summary>
internal sealed class RenderFailureWatch : ILogEventSink
{
    private const string RenderThreadError = "Render thread error";

    private const string Title = "Galtaro - display problem";

    /// <summary>When set to 1, the fallback exits without restarting the app (for test runs).</summary>
    public const string NoRestartEnvironmentVariableName = "GALTARO_RENDER_FAILURE_NO_RESTART";

    private const uint MB_OK = 0x00000000;
    private const uint MB_ICONWARNING = 0x00000030;
    private const uint MB_SETFOREGROUND = 0x00010000;
    private const uint MB_TOPMOST = 0x00040000;

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    private static extern int MessageBoxW(nint hWnd, string text, string caption, uint type);

    public static readonly RenderFailureWatch Instance = new();

    private int _tripped;

    private RenderFailureWatch()
    {
    }

    /// <summary>
    /// True for a render-thread error once the device has been lost this session,
    /// so the repeats can be dropped.
    /// </summary>
    public bool IsRepeatedRenderError(LogEvent logEvent)
        => Volatile.Read(ref _tripped) != 0
            && logEvent.MessageTemplate.Text.Contains(RenderThreadError, StringComparison.Ordinal);

    public void Emit(LogEvent logEvent)
    {
        // Once tripped, the sink ignores everything, so the fallback runs at most once per
        // process.
        if (Volatile.Read(ref _tripped) != 0 || logEvent.Level < LogEventLevel.Error)
        {
            return;
        }

        // The template text is checked first, then the rendered message, because the device-loss
        // code may only be in a property value.
        if (!RenderBackendLaunch.UsesVulkan
            || (!IsVulkanDeviceLost(logEvent.MessageTemplate.Text)
                && !IsVulkanDeviceLost(logEvent.RenderMessage(formatProvider: null))))
        {
            return;
        }

        // First trip wins.
        if (Interlocked.Exchange(ref _tripped, 1) != 0)
        {
            return;
        }

        // The result tells the prompt whether the next start will really use another backend, and
        // the text shown changes with it.
        var saved = RenderBackendLaunch.WriteFallbackMarker("VK_ERROR_DEVICE_LOST on the render thread (XU-1355)");

        // Prompt on a separate STA thread so the thread that logged the error is not blocked.
        var prompter = new Thread(() => PromptAndRestart(saved))
        {
            Name = "XU-1355 render failure prompt",
            IsBackground = false,
        };

        prompter.SetApartmentState(ApartmentState.STA);
        prompter.Start();
    }

    private static void PromptAndRestart(bool saved)
    {
        var message = saved
            ? "Galtaro lost its connection to the graphics card and can't draw the screen." + Environment.NewLine + Environment.NewLine
              + "Click OK to restart Galtaro. From now on it will use a compatible graphics mode on this PC."
            : "Galtaro lost its connection to the graphics card and can't draw the screen." + Environment.NewLine + Environment.NewLine
              + "Click OK to restart Galtaro. If this happens again, contact support and mention a display problem.";

        MessageBoxW(nint.Zero, message, Title, MB_OK | MB_ICONWARNING | MB_SETFOREGROUND | MB_TOPMOST);

        // Restart unless a test run asked not to, then exit.
        if (Environment.GetEnvironmentVariable(NoRestartEnvironmentVariableName) != "1")
        {
            Restart();
        }

        // Exit runs even when the restart failed or was skipped, so a process that cannot draw is
        // never left running.
        Environment.Exit(0);
    }

    private static void Restart()
    {
        try
        {
            var exePath = Environment.ProcessPath;

            if (exePath is null)
            {
                return;
            }

            // Forward the command line, minus any --impersonate pair.
            var startInfo = new ProcessStartInfo(exePath) { UseShellExecute = false };
            var args = Environment.GetCommandLineArgs();

            // Index 0 is the executable itself. The value that follows --impersonate is skipped
            // along with it.
            for (var i = 1; i < args.Length; i++)
            {
                if (string.Equals(args[i], "--impersonate", StringComparison.OrdinalIgnoreCase))
                {
                    i++;
                    continue;
                }

                startInfo.ArgumentList.Add(args[i]);
            }

            Process.Start(startInfo);
        }
        catch
        {
        }
    }

    /// <summary>
    /// A render-thread error that reports a lost Vulkan device, either by its result
    /// code or by its description.
    /// </summary>
    public static bool IsVulkanDeviceLost(string message)
        => message.Contains(RenderThreadError, StringComparison.Ordinal)
            && (message.Contains("VK_ERROR_DEVICE_LOST", StringComparison.Ordinal)
                || message.Contains("could not wrap the host's Vulkan image", StringComparison.Ordinal));
}
