using System;
using System.IO;
using System.Linq;
using WinRTAppData = Uno.WinRTFeatureConfiguration.ApplicationData;

namespace Galtaro.App.Services.Diagnostics;

/// <summary>
/// XU-1357 — a launch-time identity for the app's storage.
///
/// <para>
/// When <c>GALTARO_APPDATA_PROFILE</c> names a profile, the app's data, local cache
/// and temporary folders are redirected to a separate directory, so the profile
/// shares nothing with the default storage or another profile.
/// </para>
///
/// <para>Launch-only: it reads one environment variable and sets the framework's
/// storage path overrides.</para>
/// </summary>
internal static class AppDataProfileLaunch
{
    public const string EnvironmentVariableName = "GALTARO_APPDATA_PROFILE";

    /// <summary>
    /// What the process resolved to, for diagnostics.
    /// </summary>
    public static string Configured { get; private set; }

    private const string Default = "shared (default - no profile set)";

    /// <summary>
    /// Ignored unless it is short, filesystem-safe and not the empty string: the
    /// value becomes a folder name under the user's local application data, and a
    /// typo'd or hostile one must degrade to the default identity rather than
    /// redirect the app somewhere surprising.
    /// </summary>
    public static void ApplyFromEnvironment()
    {
        // A value of only whitespace trims to empty and is treated as no profile.
        var requested = Environment.GetEnvironmentVariable(EnvironmentVariableName)?.Trim();
        if (string.IsNullOrEmpty(requested))
        {
            Configured = Default;
            return;
        }

        // Up to 32 characters from letters, digits, '-' and '_'. char.IsLetterOrDigit also accepts
        // non-ASCII letters and digits, and no separators or dots can get through.
        if (requested.Length > MaxLength || requested.Any(character => !char.IsLetterOrDigit(character) && character != '-' && character != '_'))
        {
            Configured = $"shared (default - {EnvironmentVariableName}='{requested}' ignored: letters, digits, '-' and '_' only)";
            return;
        }

        // On Windows the root is local application data; on other systems it is the user's home
        // folder.
        var root = OperatingSystem.IsWindows()
            ? Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData)
            : Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
        // For example, profile "qa" gives <root>/Galtaro.Switchboard.qa.
        var path = Path.Combine(root, $"{Prefix}{requested}");

        // These overrides take effect only if they are set before the framework first resolves its
        // storage folders.
        WinRTAppData.ApplicationDataPathOverride = path;
        WinRTAppData.LocalCacheFolderPathOverride = Path.Combine(path, "LocalCache");
        WinRTAppData.TemporaryFolderPathOverride = Path.Combine(path, "Temp");

        Configured = $"profile '{requested}' ({path})";
    }

    private const string Prefix = "Galtaro.Switchboard.";
    private const int MaxLength = 32;
}
