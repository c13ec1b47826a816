/*
 * Builds the day grid's static backdrop from a TimeIncrementConfig and palette: a full-day overlay
 * of horizontal rules and a fixed-width column of hour labels. The two builders share no state,
 * and both span 1440 minutes at the config's pixels-per-minute scale.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Components.Scheduler.Models;

namespace Galtaro.Components.Scheduler.Rendering;

/// <summary>Horizontal-rule gridlines and the hour gutter of the day grid.</summary>
internal static class TimeGridRenderer
{
    private static string FormatHour(TimeSpan t)
    {
        // Adding the span to today's date yields a DateTime for formatting; with "h tt", 13:00
        // shows as "1 PM" under an English culture.
        var date = DateTime.Today.Add(t);
        return date.ToString("h tt", System.Globalization.CultureInfo.CurrentCulture);
    }

    public const double GutterWidth = 56;

    public static Panel BuildGridlines(TimeIncrementConfig inc, SchedulerPalette palette)
    {
        var minutesPerSlot = inc.MinorTick.TotalMinutes;
        var majorEvery = inc.MajorTick.TotalMinutes;
        var ppm = inc.PixelsPerMinute;
        // With 30-minute minor ticks this is 48; the inclusive loop then draws 49 rules, the last
        // at the day's bottom edge.
        var count = (int)Math.Round(1440 / minutesPerSlot);

        var overlay = new Grid { Height = inc.DayHeight };
        for (var i = 0; i <= count; i++)
        {
            var t = i * minutesPerSlot;
            // The majorEvery > 0 check avoids a modulo by zero, and the tolerance absorbs
            // fractional minutes; for example, t = 90 with 60-minute majors leaves 30, so that
            // rule is minor.
            var major = majorEvery > 0 && Math.Abs(t % majorEvery) < 0.001;
            overlay.Children.Add(new Border
            {
                Height = 1,
                Background = major ? palette.MajorLine : palette.MinorLine,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Top,
                Margin = new Thickness(0, t * ppm, 0, 0),
            });
        }
        return overlay;
    }

    public static Panel BuildHourGutter(TimeIncrementConfig inc, SchedulerPalette palette)
    {
        var majorMin = inc.MajorTick.TotalMinutes;
        var rowH = inc.MajorSlotHeight;
        // Unlike the gridlines, this loop is exclusive: one-hour ticks give 24 stacked cells, each
        // one major slot tall, so each label lines up with its rule.
        var count = (int)Math.Round(1440 / majorMin);

        var stack = new StackPanel { Width = GutterWidth };
        for (var i = 0; i < count; i++)
        {
            var t = TimeSpan.FromMinutes(i * majorMin);
            var cell = new Border { Height = rowH };
            cell.Child = new TextBlock
            {
                Text = FormatHour(t),
                FontSize = 11,
                Foreground = palette.SecondaryForeground,
                HorizontalAlignment = HorizontalAlignment.Right,
                VerticalAlignment = VerticalAlignment.Top,
                Margin = new Thickness(0, i == 0 ? 2 : 1, 6, 0),
            };
            stack.Children.Add(cell);
        }
        return stack;
    }
}
