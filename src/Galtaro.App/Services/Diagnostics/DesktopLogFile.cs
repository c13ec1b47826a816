using System;
using System.IO;
using Serilog;
using Serilog.Events;
using Windows.Storage;

namespace Galtaro.App.Services.Diagnostics;

/// <summary>
/// XU-1374 — a local log file as evidence for a field failure.
///
/// <para>
/// One file per day under the package's own local-data directory, pruned to a week,
/// each file capped at 10 MB before it rolls over. Repeated render errors are filtered
/// out before they reach any sink, file included.
/// </para>
/// </summary>
internal static class DesktopLogFile
{
    /// <summary>Where the file went.</summary>
    public static string? Directory { get; private set; }

    /// <param name="logger">The configuration the sinks are added to.</param>
    public static void Configure(LoggerConfiguration logger)
    {
        // Render failures are watched first; repeats of the same render error are dropped.
        logger.WriteTo.Sink(RenderFailureWatch.Instance);
        // The watch sink is registered before the filter, and the filter is applied to the same
        // configuration, so repeated render errors are kept out of every sink.
        logger.Filter.ByExcluding(RenderFailureWatch.Instance.IsRepeatedRenderError);

        try
        {
            // ApplicationData.Current can throw when there is no package data folder; the catch
            // then leaves the file sink unconfigured and Directory null.
            var directory = Path.Combine(ApplicationData.Current.LocalFolder.Path, "Logs");
            System.IO.Directory.CreateDirectory(directory);

            // Information, not Debug: the file is meant to be read on a machine that
            // cannot be rebuilt with more logging.
            logger.WriteTo.File(
                Path.Combine(directory, "galtaro-.log"),
                restrictedToMinimumLevel: LogEventLevel.Information,
                rollingInterval: RollingInterval.Day,
                retainedFileCountLimit: 7,
                fileSizeLimitBytes: 10L * 1024 * 1024,
                rollOnFileSizeLimit: true,
                shared: true,
                outputTemplate: "{Timestamp:yyyy-MM-dd HH:mm:ss.fff zzz} [{Level:u3}] {SourceContext}: {Message:lj}{NewLine}{Exception}");

            // Set only after the file sink has been added, so a non-null value means the file sink
            // exists.
            Directory = directory;
        }
        catch (Exception)
        {
            // No local-data folder: the sinks already configured are untouched.
        }
    }
}
