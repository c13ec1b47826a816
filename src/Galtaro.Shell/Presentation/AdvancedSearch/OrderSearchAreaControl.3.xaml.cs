/*
 * Builds parts of the order search panel in code and releases a search that never got an answer.
 * Each SetUp helper stores the element in this control's field, applies theme styles or brushes
 * from the application resources, places it in a grid column or row, and wires click, size or
 * expander handlers or bindings to the DataContext. Those fields must be set by these helpers
 * before other code uses them; the timeout path relies on SearchButton. The timeout task and the
 * UI share the _pendingToken field, which marks the search still waiting for a result.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Shell.Presentation.AdvancedSearch;

public sealed partial class OrderSearchAreaControl : UserControl
{
    /// <summary>
    /// Waits for <see cref="DoorbellTimeout"/> and, if the search identified by <paramref name="token"/>
    /// is still pending, clears it, re-enables the search button and tells the user it timed out.
    /// </summary>
    private async Task ReleaseSearchAfterTimeoutAsync(string token, CancellationToken ct)
    {
        // Cancelling the token makes Task.Delay throw TaskCanceledException, so a search that
        // finishes or is replaced first ends this wait silently.
        try
        {
            await Task.Delay(DoorbellTimeout, ct);
        }
        catch (TaskCanceledException)
        {
            return;
        }

        // Catches cancellation that arrives after the delay has already completed.
        if (ct.IsCancellationRequested) return;

        // The UI changes are queued on the control's dispatcher queue; if there is no queue, the
        // timeout does nothing.
        DispatcherQueue?.TryEnqueue(() =>
        {
            // Only the search that started this timer is released: if a later search set token "B"
            // while this timer holds "A", or the result already set the field to null, nothing
            // changes.
            if (!string.Equals(_pendingToken, token, StringComparison.Ordinal)) return;

            _pendingToken = null;
            SearchButton.IsEnabled = true;
            ShowStatus("Search timed out — the server may be busy or restarted. Please try again.");
        });
    }

    /// <summary>
    /// The direct cast throws if the resource under the key is not a T.
    /// </summary>
    private static T ThemeResource<T>(string key) => (T)Application.Current.Resources[key];

    private void SetUpSummaryText(TextBlock text)
    {
        SummaryText = text;
        Grid.SetColumn(text, 1);
        text.Foreground = ThemeResource<Brush>("TextFillColorSecondaryBrush");
        // No Source is set, so the path resolves against the DataContext the TextBlock inherits.
        text.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("CriteriaSummary") });
    }

    private void SetUpClearButton(Button button)
    {
        ClearButton = button;
        button.Click += ClearButton_Click;
    }

    private void SetUpSearchButton(Button button)
    {
        SearchButton = button;
        button.Style = ThemeResource<Style>("AccentButtonStyle");
        button.Click += SearchButton_Click;
    }

    private static void SetUpLabelText(TextBlock text)
    {
        text.Style = ThemeResource<Style>("BodyStrongTextBlockStyle");
    }

    private static void SetUpSecondaryText(TextBlock text)
    {
        text.Foreground = ThemeResource<Brush>("TextFillColorSecondaryBrush");
    }

    private void SetUpEntityPickButton(Button button)
    {
        Grid.SetColumn(button, 1);
        button.Click += EntityPickButton_Click;
    }

    private void SetUpEntityClearButton(Button button)
    {
        Grid.SetColumn(button, 2);
        button.Click += EntityClearButton_Click;
        ToolTipService.SetToolTip(button, "Clear entity");
    }

    private void SetUpTotalOperator(ComboBox comboBox)
    {
        TotalOperator = comboBox;
        Grid.SetColumn(comboBox, 0);
        // TwoWay writes the user's choice back to TotalOperatorIndex as well as reading it.
        comboBox.SetBinding(Selector.SelectedIndexProperty, new Binding { Path = new PropertyPath("TotalOperatorIndex"), Mode = BindingMode.TwoWay });
    }

    private void SetUpBalanceOperator(ComboBox comboBox)
    {
        BalanceOperator = comboBox;
        Grid.SetColumn(comboBox, 0);
        comboBox.SetBinding(Selector.SelectedIndexProperty, new Binding { Path = new PropertyPath("BalanceOperatorIndex"), Mode = BindingMode.TwoWay });
    }

    private void SetUpCriteriaGrid(Grid grid)
    {
        CriteriaGrid = grid;
        grid.SizeChanged += CriteriaGrid_SizeChanged;
    }

    private void SetUpCriteriaExpander(Expander expander)
    {
        CriteriaExpander = expander;
        Grid.SetRow(expander, 0);
        // Handlers are attached to Expanding, before the expander opens, and to Collapsed, after
        // it closes.
        expander.Expanding += CriteriaExpander_Expanding;
        expander.Collapsed += CriteriaExpander_Collapsed;
    }

    private void SetUpResultsGrid(Grid grid)
    {
        ResultsGrid = grid;
    }

    private void SetUpResultsScroller(ScrollViewer scroller)
    {
        ResultsScroller = scroller;
        // Both axes scroll automatically when the results overflow, and zooming is turned off.
        ScrollViewer.SetHorizontalScrollBarVisibility(scroller, ScrollBarVisibility.Auto);
        ScrollViewer.SetHorizontalScrollMode(scroller, ScrollMode.Enabled);
        ScrollViewer.SetVerticalScrollBarVisibility(scroller, ScrollBarVisibility.Auto);
        ScrollViewer.SetVerticalScrollMode(scroller, ScrollMode.Enabled);
        ScrollViewer.SetZoomMode(scroller, ZoomMode.Disabled);
    }

    private void SetUpSearchSpinner(ProgressRing spinner)
    {
        SearchSpinner = spinner;
    }

    private void SetUpResultsStatus(TextBlock text)
    {
        ResultsStatus = text;
        text.Foreground = ThemeResource<Brush>("TextFillColorSecondaryBrush");
    }

    private void SetUpResultsStatusPanel(StackPanel panel)
    {
        ResultsStatusPanel = panel;
    }
}
