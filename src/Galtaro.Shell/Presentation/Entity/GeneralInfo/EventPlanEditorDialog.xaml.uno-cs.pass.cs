/*
 * Enables the dialog's primary button only while the chosen plan or start date differs from the
 * values the view model held when the dialog loaded. Both states become a "plan|date" string, and
 * the strings are compared again on each selection or date change.
 */
using System;
using global::Microsoft.UI.Xaml;
using global::Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo
{
	public sealed partial class EventPlanEditorDialog : ContentDialog
	{
		private string _baseline = string.Empty;

		public EventPlanEditorDialog()
		{
			this.InitializeComponent();
			this.Loaded += OnLoaded;
		}

		/// <summary>
		/// Without an EventPlanEditorViewModel, the baseline stays empty, so every later change
		/// leaves the primary button enabled.
		/// </summary>
		private async void OnLoaded(object sender, RoutedEventArgs e)
		{
			var vm = this.DataContext as EventPlanEditorViewModel;
			if (vm == null) return;

			var plan = (await vm.Model.EventPlanId).ToString();
			var date = await vm.Model.StartDate;

			_baseline = Signature(plan, date.ToString("o"));
			RecomputeDirty();
		}

		private static string Signature(string plan, string startDate) => string.Join("|", plan, startDate);

		/// <summary>
		/// An empty selection becomes "0" and an unset date becomes default DateTime, giving
		/// "0|0001-01-01T00:00:00.0000000".
		/// </summary>
		private string CurrentSignature() =>
			Signature(PlanBox.SelectedValue?.ToString() ?? "0",
					  (StartDateBox.Date != default(System.DateTimeOffset)
					   ? StartDateBox.Date.DateTime
					   : default(System.DateTime)).ToString("o"));

		private void RecomputeDirty() => IsPrimaryButtonEnabled = CurrentSignature() != _baseline;

		private void OnComboChanged(object sender, SelectionChangedEventArgs e) => RecomputeDirty();
		private void OnDateChanged(object sender, DatePickerValueChangedEventArgs args) => RecomputeDirty();

		private void ContentDialog_PrimaryButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
		{
		}

		private void ContentDialog_CloseButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
		{

		}
	}
}
