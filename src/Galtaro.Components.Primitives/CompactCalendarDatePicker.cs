using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Components.Primitives;

/// <summary>
/// Themes the <see cref="Microsoft.UI.Xaml.Controls.CalendarView"/> of the picker with a body-sized day
/// area against an 11px label area, so the label reads as secondary. The sizes are set after
/// <c>OnApplyTemplate</c>, so they are applied again whenever the template is rebuilt.
/// </summary>
public class CompactCalendarDatePicker : CalendarDatePicker
{
    // 11px mirrors XcFontSizeCaption.
    private const double FirstOfLabelFontSize = 11d;

    protected override void OnApplyTemplate()
    {
        // The template parts exist only after the base call, so the lookup below must follow it.
        base.OnApplyTemplate();

        // A template without a part of that name leaves the calendar at its default sizes.
        if (GetTemplateChild("CalendarView") is CalendarView view)
        {
            var dayItemFontSize = FontSizeToken("XcFontSizeBody", fallback: 14d);
            view.DayItemFontSize = dayItemFontSize;
            view.FirstOfMonthLabelFontSize = FirstOfLabelFontSize;
            // Month and year tiles take the day size so each view of the calendar reads alike.
            view.MonthYearItemFontSize = dayItemFontSize;
            view.FirstOfYearDecadeLabelFontSize = FirstOfLabelFontSize;
        }
    }

    // Looks the key up in the control's own resources first, then in Application.Resources, and
    // falls back to the given size when neither holds a double under that key.
    private double FontSizeToken(string key, double fallback)
    {
        // A value under the key that is not a double is passed over rather than converted.
        if (Resources.TryGetValue(key, out var t) && t is double td)
        {
            return td;
        }
        if (Microsoft.UI.Xaml.Application.Current?.Resources.TryGetValue(key, out var a) == true
            && a is double ad)
        {
            return ad;
        }
        return fallback;
    }
}
