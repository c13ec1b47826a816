// Stand-in for Uno's Win32-host render switches (FeatureConfiguration.Rendering.UseOpenGLOnWin32 /
// UseVulkanOnWin32), which the only Uno served here (7.0.65) no longer has. They only record the
// choice made at launch; this build draws through the X11 host. Linked into Galtaro.App's project.
namespace Galtaro.App.Services.Diagnostics;

internal static class FeatureConfiguration
{
    public static class Rendering
    {
        public static bool UseOpenGLOnWin32 { get; set; } = true;

        public static bool UseVulkanOnWin32 { get; set; }
    }
}
