using System;
using System.IO;

namespace Galtaro.Shell.Services;

// Records the version a macOS update attempt is installing.
//
// The marker is written to a fixed location under the local application data
// folder (%LOCALAPPDATA%\Galtaro.App\), so it can be read back after the app
// restarts.
public static class MacUpdateAttempt
{
    public static string FilePath
    {
        get
        {
            // The folder is "Galtaro.App" under local application data; the path is worked out
            // again on every access.
            return Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                "Galtaro.App",
                "mac-update-attempt.txt");
        }
    }

    public static string? Read()
    {
        try
        {
            var path = FilePath;
            // If no file exists, no attempt is recorded.
            if (!File.Exists(path))
            {
                return null;
            }

            var value = File.ReadAllText(path).Trim(); // File should only contain a version.
            return value.Length == 0 ? null : value;
        }
        catch
        {
            // Errors are ignored on purpose so that checking for an update never crashes the app.
            return null; // A read in the middle of a write, or an unreadable file, simply reports no attempt yet.
        }
    }

    public static void Write(string version)
    {
        // A null or empty version records nothing and leaves any earlier marker in place.
        if (string.IsNullOrEmpty(version))
        {
            return;
        }

        try
        {
            var path = FilePath;
            Directory.CreateDirectory(Path.GetDirectoryName(path)!);
            // This overwrites the file, so only the latest attempt is kept. Write errors are
            // ignored, so the marker can be missing without any sign.
            File.WriteAllText(path, version);
        }
        catch
        {
        }
    }

    // Removes a recorded attempt, if any.
    public static void Clear()
    {
        try
        {
            var path = FilePath;
            if (File.Exists(path))
            {
                // An error while deleting is ignored, which can leave the old marker in place.
                File.Delete(path);
            }
        }
        catch
        {
        }
    }
}
