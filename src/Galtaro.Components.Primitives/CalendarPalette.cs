/*
 * Supplies the calendar's eight brushes for a light or dark theme. Each theme has a built-in
 * palette of fixed colours. The first For call for a theme replaces those colours with any brushes
 * the host resolves by token name, and caches the result. A ResourcesChanged event from the host
 * drops both caches, so the next call resolves again.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using Galtaro.Components.Core;

namespace Galtaro.Components.Primitives;

/// <summary>The eight Calendar tone tokens, each resolved through <see cref="ComponentHost.TryGetBrush"/>.</summary>
internal sealed record CalendarPalette
{
    public required Brush SecondaryForeground { get; init; }
    public required Brush MinorLine { get; init; }
    public required Brush SelectionFill { get; init; }
    public required Brush SelectionForeground { get; init; }
    public required Brush OutsideMonthFill { get; init; }
    public required Brush OutsideMonthForeground { get; init; }
    public required Brush HeaderForeground { get; init; }
    public required Brush WeekendForeground { get; init; }

    /// <summary>
    /// Resolved palettes, built lazily by For; null means not yet resolved, or cleared after a
    /// resource change.
    /// </summary>
    private static CalendarPalette? _light;
    private static CalendarPalette? _dark;

    /// <summary>
    /// Built-in colours used for any token the host does not supply; For never hands these
    /// instances out directly, because Resolve always returns a copy made with a with expression.
    /// </summary>
    private static readonly CalendarPalette Light = new()
    {
        HeaderForeground = Solid(255, 32, 32, 32),
        WeekendForeground = Solid(255, 192, 58, 43),
        SecondaryForeground = Solid(255, 110, 110, 110),
        MinorLine = Solid(255, 216, 216, 216),
        SelectionFill = Solid(255, 0, 108, 190),
        SelectionForeground = Solid(255, 255, 255, 255),
        OutsideMonthFill = Solid(20, 0, 0, 0),
        OutsideMonthForeground = Solid(255, 173, 173, 173),
    };

    private static readonly CalendarPalette Dark = new()
    {
        HeaderForeground = Solid(255, 240, 240, 240),
        WeekendForeground = Solid(255, 240, 138, 126),
        SecondaryForeground = Solid(255, 176, 176, 176),
        MinorLine = Solid(255, 58, 58, 58),
        SelectionFill = Solid(255, 47, 111, 181),
        SelectionForeground = Solid(255, 255, 255, 255),
        OutsideMonthFill = Solid(31, 255, 255, 255),
        OutsideMonthForeground = Solid(255, 112, 112, 112),
    };

    static CalendarPalette()
    {
        // Only the caches are cleared; the fallback palettes stay, so the next For rebuilds from
        // them against the host's current resources.
        ComponentHost.ResourcesChanged += (_, _) => { _light = null; _dark = null; };
    }

    /// <summary>
    /// Every theme other than Dark, including Default, gets the light palette.
    /// </summary>
    public static CalendarPalette For(ElementTheme theme) => theme == ElementTheme.Dark
        ? (_dark ??= Resolve(Dark, ElementTheme.Dark))
        : (_light ??= Resolve(Light, ElementTheme.Light));

    private static CalendarPalette Resolve(CalendarPalette fallback, ElementTheme theme)
    {
        // Token keys join a fixed prefix, the property name and a suffix, so MinorLine looks up
        // XcCalendarMinorLineBrush; a null result keeps the fallback brush.
        Brush Tok(string role, Brush dflt) =>
            ComponentHost.TryGetBrush("XcCalendar" + role + "Brush", theme) ?? dflt;
        return fallback with
        {
            SecondaryForeground = Tok(nameof(SecondaryForeground), fallback.SecondaryForeground),
            MinorLine = Tok(nameof(MinorLine), fallback.MinorLine),
            SelectionFill = Tok(nameof(SelectionFill), fallback.SelectionFill),
            SelectionForeground = Tok(nameof(SelectionForeground), fallback.SelectionForeground),
            OutsideMonthFill = Tok(nameof(OutsideMonthFill), fallback.OutsideMonthFill),
            OutsideMonthForeground = Tok(nameof(OutsideMonthForeground), fallback.OutsideMonthForeground),
            HeaderForeground = Tok(nameof(HeaderForeground), fallback.HeaderForeground),
            WeekendForeground = Tok(nameof(WeekendForeground), fallback.WeekendForeground),
        };
    }

    private static SolidColorBrush Solid(byte a, byte r, byte g, byte b) =>
        new(Windows.UI.Color.FromArgb(a, r, g, b));
}
