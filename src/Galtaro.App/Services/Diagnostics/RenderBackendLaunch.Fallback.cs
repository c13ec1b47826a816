using System.IO;

namespace Galtaro.App.Services.Diagnostics;

// The fallback marker that RenderFailureWatch and UpdateRelaunchGuard write after Vulkan failures:
// once it exists, the next start keeps off Vulkan (see ApplyFromEnvironment).
internal static partial class RenderBackendLaunch
{
    private const string FallbackMarkerFileName = "render-backend-fallback.txt";

    /// <summary>True when this launch draws with Vulkan.</summary>
    public static bool UsesVulkan => FeatureConfiguration.Rendering.UseVulkanOnWin32;

    /// <summary>Where the marker lives, under the user's local application data; null when there is none.</summary>
    public static string? FallbackMarkerPath()
    {
        var root = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        return string.IsNullOrEmpty(root) ? null : Path.Combine(root, "Galtaro", FallbackMarkerFileName);
    }

    /// <summary>Writes the marker with its reason; false when it could not be written.</summary>
    public static bool WriteFallbackMarker(string reason)
    {
        try
        {
            if (FallbackMarkerPath() is not { } marker)
            {
                return false;
            }

            Directory.CreateDirectory(Path.GetDirectoryName(marker)!);
            File.WriteAllText(marker, $"{DateTimeOffset.Now:O} {reason}{Environment.NewLine}");
            return true;
        }
        catch (Exception)
        {
            return false;
        }
    }
}
