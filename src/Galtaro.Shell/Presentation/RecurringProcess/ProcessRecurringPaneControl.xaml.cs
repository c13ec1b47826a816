/*
 * Shows pending recurring items in a multi-select table, totals their order and payment values,
 * and turns the host's commands into two events. The host calls EnableAction and SetRows to fill
 * the pane and SetBusy around work. RunButton_Click needs two clicks: the first arms a
 * confirmation, the second raises RunRequested with the checked ids. ApplyRunResults writes each
 * outcome back to its row and unchecks it. Editing a row's card opens a selector dialog and raises
 * CardUpdateRequested only when a card or account was chosen.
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

namespace Galtaro.Shell.Presentation.RecurringProcess;

public sealed partial class ProcessRecurringPaneControl : UserControl
{
    private const string IdleButtonText = "Process Checked";
    private const string ArmedButtonText = "Confirm — Click Again";

    private readonly ObservableCollection<RecurringRunRow> _rows = new();
    private string _idleNote = string.Empty;
    /// <summary>
    /// True between the first click of Run and the second. Any selection change, reload or busy
    /// state clears it.
    /// </summary>
    private bool _armed;

    public event EventHandler<IReadOnlyList<int>>? RunRequested;
    public event EventHandler<RecurringCardUpdateRequest>? CardUpdateRequested;

    public ProcessRecurringPaneControl()
    {
        InitializeComponent();
        RecurringTable.ItemsSource = _rows;
    }

    public bool PostOrders => PostOrdersCheck.IsChecked.GetValueOrDefault();

    public void SetRows(IReadOnlyList<RecurringPendingItemDto> items, string emptyText, DateOnly processDate)
    {
        _rows.Clear();
        foreach (var item in items)
        {
            _rows.Add(new RecurringRunRow(item, processDate));
        }

        var isEmpty = _rows.Count == 0;
        EmptyText.Text = emptyText;
        EmptyText.Visibility = isEmpty ? Visibility.Visible : Visibility.Collapsed;
        RecurringTable.Visibility = isEmpty ? Visibility.Collapsed : Visibility.Visible;
        if (!isEmpty)
        {
            // Every loaded row starts checked, so by default a run covers the whole list.
            RecurringTable.SelectAll();
        }

        FooterOrders.Text = $"Orders {_rows.Sum(r => r.PretaxValue):C}";
        FooterPayments.Text = $"Payments {_rows.Sum(r => r.PaymentValue):C}";
        UpdateCount();
        // Disarm also restores _idleNote, so a reload drops any pending confirmation.
        Disarm();
    }

    public void EnableAction(bool enabled)
    {
        // Set before Disarm because Disarm copies this note into ActionNote.
        _idleNote = enabled ? "Posts an order for each checked recurring." : "Select a company.";
        RunButton.IsEnabled = enabled;
        Disarm();
    }

    public void ShowResult(string text)
    {
        ResultText.Text = text;
        ResultText.Visibility = string.IsNullOrEmpty(text) ? Visibility.Collapsed : Visibility.Visible;
    }

    public void ApplyRunResults(IReadOnlyList<RecurringProcessLineDto> lines)
    {
        // If an id appears more than once, only its first line is used. For example, lines for ids
        // 5, 5 and 7 give two entries, and id 5 maps to the first line.
        var linesById = lines
            .GroupBy(l => l.RecurringId)
            .ToDictionary(g => g.Key, g => g.First());

        foreach (var row in _rows)
        {
            if (linesById.TryGetValue(row.RecurringId, out var line))
            {
                row.ApplyResult(new RecurringPendingOutcome(line.OrderId, line.Posted, line.PostAttempted, line.Success));
                // Unchecks a row that has a result, so a later run does not send it again.
                RecurringTable.SelectedItems.Remove(row);
            }
        }

        UpdateCount();
    }

    public void SetBusy(bool busy)
    {
        ActionBusy.IsActive = busy;
        ActionBusy.Visibility = busy ? Visibility.Visible : Visibility.Collapsed;
        // Clearing busy never re-enables the button. It stays off until EnableAction(true) is
        // called.
        RunButton.IsEnabled = !busy && RunButton.IsEnabled;
        if (busy)
        {
            Disarm();
        }
    }

    private void Table_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        UpdateCount();
        // Any change to the checked set cancels the pending confirmation, so the count shown while
        // armed is the one that runs.
        if (_armed)
        {
            Disarm();
        }
    }

    private void EditCard_Click(object sender, RoutedEventArgs e)
    {
        SafeUi.FireAndForget(async () =>
        {
            if ((sender as FrameworkElement)?.DataContext is RecurringRunRow row)
            {
                await EditCardAsync(row);
            }
        }, null);
    }

    private async Task EditCardAsync(RecurringRunRow row)
    {
        var dialog = new RecurringCardSelectorDialog
        {
            XamlRoot = XamlRoot
        };

        await dialog.LoadAsync(row.EntityId, row.Customer, null, true, true);

        if (await dialog.ShowAsync() != ContentDialogResult.Primary)
        {
            return;
        }

        var newCard = dialog.IsNewCard ? dialog.NewCard : null;
        // A new card leaves accountId null. An existing card uses the chosen account, which may
        // also be missing.
        int? accountId = dialog.IsNewCard ? null : dialog.SelectedAccount?.Id;
        // Nothing is raised when the dialog gives neither a new card nor an account.
        if (newCard is null && !accountId.HasValue)
        {
            return;
        }

        CardUpdateRequested?.Invoke(this, new RecurringCardUpdateRequest(row.RecurringId, row.EntityId, accountId, newCard));
    }

    private List<RecurringRunRow> GetRunRows()
    {
        // A hash set makes the membership test in the filter below quick.
        var selected = RecurringTable.SelectedItems.OfType<RecurringRunRow>().ToHashSet();
        if (selected.Count == 0)
        {
            return new List<RecurringRunRow>();
        }

        // The rows follow the view's order, such as a sort, so the ids come out as the user sees
        // them. If there is no view, the order of _rows is used.
        IEnumerable<RecurringRunRow> ordered = RecurringTable.CollectionView?.OfType<RecurringRunRow>() ?? _rows;
        return ordered.Where(selected.Contains).ToList();
    }

    private void UpdateCount()
    {
        var checkedCount = GetRunRows().Count;
        FooterCount.Text = $"{_rows.Count} recurring · {checkedCount} checked";
    }

    private void RunButton_Click(object sender, RoutedEventArgs e)
    {
        var ids = GetRunRows().Select(r => r.RecurringId).ToList();
        if (ids.Count == 0)
        {
            ShowResult("Check at least one recurring to process.");
            return;
        }

        if (!_armed)
        {
            Arm($"Click again to confirm — creates and posts {ids.Count} order(s).");
            return;
        }

        Disarm();
        RunRequested?.Invoke(this, ids);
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
