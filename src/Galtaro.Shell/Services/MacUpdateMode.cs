using System;

namespace Galtaro.Shell.Services;

/// <summary>
/// Both flags are always false outside macOS, whatever value was set.
/// </summary>
public static class MacUpdateMode
{
    // Set when the self update path is entered; read back through IsSelfUpdating.
    private static volatile bool _selfUpdating;

    public static bool IsSelfUpdating
    {
        get => OperatingSystem.IsMacOS() && _selfUpdating;
    }

    // True for every macOS run that did not enter through the self update path.
    public static bool IsManual
    {
        get => OperatingSystem.IsMacOS() && !_selfUpdating;
    }

    internal static void SetSelfUpdating(bool value)
    {
        // The field is volatile, so a write here is visible to readers on other threads.
        _selfUpdating = value;
    }

    // True when the running bundle sits somewhere it can be replaced in place.
    public static bool IsReplaceableLocation(string? processPath)
    {
        // An unknown process path is treated as not replaceable.
        if (string.IsNullOrEmpty(processPath))
        {
            return false;
        }

        // A bundle executing from a mounted disk image ("/Volumes/...") cannot be replaced, since the volume is read only.
        // An App Translocated bundle is a read only copy that runs once from a randomised mount and vanishes afterwards.
        return !processPath.StartsWith("/Volumes/", StringComparison.Ordinal)
            && !processPath.Contains("/AppTranslocation/", StringComparison.Ordinal);
    }
}
