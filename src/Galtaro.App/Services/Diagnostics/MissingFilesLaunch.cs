using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.Reflection;

namespace Galtaro.App.Services.Diagnostics;

/// <summary>
/// Explains itself when the install is missing files instead of dying silently.
///
/// Antivirus software can delete program files from the install folder. The files the app
/// expects are listed in a manifest next to the app binaries; when any of them is gone, a
/// dialog names the missing files and offers a way out.
/// </summary>
internal static class MissingFilesLaunch
{
    public const string ManifestFileName = "Galtaro.App.files";

    public const string ProbeEnvironmentVariableName = "GALTARO_MISSING_FILES_PROBE";

    private const string Prefix = "[missing-files]";

    // The installer published next to the update feed.
    private const string InstallerFileName = "Galtaro.App-win-Setup.exe";

    private const int MaxFilesNamed = 8;

    private const string Title = "Galtaro - program files are missing";

    private const uint MB_OK = 0x00000000;
    private const uint MB_YESNO = 0x00000004;
    private const uint MB_ICONWARNING = 0x00000030;
    private const uint MB_SETFOREGROUND = 0x00010000;
    private const int IDYES = 6;

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    private static extern int MessageBoxW(nint hWnd, string text, string caption, uint type);

    /// <summary>
    /// True when nothing should continue to start the app. Runs before any toolkit or rendering
    /// state exists so it cannot itself be broken by a missing file.
    /// </summary>
    public static bool ShouldExit(string[] args)
    {
        try
        {
            if (!OperatingSystem.IsWindows())
            {
                return false;
            }

            // Update helper re-launches carry --veloapp-*. Those processes restart into a
            // directory that may be mid-update, so no check is made there.
            foreach (var arg in args)
            {
                if (arg.StartsWith("--veloapp-", StringComparison.OrdinalIgnoreCase))
                {
                    return false;
                }
            }

            var baseDirectory = AppContext.BaseDirectory;
            var missing = FindMissing(baseDirectory);

            // Probe mode lists the missing files on stderr and always lets the app start, with no
            // dialog.
            if (Environment.GetEnvironmentVariable(ProbeEnvironmentVariableName)?.Trim() == "1")
            {
                Console.Error.WriteLine($"{Prefix} missing={missing.Count}");

                foreach (var name in missing)
                {
                    Console.Error.WriteLine($"{Prefix} {name}");
                }

                return false;
            }

            if (missing.Count == 0)
            {
                return false;
            }

            var installerUrl = ReadInstallerUrl();
            var message = BuildMessage(missing, InstallFolder(baseDirectory), installerUrl is not null);

            if (installerUrl is null)
            {
                // With no download to offer, the dialog is only informative and start-up goes on.
                MessageBoxW(nint.Zero, message, Title, MB_OK | MB_ICONWARNING | MB_SETFOREGROUND);
                return false;
            }

            if (MessageBoxW(nint.Zero, message, Title, MB_YESNO | MB_ICONWARNING | MB_SETFOREGROUND) != IDYES)
            {
                return false;
            }

            // Exit is asked for only after the user picks Yes and the installer link has been
            // handed off.
            OpenInBrowser(installerUrl);
            return true;
        }
        catch
        {
            // A failing check must never stop the app from starting.
            return false;
        }
    }

    /// <summary>
    /// Files named in the manifest that are not on disk. A missing manifest is treated as
    /// nothing to check.
    /// </summary>
    internal static List<string> FindMissing(string baseDirectory)
    {
        var missing = new List<string>();
        var manifestPath = Path.Combine(baseDirectory, ManifestFileName);

        if (!File.Exists(manifestPath))
        {
            return missing;
        }

        // Names are relative to the base directory. Blank lines are skipped, and a listed name
        // that appears twice is reported twice.
        foreach (var line in File.ReadAllLines(manifestPath))
        {
            var name = line.Trim();
            if (name.Length == 0)
            {
                continue;
            }

            if (!File.Exists(Path.Combine(baseDirectory, name)))
            {
                missing.Add(name);
            }
        }

        return missing;
    }

    internal static string BuildMessage(List<string> missing, string installFolder, bool offerInstaller)
    {
        var lines = new List<string>
        {
            missing.Count == 1
                ? "Galtaro is missing one of its program files:"
                : $"Galtaro is missing {missing.Count} of its program files:",
            string.Empty,
        };

        // At most eight names are listed. For example, 11 missing files show eight names and then
        // "...and 3 more".
        for (var i = 0; i < missing.Count && i < MaxFilesNamed; i++)
        {
            lines.Add($"    {missing[i]}");
        }

        if (missing.Count > MaxFilesNamed)
        {
            lines.Add($"    ...and {missing.Count - MaxFilesNamed} more");
        }

        lines.Add(string.Empty);
        lines.Add("Antivirus software (such as Norton or Avast) has most likely removed them. Galtaro may not open, or may close without a message.");
        lines.Add(string.Empty);
        lines.Add("To fix it:");
        lines.Add("1. In your antivirus, add this folder as an exclusion:");
        lines.Add($"    {installFolder}");
        lines.Add("2. Run the Galtaro installer and choose Repair.");

        if (offerInstaller)
        {
            lines.Add(string.Empty);
            lines.Add("Download the installer now?");
            lines.Add("Yes downloads it and closes Galtaro. No tries to open Galtaro anyway.");
        }

        return string.Join(Environment.NewLine, lines);
    }

    /// <summary>
    /// Names the folder the app lives in, not the inner `current` release folder.
    /// </summary>
    internal static string InstallFolder(string baseDirectory)
    {
        // Separators are trimmed first so GetFileName returns the folder name. For example,
        // "C:\App\current\" becomes "C:\App".
        var trimmed = baseDirectory.TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);

        return string.Equals(Path.GetFileName(trimmed), "current", StringComparison.OrdinalIgnoreCase)
            ? Path.GetDirectoryName(trimmed) ?? trimmed
            : trimmed;
    }

    /// <summary>
    /// The installer lives next to the update feed. Null when no HTTPS feed is configured,
    /// in which case the dialog does not offer the download.
    /// </summary>
    private static string? ReadInstallerUrl()
    {
        try
        {
            var assembly = typeof(MissingFilesLaunch).Assembly;

            foreach (var resourceName in assembly.GetManifestResourceNames())
            {
                if (!resourceName.EndsWith("appsettings.json", StringComparison.OrdinalIgnoreCase))
                {
                    continue;
                }

                using var stream = assembly.GetManifestResourceStream(resourceName);
                if (stream is null)
                {
                    continue;
                }

                using var reader = new StreamReader(stream);
                var feed = ReadJsonString(reader.ReadToEnd(), "WindowsUpdateCheckUrl");

                if (feed is not null && feed.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
                {
                    return feed.TrimEnd('/') + "/" + InstallerFileName;
                }
            }
        }
        catch
        {
        }

        return null;
    }

    /// <summary>
    /// Reads the string value of a key with a plain text scan, without a JSON parser.
    /// </summary>
    internal static string? ReadJsonString(string json, string key)
    {
        // The first match of the quoted key wins wherever it sits, even nested. The value ends at
        // the next quote, so escaped quotes are not handled.
        var keyIndex = json.IndexOf($"\"{key}\"", StringComparison.Ordinal);
        if (keyIndex < 0)
        {
            return null;
        }

        // The search starts after the closing quote of the key, whose length is key plus 2.
        var colonIndex = json.IndexOf(':', keyIndex + key.Length + 2);
        if (colonIndex < 0)
        {
            return null;
        }

        var openQuote = json.IndexOf('"', colonIndex + 1);
        if (openQuote < 0)
        {
            return null;
        }

        var closeQuote = json.IndexOf('"', openQuote + 1);
        if (closeQuote < 0)
        {
            return null;
        }

        var value = json.Substring(openQuote + 1, closeQuote - openQuote - 1).Trim();
        // An empty or blank value counts as absent.
        return value.Length == 0 ? null : value;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void OpenInBrowser(string url)
    {
        try
        {
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }
        catch
        {
            // A broken install must not pivot into a second, confusing error.
            MessageBoxW(nint.Zero, $"Could not open the download. Get the installer from:{Environment.NewLine}{url}", Title, MB_OK | MB_ICONWARNING | MB_SETFOREGROUND);
        }
    }
}
