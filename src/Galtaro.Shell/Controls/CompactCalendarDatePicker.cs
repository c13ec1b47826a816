/*
 * Shrinks the fonts of a CalendarDatePicker's drop-down calendar by setting its day, month-year
 * and first-of-month or first-of-year label sizes once the template is applied.
 */
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Controls
{
    public class CompactCalendarDatePicker : CalendarDatePicker
    {
        protected override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // If the template has no CalendarView part by this name, nothing is changed and the
            // default sizes remain.
            if (GetTemplateChild("CalendarView") is CalendarView calendarView)
            {
                calendarView.DayItemFontSize = 14;
                calendarView.FirstOfMonthLabelFontSize = 11;
                calendarView.MonthYearItemFontSize = 14;
                calendarView.FirstOfYearDecadeLabelFontSize = 11;
            }
        }
    }
}
