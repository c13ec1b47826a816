using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Components.Primitives
{
    public sealed partial class MonthYearPicker : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        private global::System.DateTimeOffset _published;

        /// <summary>
        /// Initializes a new instance of the MonthYearPicker class.
        /// </summary>
        public MonthYearPicker()
        {
            this.InitializeComponent();
			this.SelectedDate = DateTimeOffset.Now;
			_published = SelectedDate;
			UpdateDisplay();
        }

		/// <summary>
		/// Gets or sets the selected date. The Day portion is ignored and always treated as the 1st of the month.
		/// </summary>
		public DateTimeOffset SelectedDate
		{
			get { return (DateTimeOffset)GetValue(SelectedDateProperty); }
			set { SetValue(SelectedDateProperty, value); }
		}

		/// <summary>
		/// Fires when SelectedDate changes (after normalization to first-of-month).
		/// </summary>
		public event EventHandler<DateTimeOffset> SelectedDateChanged;

		/// <summary>
		/// Dependency property for SelectedDate.
		/// </summary>
		public static readonly DependencyProperty SelectedDateProperty =
		DependencyProperty.Register(
			nameof(SelectedDate),
			typeof(DateTimeOffset),
			typeof(MonthYearPicker),
			new PropertyMetadata(FirstOfMonth(DateTimeOffset.Now),OnSelectedDateChanged));

		private static void OnSelectedDateChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
		{
			if (d is not MonthYearPicker picker)
			{
				return;
			}

			var newValue = (DateTimeOffset)e.NewValue;
			var normalized = FirstOfMonth(newValue);

			if (normalized != newValue)
			{
				// Avoid infinite loops: set normalized and let this callback run again.
				picker.SelectedDate = normalized;
				return;
			}

			picker.UpdateDisplay();
			if (normalized != picker._published)
			{
				// only emit  when something actually changed
				picker._published = normalized;
				picker.SelectedDateChanged?.Invoke(picker, normalized);
			}
					
		}

		private static DateTimeOffset FirstOfMonth(DateTimeOffset value) =>
			new DateTimeOffset(value.Year, value.Month, 1, 0, 0, 0, value.Offset);

		/// <summary>
		/// Gets or sets how many months the arrow buttons move backwards/forwards.
		/// </summary>
		public int IncrementMonths
		{
			get { return (int)GetValue(IncrementMonthsProperty); }
			set { SetValue(IncrementMonthsProperty, value); }
		}

		/// <summary>
		/// Dependency property for IncrementMonths.
		/// </summary>
		public static readonly DependencyProperty IncrementMonthsProperty =
		DependencyProperty.Register(
			nameof(IncrementMonths),
			typeof(int),
			typeof(MonthYearPicker),
			new PropertyMetadata(defaultValue: 1));

		private void UpdateDisplay()
		{
			// Short month name + 4-digit year
			PART_MonthText.Text = SelectedDate.ToString("MMM");
			PART_YearText.Text = SelectedDate.ToString("yyyy");
		}

		private void OnDecrementClick(object sender, RoutedEventArgs e)
		{
			var months = Math.Max(1, IncrementMonths);
			SelectedDate = SelectedDate.AddMonths(-months);
		}

		private void OnIncrementClick(object sender, RoutedEventArgs e)
		{
			var months = Math.Max(1, IncrementMonths);
			SelectedDate = SelectedDate.AddMonths(months);
		}

		private void OnCenterClick(object sender, RoutedEventArgs e)
		{
			// Prefer DatePickerFlyout so we can easily show "no day" (DayVisible=false).
			if (PART_Center.Flyout is DatePickerFlyout datePickerFlyout)
			{
				datePickerFlyout.Date = SelectedDate;
				datePickerFlyout.ShowAt(PART_Center);
			}
			else if (PART_Center.Flyout is Flyout flyout)
			{
				flyout.ShowAt(PART_Center);
			}
		}

		private void OnDatePickerFlyoutClosed(object sender, object e)
		{
			// Apply the most recently selected date on close (Month+Year only; day ignored).
			if (PART_Center.Flyout is DatePickerFlyout datePickerFlyout)
			{
				try
				{
					SelectedDate = datePickerFlyout.Date;
				}
				catch
				{
					// If the flyout is closed without a selection, keep current.
				}
			}
		}
	}
}
