/*
 * Builds the two static parts of a day view's time axis from a TimeIncrementConfig. One is a
 * full-day stack of horizontal rules, one per minor tick, drawn heavier on major ticks. The other
 * is a fixed-width gutter with one time label per major tick. Both use the config's
 * pixels-per-minute so the rules and labels line up.
 */
using Uno.Scheduler.Models;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace Uno.Scheduler.Rendering;

internal static class TimeGridRenderer
{
    /// <summary>Width of the left time gutter.</summary>
    public const double GutterWidth = 56;

    public static Panel BuildGridlines(TimeIncrementConfig inc, SchedulerPalette palette)
    {
        double minorMinutes = inc.MinorTick.TotalMinutes;
        double majorMinutes = inc.MajorTick.TotalMinutes;
        double ppm = inc.PixelsPerMinute;
        // With the defaults of a 30-minute minor tick and 0.8 px per minute, this gives 48
        // intervals. The <= loop then draws 49 rules, the last at 1152 px, the grid's bottom edge.
        int count = (int)Math.Round(1440 / minorMinutes);

        Grid grid = new() { Height = inc.DayHeight };
        for (int i = 0; i <= count; i++)
        {
            double minutes = i * minorMinutes;
            // Double modulo is compared with a tolerance, and a zero major tick makes every rule
            // minor.
            bool major = majorMinutes > 0 && Math.Abs(minutes % majorMinutes) < 0.001;
            grid.Children.Add(new Border
            {
                Height = 1,
                Background = major ? palette.MajorLine : palette.MinorLine,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Top,
                Margin = new Thickness(0, minutes * ppm, 0, 0),
            });
        }
        return grid;
    }

    public static Panel BuildHourGutter(TimeIncrementConfig inc, SchedulerPalette palette)
    {
        double majorMinutes = inc.MajorTick.TotalMinutes;
        double majorHeight = inc.MajorSlotHeight;
        // With a 60-minute major tick this gives 24 labels, stacked at 48 px each.
        int rows = (int)Math.Round(1440 / majorMinutes);

        StackPanel gutter = new() { Width = GutterWidth };
        for (int i = 0; i < rows; i++)
        {
            TimeSpan t = TimeSpan.FromMinutes(i * majorMinutes);
            Border row = new()
            {
                Height = majorHeight,
                Child = new TextBlock
                {
                    Text = FormatHour(t),
                    FontSize = 11,
                    Foreground = palette.SecondaryForeground,
                    HorizontalAlignment = HorizontalAlignment.Right,
                    VerticalAlignment = VerticalAlignment.Top,
                    Margin = new Thickness(0, i == 0 ? 2 : 1, 6, 0),
                },
            };
            gutter.Children.Add(row);
        }
        return gutter;
    }

    private static string FormatHour(TimeSpan t)
    {
        DateTime today = DateTime.Today + t;
        // "h tt" gives labels such as "1 PM"; the date only carries the offset. In cultures
        // without an AM/PM designator, tt is empty.
        return today.ToString("h tt", System.Globalization.CultureInfo.CurrentCulture);
    }
}
