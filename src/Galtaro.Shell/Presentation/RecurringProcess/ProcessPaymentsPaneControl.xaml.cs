/*
 * Shows recurring payments queued for charging in a table where every row starts checked, and
 * raises RunRequested with one charge item per checked row once the run button is clicked twice.
 * _rows backs the table, _armed tracks whether the first click happened, and _idleNote is the hint
 * shown while unarmed. SetRows, EnableAction, SetBusy and any change to the checked rows reset the
 * button to its unarmed state, so a stale confirmation is never carried over. After a run,
 * ApplyRunResults writes each outcome onto its row and unchecks it, so only unprocessed rows stay
 * checked.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Recurring;
using Galtaro.Shell.Helpers;

namespace Galtaro.Shell.Presentation.RecurringProcess
{
    public sealed partial class ProcessPaymentsPaneControl : UserControl
    {
        private const string IdleButtonText = "Process Payments";
        private const string ArmedButtonText = "Confirm — Click Again";

        private readonly ObservableCollection<PaymentQueueRow> _rows = new ObservableCollection<PaymentQueueRow>();
        private bool _armed;
        private string _idleNote = string.Empty;

        public event EventHandler<IReadOnlyList<RecurringPaymentChargeItemDto>> RunRequested;

        public ProcessPaymentsPaneControl()
        {
            InitializeComponent();
            PaymentsTable.ItemsSource = _rows;
        }

        public void SetRows(IReadOnlyList<RecurringPaymentQueueItemDto> items, string emptyText)
        {
            _rows.Clear();
            foreach (var item in items)
            {
                _rows.Add(new PaymentQueueRow(item));
            }

            // An empty list hides the table and shows emptyText, and skips SelectAll so nothing is
            // checked.
            var isEmpty = _rows.Count == 0;
            EmptyText.Text = emptyText;
            EmptyText.Visibility = isEmpty ? Visibility.Visible : Visibility.Collapsed;
            PaymentsTable.Visibility = isEmpty ? Visibility.Collapsed : Visibility.Visible;
            if (!isEmpty)
            {
                PaymentsTable.SelectAll();
            }

            // The total covers every queued row, not just the checked ones, formatted as currency
            // in the current culture.
            FooterTotal.Text = _rows.Sum(r => r.AmountValue).ToString("C");
            UpdateCount();
            Disarm();
        }

        public void EnableAction(bool enabled)
        {
            // The note is only stored here. Disarm below is what puts it on screen.
            _idleNote = enabled ? "Charges the checked payments." : "Select a company.";
            RunButton.IsEnabled = enabled;
            Disarm();
        }

        public void ShowResult(string text)
        {
            ResultText.Text = text;
            ResultText.Visibility = string.IsNullOrEmpty(text) ? Visibility.Collapsed : Visibility.Visible;
        }

        public void ApplyRunResults(IReadOnlyList<RecurringPaymentChargeLineDto> lines)
        {
            // When several lines share a QueueId, only the first is kept. Rows with no matching
            // line keep their state and stay checked, so they can be charged again.
            var byQueueId = lines
                .GroupBy(l => l.QueueId)
                .ToDictionary(g => g.Key, g => g.First());

            foreach (var row in _rows)
            {
                if (byQueueId.TryGetValue(row.QueueId, out var line))
                {
                    row.ApplyResult(line);
                    PaymentsTable.SelectedItems.Remove(row);
                }
            }

            UpdateCount();
        }

        public void SetBusy(bool busy)
        {
            ActionBusy.IsActive = busy;
            ActionBusy.Visibility = busy ? Visibility.Visible : Visibility.Collapsed;
            // Busy always disables the button. Clearing busy leaves it as it was, and only
            // EnableAction turns it back on.
            RunButton.IsEnabled = !busy && RunButton.IsEnabled;
            if (busy)
            {
                Disarm();
            }
        }

        private void Table_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UpdateCount();
            if (_armed)
            {
                Disarm();
            }
        }

        private void EditCard_Click(object sender, RoutedEventArgs e)
        {
            SafeUi.FireAndForget(async () =>
            {
                if ((sender as FrameworkElement)?.DataContext is PaymentQueueRow row)
                {
                    await EditCardAsync(row);
                }
            }, null);
        }

        private async Task EditCardAsync(PaymentQueueRow row)
        {
            var dialog = new RecurringCardSelectorDialog
            {
                XamlRoot = XamlRoot
            };

            // The final argument passed to LoadAsync is always false from this pane.
            await dialog.LoadAsync(row.EntityId, row.Customer, row.ChosenAccountId, row.UpdateRecurring, false);

            if (await dialog.ShowAsync() != ContentDialogResult.Primary)
            {
                return;
            }

            // A new card takes precedence over an existing account picked in the same dialog.
            if (dialog.IsNewCard && dialog.NewCard is { } newCard)
            {
                row.ApplyNewCard(newCard, dialog.UpdateRecurring);
                return;
            }

            if (dialog.SelectedAccount is { } account)
            {
                row.ApplyCardChoice(account, dialog.UpdateRecurring);
            }
        }

        private List<PaymentQueueRow> GetRunRows()
        {
            // The hash set makes the membership test cheap. The order of the result comes from the
            // view, not from the order in which rows were selected.
            var selected = PaymentsTable.SelectedItems.OfType<PaymentQueueRow>().ToHashSet();
            if (selected.Count == 0)
            {
                return new List<PaymentQueueRow>();
            }

            // When the table exposes a collection view, its order is used, so a sorted view
            // charges in the visible order; otherwise queue order is used.
            IEnumerable<PaymentQueueRow> ordered = PaymentsTable.CollectionView?.OfType<PaymentQueueRow>() ?? _rows;
            return ordered.Where(selected.Contains).ToList();
        }

        private void UpdateCount()
        {
            var checkedCount = GetRunRows().Count;
            FooterCount.Text = $"{_rows.Count} queued · {checkedCount} checked";
        }

        private void RunButton_Click(object sender, RoutedEventArgs e)
        {
            var items = GetRunRows()
                .Select(r => new RecurringPaymentChargeItemDto
                {
                    QueueId = r.QueueId,
                    PaymentAccountId = r.ChosenAccountId,
                    NewCard = r.NewCard,
                    UpdateRecurring = r.UpdateRecurring
                })
                .ToList();

            // This check comes before arming, so clicking with nothing checked never arms the
            // button.
            if (items.Count == 0)
            {
                ShowResult("Check at least one payment to charge.");
                return;
            }

            // The first click only arms. For example, with 3 rows checked, the note reads "Click
            // again to charge 3 payment(s)." A second click with the same selection then disarms
            // and raises the event.
            if (!_armed)
            {
                Arm($"Click again to charge {items.Count} payment(s).");
                return;
            }

            Disarm();
            // Disarm runs before the event is raised, so a handler that calls SetBusy or SetRows
            // starts from the unarmed state.
            RunRequested?.Invoke(this, items);
        }

        private void Arm(string note)
        {
            _armed = true;
            RunButton.Content = ArmedButtonText;
            ActionNote.Text = note;
        }

        private void Disarm()
        {
            _armed = false;
            RunButton.Content = IdleButtonText;
            ActionNote.Text = _idleNote;
        }
    }
}
