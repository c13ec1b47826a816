using System;
using Velopack;
using Velopack.Locators;
using Velopack.Sources;

namespace Galtaro.App.Services.Diagnostics;

/// <summary>
/// A read-only window onto what Velopack believes about this installation, switched
/// on with <c>GALTARO_VELOPACK_PROBE=1</c>. It changes nothing and checks nothing over
/// the network.
///
/// <para>Every line goes to stderr, so a build that closes early still leaves a
/// record of how far the probe got.</para>
/// </summary>
internal static class VelopackProbeLaunch
{
    public const string EnvironmentVariableName = "GALTARO_VELOPACK_PROBE";
    private const string Prefix = "[velopack-probe]";

    public static void RunIfRequested()
    {
        if (Environment.GetEnvironmentVariable(EnvironmentVariableName)?.Trim() != "1")
        {
            return;
        }

        try
        {
            Console.Error.WriteLine(Prefix + " ProcessPath=" + Environment.ProcessPath);
            Console.Error.WriteLine(Prefix + " BaseDirectory=" + AppContext.BaseDirectory);

            // The source URL is never contacted; the manager is built only to read local install
            // state.
            var manager = new UpdateManager(
                new SimpleWebSource("https://localhost.invalid/"),
                null,
                null);

            Console.Error.WriteLine(Prefix + " IsInstalled=" + manager.IsInstalled);
            // The installation-specific properties are read only when IsInstalled is true.
            if (manager.IsInstalled)
            {
                Console.Error.WriteLine(Prefix + " AppId=" + manager.AppId);
                Console.Error.WriteLine(Prefix + " CurrentVersion=" + manager.CurrentVersion);
                Console.Error.WriteLine(Prefix + " IsPortable=" + manager.IsPortable);
            }
        }
        catch (Exception ex)
        {
            Console.Error.WriteLine(Prefix + " failed: " + ex.GetType().Name + ": " + ex.Message);
        }
    }
}
