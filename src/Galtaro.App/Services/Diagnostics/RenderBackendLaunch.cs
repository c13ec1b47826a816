using Uno.UI;

namespace Galtaro.App.Services.Diagnostics;

/// <summary>
/// Picks the Win32 render backend per launch from an environment variable instead of a
/// rebuild, by setting the <c>FeatureConfiguration.Rendering</c> flags, and records a
/// description of what was chosen.
/// Must run before the host starts; the flags are inert afterward.
/// </summary>
internal static partial class RenderBackendLaunch
{
    /// <summary>Set to <c>software</c>, <c>opengl</c>, or <c>vulkan</c>. Unset means the default, <c>opengl</c>.</summary>
    public const string EnvironmentVariableName = "GALTARO_RENDER_BACKEND";

    /// <summary>
    /// Human-readable description of the render path this launch will use — unset until
    /// <see cref="ApplyFromEnvironment"/> runs.
    /// </summary>
    public static string Configured { get; private set; }

    /// <summary>
    /// Call once before the host starts; calling again only changes flags further and overwrites
    /// Configured.
    /// </summary>
    public static void ApplyFromEnvironment()
    {
        var requested = Environment.GetEnvironmentVariable(EnvironmentVariableName)?.Trim();

        // The Win32-only render toggles have no effect on other hosts, so report the
        // platform default rather than a backend that isn't what's drawing.
        if (!OperatingSystem.IsWindows())
        {
            // An empty or whitespace-only value counts as unset, since the value is trimmed before
            // this check.
            Configured = string.IsNullOrEmpty(requested)
                ? "platform default"
                : $"platform default ({EnvironmentVariableName}='{requested}' ignored - Windows only)";
            return;
        }

        if (string.IsNullOrEmpty(requested))
        {
            Configured = "opengl (default - no override set)";
            return;
        }

        // Matching is case-insensitive and ignores surrounding whitespace, so " Vulkan " selects
        // vulkan.
        switch (requested.ToLowerInvariant())
        {
            case "software":
                // Turning off OpenGL with Vulkan left off leaves the software renderer.
                FeatureConfiguration.Rendering.UseOpenGLOnWin32 = false;
                Configured = "software (override)";
                break;
            case "vulkan" when FallbackMarkerPath() is { } marker && File.Exists(marker):
                // A written fallback marker keeps this machine off Vulkan.
                Configured = "opengl (Vulkan fallback marker present)";
                break;
            case "vulkan":
                // Only the Vulkan flag is set; OpenGL keeps its default value.
                FeatureConfiguration.Rendering.UseVulkanOnWin32 = true;
                Configured = "vulkan (override)";
                break;
            case "opengl":
                // Already the default; no flag changes.
                Configured = "opengl (override)";
                break;
            default:
                // An unrecognized value keeps the default rather than guessing.
                Configured = $"opengl (default - {EnvironmentVariableName}='{requested}' not recognized)";
                break;
        }
    }
}
