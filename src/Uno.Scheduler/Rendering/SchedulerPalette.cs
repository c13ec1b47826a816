/*
 * Provides two fixed brush sets, light and dark, each built once as a static instance and chosen
 * by theme. It also has a helper that picks near-black or near-white text for an arbitrary event
 * fill colour. Because the instances are shared, every caller asking for the same theme gets the
 * same Brush objects.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using Windows.UI;

namespace Uno.Scheduler.Rendering;

/// <summary>
/// Theme-resolved brush set for the whole control, so swapping
/// between light and dark is a single named lookup.
/// </summary>
internal sealed class SchedulerPalette
{
    public required Brush SurfaceBackground { get; init; }
    public required Brush HeaderBackground { get; init; }
    public required Brush HeaderForeground { get; init; }
    public required Brush SecondaryForeground { get; init; }
    public required Brush MinorLine { get; init; }
    public required Brush MajorLine { get; init; }
    public required Brush TodayHighlight { get; init; }
    public required Brush OffHoursBackground { get; init; }
    public required Brush EventDefaultBack { get; init; }
    public required Brush EventDefaultBar { get; init; }
    public required Brush EventForeground { get; init; }
    public required Brush EventBorder { get; init; }
    public required Brush OutsideMonthForeground { get; init; }
    public required Brush AgendaRule { get; init; }
    public required Brush AccentForeground { get; init; }
    public required Brush WeekendForeground { get; init; }

    /// <summary>
    /// Any theme other than Dark, including Default, resolves to the light set; Default is not
    /// resolved against the app's actual theme here.
    /// </summary>
    public static SchedulerPalette For(ElementTheme theme) =>
        theme == ElementTheme.Dark ? Dark : Light;

    /// <summary>
    /// Arguments are alpha first, then red, green and blue, matching Color.FromArgb.
    /// </summary>
    private static SolidColorBrush Solid(byte alpha, byte r, byte g, byte b) =>
        new(Color.FromArgb(alpha, r, g, b));

    /// <summary>
    /// A readable text colour (near-white or near-black) for drawing over an event block's background
    /// colour — the block's own arbitrary colour gives it no theme-relative contrast guarantee.
    /// </summary>
    public static Brush ContrastForeground(Color back)
    {
        // Weighted brightness scaled to 0..1. For example, pure blue (0,0,255) gives 0.114 and
        // gets light text, while yellow (255,255,0) gives 0.886 and gets dark text.
        double luminance = (0.299 * back.R + 0.587 * back.G + 0.114 * back.B) / 255.0;
        // The alpha of back is ignored, exactly 0.5 falls to the light-text branch, and each call
        // allocates a new brush.
        return luminance > 0.5
            ? new SolidColorBrush(Color.FromArgb(255, 26, 26, 26))
            : new SolidColorBrush(Color.FromArgb(255, 250, 250, 250));
    }

    /// <summary>
    /// TodayHighlight and OffHoursBackground use low alpha, so they tint whatever is drawn beneath
    /// them rather than covering it.
    /// </summary>
    private static readonly SchedulerPalette Light = new()
    {
        SurfaceBackground = Solid(255, 255, 255, 255),
        HeaderBackground = Solid(255, 247, 247, 247),
        HeaderForeground = Solid(255, 32, 32, 32),
        SecondaryForeground = Solid(255, 110, 110, 110),
        MinorLine = Solid(255, 216, 216, 216),
        MajorLine = Solid(255, 191, 191, 191),
        TodayHighlight = Solid(24, 0, 120, 212),
        OffHoursBackground = Solid(20, 0, 0, 0),
        EventDefaultBack = Solid(255, 230, 236, 246),
        EventDefaultBar = Solid(255, 79, 107, 237),
        EventForeground = Solid(255, 32, 32, 32),
        EventBorder = Solid(255, 154, 154, 154),
        OutsideMonthForeground = Solid(255, 173, 173, 173),
        AgendaRule = Solid(255, 224, 224, 224),
        AccentForeground = Solid(255, 0, 108, 190),
        WeekendForeground = Solid(255, 192, 58, 43),
    };

    /// <summary>
    /// Every property is required, so any property added to the class needs a value in both this
    /// initialiser and the light one, or it will not compile.
    /// </summary>
    private static readonly SchedulerPalette Dark = new()
    {
        SurfaceBackground = Solid(255, 31, 31, 31),
        HeaderBackground = Solid(255, 38, 38, 38),
        HeaderForeground = Solid(255, 240, 240, 240),
        SecondaryForeground = Solid(255, 176, 176, 176),
        MinorLine = Solid(255, 58, 58, 58),
        MajorLine = Solid(255, 85, 85, 85),
        TodayHighlight = Solid(36, 96, 205, 255),
        OffHoursBackground = Solid(51, 0, 0, 0),
        EventDefaultBack = Solid(255, 51, 56, 64),
        EventDefaultBar = Solid(255, 96, 160, 255),
        EventForeground = Solid(255, 240, 240, 240),
        EventBorder = Solid(255, 110, 110, 110),
        OutsideMonthForeground = Solid(255, 112, 112, 112),
        AgendaRule = Solid(255, 58, 58, 58),
        AccentForeground = Solid(255, 96, 205, 255),
        WeekendForeground = Solid(255, 240, 138, 126),
    };
}
