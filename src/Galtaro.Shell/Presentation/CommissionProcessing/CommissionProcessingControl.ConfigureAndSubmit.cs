/*
 * Sets up the commission processing control's named child elements and runs its load and stamp
 * flows. Each Configure method keeps an element in its field, sets its grid row, styles it through
 * FindResource and hooks up its event handlers. OnLoaded runs once: it loads the basis data, sets
 * the default processed date range, clears _initializing and then loads employees and processed
 * lines. SubmitButton_Click asks for confirmation, sends the selected ready lines to be stamped
 * with the payroll date, shows the result and reloads both lists.
 */
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Text;
using System.Net.Http.Headers;
using Galtaro.Components.Primitives;
using Galtaro.Data.Dto.Orders;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.CommissionProcessing
{
    public sealed partial class CommissionProcessingControl : UserControl, IClosableControl
    {
        /// <summary>
        /// Checks the control's own resources before the application's, and returns null if neither
        /// has the key. A missing key then gives a null style or brush through the `as` casts below
        /// instead of throwing.
        /// </summary>
        private object? FindResource(string key) =>
            Resources.TryGetValue(key, out var local) ? local
            : Application.Current.Resources.TryGetValue(key, out var global) ? global
            : null;

        private void ConfigureSubmitButton(Button button)
        {
            SubmitButton = button;
            button.Click += SubmitButton_Click;
            button.Style = FindResource("AccentButtonStyle") as Style;
            ToolTipService.SetToolTip(button, "Stamp the selected lines with this payroll date. Stamped lines are locked.");
        }

        private void ConfigureReadySection(Grid grid)
        {
            ReadySection = grid;
        }

        private void ConfigurePendingSummary(TextBlock text)
        {
            PendingSummary = text;
            Grid.SetRow(text, 0);
            text.Style = FindResource("GaltaroSupportingTextStyle") as Style;
        }

        private void ConfigurePendingList(ListView list)
        {
            PendingList = list;
            Grid.SetRow(list, 1);
            list.ItemTemplate = FindResource("CommissionLineCardTemplate") as DataTemplate;
            list.ItemContainerStyle = FindResource("GaltaroListViewItemStyle") as Style;
        }

        private void ConfigurePendingEmpty(TextBlock text)
        {
            PendingEmpty = text;
            Grid.SetRow(text, 1);
            text.Foreground = FindResource("TextFillColorSecondaryBrush") as Brush;
        }

        private void ConfigurePendingTotals(Grid grid)
        {
            PendingTotals = grid;
        }

        private void ConfigureTotalsBar(Border border)
        {
            Grid.SetRow(border, 2);
            border.Style = FindResource("TotalsBarStyle") as Style;
        }

        private void ConfigurePendingSection(Grid grid)
        {
            PendingSection = grid;
        }

        private void ConfigureProcessedFromPicker(TypeableDatePicker picker)
        {
            ProcessedFromPicker = picker;
            // Both pickers share one handler, so a change to either end of the processed range
            // takes the same path.
            picker.DateChanged += ProcessedRange_DateChanged;
        }

        private void ConfigureProcessedToPicker(TypeableDatePicker picker)
        {
            ProcessedToPicker = picker;
            picker.DateChanged += ProcessedRange_DateChanged;
        }

        private void ConfigureClearToButton(Button button)
        {
            ClearToButton = button;
            button.Click += ClearToButton_Click;
            ToolTipService.SetToolTip(button, "Clear the To date (no end)");
        }

        private void ConfigureProcessedSummary(TextBlock text)
        {
            ProcessedSummary = text;
            text.Style = FindResource("GaltaroSupportingTextStyle") as Style;
        }

        private void ConfigureProcessedGroups(StackPanel panel)
        {
            ProcessedGroups = panel;
        }

        private void ConfigureProcessedEmpty(TextBlock text)
        {
            ProcessedEmpty = text;
            text.Foreground = FindResource("TextFillColorSecondaryBrush") as Brush;
        }

        private void ConfigureProcessedSection(Grid grid)
        {
            ProcessedSection = grid;
        }

        private void ConfigureBusyRing(ProgressRing ring)
        {
            BusyRing = ring;
        }

        private void ConfigureResultText(TextBlock text)
        {
            ResultText = text;
            Grid.SetRow(text, 3);
        }

        private void ConfigureRoot(Grid root)
        {
            root.Background = FindResource("ApplicationPageBackgroundThemeBrush") as Brush;
        }

        private async void OnLoaded(object sender, RoutedEventArgs e)
        {
            // The handler unsubscribes first, so the setup runs only once even if the control is
            // loaded again later.
            Loaded -= OnLoaded;

            await LoadBasisAsync();

            var today = DateTime.Today;
            // A null To date means the range has no end. From is six months before today, so a day
            // in August gives a From date on the same day of February.
            ProcessedToPicker.Date = null;
            ProcessedFromPicker.Date = new DateTimeOffset(today.AddMonths(-6));
            // _initializing is still true while both picker dates are assigned. It is cleared only
            // after that and before the loads run.
            _initializing = false;

            // Passing null selects no particular employee. After a stamp, the submit path passes
            // the current employee id here.
            await LoadEmployeesAsync(null);
            await LoadProcessedAsync();
        }

        private async void SubmitButton_Click(object sender, RoutedEventArgs e)
        {
            // Returns without any message when there is no client, no selected employee or no
            // payroll date.
            if (_client == null || _employeeId is not { } employeeId
                || PayrollDate() is not { } period)
                return;

            var rows = SelectedReady();
            if (rows.Count == 0)
                return;

            var employee = (EmployeePicker.SelectedItem as EmployeeOption)?.Name ?? "this employee";
            // This count adds an extra paragraph to the dialog. For example, 5 selected lines with
            // 2 carried over gives a note about 2 lines carried over from before the batch month.
            var carried = rows.Count(r => r.IsCarriedOver);

            // DefaultButton is Close, so pressing Enter cancels rather than stamps.
            var confirm = new ContentDialog
            {
                Title = "Stamp commission with payroll?",
                Content = $"{Lines(rows.Count)} totalling {Money(rows.Sum(r => r.Amount))} for {employee} will be " +
                          $"stamped with payroll date {period:M/d/yyyy}." +
                          (carried > 0 ? $"\n\n{Lines(carried)} carried over from before {BatchMonthStart():MMMM} included." : string.Empty) +
                          "\n\nStamped lines are locked: their orders can't be unposted until the stamp is cleared.",
                PrimaryButtonText = "Stamp",
                CloseButtonText = "Cancel",
                DefaultButton = ContentDialogButton.Close,
                XamlRoot = XamlRoot,
            };
            Helpers.ContentDialogStyleHelper.ApplyDefaultStyle(confirm);

            if (await confirm.ShowAsync() != ContentDialogResult.Primary)
                return;

            // Busy mode is switched on here and turned off in finally, whether the call succeeds,
            // fails or throws.
            SetBusy(true);
            try
            {
                var result = await _client.GaltaroTenant.Order.StampCommissionPayrollAsync(
                    new CommissionPayrollStampRequestDto
                    {
                        EmployeeId = employeeId,
                        PayrollDate = period,
                        OrderCommissionIds = rows.Select(r => r.Id).ToList()
                    });

                // On success the message uses the Count and Total returned by the server, not the
                // local selection. A null result, or one without Success, shows the server's Error
                // or a generic message.
                ShowResult(result?.Success == true
                    ? $"Stamped {Lines(result.Count)} · {Money(result.Total)} on payroll {period:M/d/yyyy}."
                    : result?.Error ?? "The stamp failed.");

                // Only a successful stamp widens the processed range, so that lines on this
                // payroll date fall inside it.
                if (result?.Success == true)
                    WidenProcessedRangeTo(period);
            }
            catch
            {
                // Any exception from the call ends up here and is shown as a message instead of
                // spreading out of the async void handler.
                ShowResult("The stamp failed. Nothing was saved.");
            }
            finally
            {
                SetBusy(false);
            }

            // Both lists reload after success, failure or an exception, with the same employee id
            // passed back in.
            await LoadEmployeesAsync(employeeId);
            await LoadProcessedAsync();
        }
    }
}
