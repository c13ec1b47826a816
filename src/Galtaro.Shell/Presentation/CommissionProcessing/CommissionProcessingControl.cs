/*
 * Builds the processed-commission view. ShowProcessed groups stamped lines by pay period and
 * employee into expanders, then fills the summary and empty-state text and records the count for
 * the selector. Each expander builds its card list only when first expanded. When un-stamping is
 * allowed, it also wires a header button that acts on that group's checked lines. SetBusy shares
 * the _busy flag with those buttons' enable rule, and Lines and Money format the counts and
 * currency in headers and totals.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Input;
using Galtaro.Data.Dto;
using Galtaro.Shell.Services.CustomControl;
using Galtaro.Shell.Services.Notifications;

namespace Galtaro.Shell.Presentation.CommissionProcessing;

public sealed partial class CommissionProcessingControl : UserControl, IClosableControl
{
    /// <summary>
    /// Every line passed in must have a PayrollDate, because the grouping reads it with a
    /// null-forgiving Value.
    /// </summary>
    private void ShowProcessed(IReadOnlyList<CommissionLineRow> lines, string emptyText)
    {
        // Clearing first makes each call replace the previous groups instead of appending to them.
        ProcessedGroups.Children.Clear();

        // Newest pay period first; within a period, one expander per employee.
        var groups = lines
            .GroupBy(r => (Period: r.PayrollDate!.Value, r.EmployeeId))
            .OrderByDescending(g => g.Key.Period)
            .ThenBy(g => g.First().Employee)
            .ToList();

        foreach (var g in groups)
            ProcessedGroups.Children.Add(BuildGroup(g.Key.Period, g.First().Employee, g.ToList()));

        // Distinct is needed because a period appears once per employee: two employees in one
        // period give 2 groups but 1 pay period.
        var payPeriods = groups.Select(g => g.Key.Period).Distinct().Count();
        // Empty input leaves the summary blank rather than showing zero counts.
        ProcessedSummary.Text = lines.Count == 0
            ? string.Empty
            : $"{payPeriods} pay period(s) · {groups.Count} employee run(s) · {Lines(lines.Count)} · {Money(lines.Sum(r => r.Amount))}";
        ProcessedEmpty.Text = emptyText;
        ProcessedEmpty.Visibility = groups.Count == 0 ? Visibility.Visible : Visibility.Collapsed;

        // Set before UpdateSelectorCounts so the selector reflects this list.
        _processedCount = lines.Count;
        UpdateSelectorCounts();
    }

    /// <summary>
    /// The header columns hold, in order, the date, the employee, the line count, the total and the
    /// optional un-stamp button.
    /// </summary>
    private Microsoft.UI.Xaml.Controls.Expander BuildGroup(DateOnly period, string employee, List<CommissionLineRow> lines)
    {
        var header = new Grid { ColumnSpacing = 16 };
        // The fixed 90-wide date column keeps dates aligned across expanders, while the star
        // column takes the remaining width.
        header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(90) });
        header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        AddHeaderText(header, 0, period.ToString("M/d/yyyy", System.Globalization.CultureInfo.CurrentCulture), semiBold: true);
        AddHeaderText(header, 1, employee, semiBold: true);
        AddHeaderText(header, 2, Lines(lines.Count), semiBold: false);
        AddHeaderText(header, 3, Money(lines.Sum(r => r.Amount)), semiBold: true).HorizontalAlignment = HorizontalAlignment.Right;

        var expander = new Expander
        {
            Header = header,
            HorizontalAlignment = HorizontalAlignment.Stretch,
            HorizontalContentAlignment = HorizontalAlignment.Stretch,
        };

        // Un-stamp lives in the group's own header. It acts on the group's checked
        // lines and stays greyed out until a line has been checked.
        Button unstamp = null;
        if (_canUnstamp)
        {
            unstamp = new Button
            {
                Content = "Un-stamp…",
                IsEnabled = false,
                Padding = new Thickness(10, 2, 10, 2),
                VerticalAlignment = VerticalAlignment.Center,
            };
            ToolTipService.SetToolTip(unstamp, "Expand the run and select the lines to un-stamp — clearing the stamp unlocks them and their orders");
            Grid.SetColumn(unstamp, 4);
            header.Children.Add(unstamp);
        }

        ListView list = null;
        expander.Expanding += (_, _) =>
        {
            // Expanding fires on every expansion. Without this guard, the PropertyChanged and
            // Click handlers would be added again each time, and one click would un-stamp
            // repeatedly.
            if (list != null) return; // card list built once per group
            list = BuildProcessedList(lines);
            expander.Content = list;

            if (unstamp == null) return;
            foreach (var line in lines)
                line.PropertyChanged += (_, e) =>
                {
                    // This rechecks the whole group, so unchecking one line keeps the button
                    // enabled while another line is still checked. The _busy flag keeps it
                    // disabled during an operation.
                    if (e.PropertyName == nameof(CommissionLineRow.IsChecked))
                        unstamp.IsEnabled = !_busy && lines.Any(r => r.IsChecked);
                };
            unstamp.Click += async (_, _) =>
            {
                // The checked lines are copied before the await, so later checkbox changes don't
                // alter the set being un-stamped.
                var selected = lines.Where(r => r.IsChecked).ToList();
                if (selected.Count > 0)
                    await UnstampAsync(selected, period, employee);
            };
        };

        return expander;
    }

    /// <summary>
    /// Returns the TextBlock so the caller can adjust it, as the total column does with right
    /// alignment.
    /// </summary>
    private static TextBlock AddHeaderText(Grid header, int column, string text, bool semiBold)
    {
        var tb = new TextBlock { Text = text, VerticalAlignment = VerticalAlignment.Center, TextTrimming = TextTrimming.CharacterEllipsis };
        if (semiBold) tb.FontWeight = FontWeights.SemiBold;
        Grid.SetColumn(tb, column);
        header.Children.Add(tb);
        return tb;
    }

    private ListView BuildProcessedList(List<CommissionLineRow> lines)
    {
        var list = new ListView
        {
            SelectionMode = ListViewSelectionMode.None,
            IsItemClickEnabled = _canUnstamp,
        };
        // The card template comes from this control's resources, while the item style comes from
        // application resources.
        list.ItemTemplate = (DataTemplate)Resources["CommissionLineCardTemplate"];
        list.ItemContainerStyle = (Style)Microsoft.UI.Xaml.Application.Current.Resources["GaltaroListViewItemStyle"];
        list.ItemsSource = lines;
        list.ItemClick += CardList_ItemClick;
        // Vertical scrolling is turned off so the list does not scroll on its own.
        ScrollViewer.SetVerticalScrollMode(list, ScrollMode.Disabled);
        ScrollViewer.SetVerticalScrollBarVisibility(list, ScrollBarVisibility.Disabled);
        return list;
    }

    private static void FillTotals(Grid strip, IReadOnlyCollection<CommissionLineRow> rows)
    {
        // Children and columns are both cleared so repeated calls rebuild the strip instead of
        // stacking onto it.
        strip.Children.Clear();
        strip.ColumnDefinitions.Clear();
        strip.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        strip.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        var left = new TextBlock
        {
            Text = $"Total · {Lines(rows.Count)} · Line amount {Money(rows.Sum(r => r.LineAmount))}",
            VerticalAlignment = VerticalAlignment.Center,
            TextTrimming = TextTrimming.CharacterEllipsis,
        };
        var right = new TextBlock
        {
            Text = $"Commission {Money(rows.Sum(r => r.Amount))}",
            FontWeight = FontWeights.SemiBold,
            VerticalAlignment = VerticalAlignment.Center,
        };
        Grid.SetColumn(right, 1);
        strip.Children.Add(left);
        strip.Children.Add(right);
    }

    private void SetBusy(bool busy)
    {
        _busy = busy;
        BusyRing.IsActive = busy;
        BusyRing.Visibility = busy ? Visibility.Visible : Visibility.Collapsed;
        EmployeePicker.IsEnabled = !busy;
        RefreshButton.IsEnabled = !busy;
        // Runs after _busy is updated so the ready summary sees the new state.
        UpdateReadySummary();
    }

    private void ShowResult(string text)
    {
        // Null is shown as empty, and empty text hides the block.
        ResultText.Text = text ?? string.Empty;
        ResultText.Visibility = string.IsNullOrEmpty(text) ? Visibility.Collapsed : Visibility.Visible;
    }

    /// <summary>
    /// For example, 1 gives "1 line" and 0 gives "0 lines".
    /// </summary>
    internal static string Lines(int n) => n == 1 ? "1 line" : $"{n} lines";

    /// <summary>
    /// Uses the current culture's currency format.
    /// </summary>
    internal static string Money(decimal amount) => amount.ToString("C", System.Globalization.CultureInfo.CurrentCulture);
}
