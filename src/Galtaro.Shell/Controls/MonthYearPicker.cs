/*
 * Shows a date as an abbreviated month name and a four-digit year, and lets the user step it by
 * months or pick it from a flyout. Every change to SelectedDate, whether from the arrow handlers,
 * the flyout close handler or outside code, goes through the property-changed callback and
 * refreshes the two text parts. The arrows move the date by IncrementMonths, treated as at least
 * 1.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;

namespace Galtaro.Shell.Controls
{
    /// <summary>
    /// MonthYearPicker user control
    /// </summary>
    public sealed partial class MonthYearPicker : UserControl
    {
        public MonthYearPicker()
        {
            InitializeComponent();
            SelectedDate = DateTimeOffset.Now;
            // The change callback runs only when the value actually differs from the current one,
            // so this explicit call makes sure the text is filled even when the assignment above
            // changes nothing.
            UpdateDisplay();
        }

        /// <summary>
        /// Selected date as DateTimeOffset
        /// </summary>
        public DateTimeOffset SelectedDate
        {
            get => (DateTimeOffset)GetValue(SelectedDateProperty);
            set => SetValue(SelectedDateProperty, value);
        }

        /// <summary>
        /// The default DateTimeOffset.Now is evaluated once, when the type is initialized, and
        /// shared by every instance until the constructor assigns its own value.
        /// </summary>
        public static readonly DependencyProperty SelectedDateProperty =
            DependencyProperty.Register(
                nameof(SelectedDate),
                typeof(DateTimeOffset),
                typeof(MonthYearPicker),
                new PropertyMetadata(DateTimeOffset.Now, OnSelectedDateChanged));

        private static void OnSelectedDateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is MonthYearPicker mp)
            {
                mp.UpdateDisplay();
            }
        }

        /// <summary>
        /// Number of months to add/subtract when clicking the arrows.
        /// </summary>
        public int IncrementMonths
        {
            get => (int)GetValue(IncrementMonthsProperty);
            set => SetValue(IncrementMonthsProperty, value);
        }

        public static readonly DependencyProperty IncrementMonthsProperty =
            DependencyProperty.Register(
                nameof(IncrementMonths),
                typeof(int),
                typeof(MonthYearPicker),
                new PropertyMetadata(1));

        private void UpdateDisplay()
        {
            // Both formats use the current culture, so the month abbreviation follows the user's
            // language settings.
            PART_MonthText.Text = SelectedDate.ToString("MMM");
            PART_YearText.Text = SelectedDate.ToString("yyyy");
        }

        /// <summary>
        /// AddMonths clamps the day to the target month's length, so 31 March minus one month gives
        /// 28 or 29 February. An IncrementMonths of 0 or -3 still steps by one month.
        /// </summary>
        private void OnDecrementClick(object sender, RoutedEventArgs e)
        {
            // Decrement
            DateTime newDate = SelectedDate.DateTime.AddMonths(-Math.Max(1, IncrementMonths));
            // Rebuilding with the old Offset keeps the time zone offset unchanged across the step.
            SelectedDate = new DateTimeOffset(newDate, SelectedDate.Offset);
        }

        private void OnIncrementClick(object sender, RoutedEventArgs e)
        {
            // Increment
            DateTime newDate = SelectedDate.DateTime.AddMonths(Math.Max(1, IncrementMonths));
            SelectedDate = new DateTimeOffset(newDate, SelectedDate.Offset);
        }

        private void OnCenterClick(object sender, RoutedEventArgs e)
        {
            // Show the Flyout containing a DatePickerFlyout (if defined) or a simple Flyout.
            if (PART_Center.Flyout is DatePickerFlyout flyout)
            {
                // Seeds the flyout with the current value so it opens on the displayed month.
                flyout.Date = SelectedDate;
                flyout.ShowAt(PART_Center);
                return;
            }

            if (PART_Center.Flyout is Flyout f)
            {
                f.ShowAt(PART_Center);
            }
        }

        private void OnDatePickerFlyoutClosed(object sender, object e)
        {
            // When flyout closes, read the date and update SelectedDate
            if (PART_Center.Flyout is DatePickerFlyout dp)
            {
                // DatePickerFlyout exposes Date property
                try
                {
                    // Assigning here fires the change callback, which updates the month and year
                    // text.
                    SelectedDate = dp.Date;
                }
                catch
                {
                    // ignore if Date is not set
                }
            }
        }
    }
}
