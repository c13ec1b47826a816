/*
 * Supplies the dock guides with one cached set of eight brushes per theme. For picks the dark set
 * only for ElementTheme.Dark, and every other value, including Default, gets the light set.
 * Resolving starts from the built-in Light or Dark record and swaps in each host brush that
 * ComponentHost.TryGetBrush finds for that role and theme. The two caches fill lazily and are
 * cleared whenever ComponentHost raises ResourcesChanged, so the next For call resolves again.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using Galtaro.Components.Core;

namespace Galtaro.Components.Docking.Controls;

/// <summary>The guides' token-themed brushes; the host's dark/light
/// `XcDockGuide*Brush` resources override the built-in defaults.</summary>
internal sealed record DockGuidePalette
{
    /// <summary>
    /// Shared by both themes; DockGuideVisuals uses it for buttons that are not hovered.
    /// </summary>
    public static readonly Brush Transparent = new SolidColorBrush(Microsoft.UI.Colors.Transparent);

    private static DockGuidePalette? _light;
    private static DockGuidePalette? _dark;

    /// <summary>
    /// ??= resolves at most once per theme until a resource change clears the cache.
    /// </summary>
    public static DockGuidePalette For(ElementTheme theme) =>
        theme == ElementTheme.Dark
            ? _dark ??= Resolve(Dark, ElementTheme.Dark)
            : _light ??= Resolve(Light, ElementTheme.Light);

    static DockGuidePalette()
    {
        // A resource change (a new token theme) drops the cached resolutions.
        ComponentHost.ResourcesChanged += (_, _) => { _light = null; _dark = null; };
    }

    private static DockGuidePalette Resolve(DockGuidePalette fallback, ElementTheme theme)
    {
        // A null lookup keeps the built-in brush, so each role is overridden on its own.
        Brush Token(string role, Brush builtIn) =>
            ComponentHost.TryGetBrush("XcDockGuide" + role + "Brush", theme) ?? builtIn;
        // `with` copies the fallback record, which leaves the static Light and Dark records
        // untouched, so every later re-resolve starts again from the built-ins.
        return fallback with
        {
            Plate = Token("Plate", fallback.Plate),
            PlateOutline = Token("PlateOutline", fallback.PlateOutline),
            PlateShadow = Token("PlateShadow", fallback.PlateShadow),
            Glyph = Token("Glyph", fallback.Glyph),
            Landing = Token("Landing", fallback.Landing),
            Hover = Token("Hover", fallback.Hover),
            Preview = Token("Preview", fallback.Preview),
            PreviewOutline = Token("PreviewOutline", fallback.PreviewOutline),
        };
    }

    public required Brush Plate { get; init; }
    public required Brush PlateOutline { get; init; }
    public required Brush PlateShadow { get; init; }
    public required Brush Glyph { get; init; }
    public required Brush Landing { get; init; }
    public required Brush Hover { get; init; }
    public required Brush Preview { get; init; }
    public required Brush PreviewOutline { get; init; }

    /// <summary>
    /// Built-in light defaults; the first argument to B is the alpha byte.
    /// </summary>
    private static readonly DockGuidePalette Light = new()
    {
        Plate = B(242, 247, 247, 247),
        PlateOutline = B(102, 0, 0, 0),
        PlateShadow = B(48, 0, 0, 0),
        Glyph = B(255, 92, 92, 92),
        Landing = B(255, 47, 111, 181),
        Hover = B(56, 47, 111, 181),
        Preview = B(140, 168, 206, 245),
        PreviewOutline = B(255, 47, 111, 181),
    };

    private static readonly DockGuidePalette Dark = new()
    {
        Plate = B(242, 45, 45, 45),
        PlateOutline = B(112, 255, 255, 255),
        PlateShadow = B(96, 0, 0, 0),
        Glyph = B(255, 200, 200, 200),
        Landing = B(255, 74, 144, 226),
        Hover = B(72, 74, 144, 226),
        Preview = B(128, 127, 178, 238),
        PreviewOutline = B(255, 168, 206, 245),
    };

    /// <summary>
    /// Builds a solid brush from alpha, red, green and blue bytes, in that order.
    /// </summary>
    private static SolidColorBrush B(byte a, byte r, byte g, byte b) =>
        new(Windows.UI.Color.FromArgb(a, r, g, b));
}
