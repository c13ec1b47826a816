/*
 * Builds the cells of the entity search results grid, turns lookup ids into display names, and
 * runs the search timeout, status text, result count and reset of the results area. It also
 * arranges the criteria fields into as many equal columns as the width allows. StartTimeout and
 * CancelTimeout share _timeoutCts, and the timer's callback runs on the UI dispatcher.
 * UpdateCountLabel reads _result, which ResetResults clears. LayoutCriteria caches the column
 * count in _criteriaColumns, so it only rebuilds the grid when that count changes.
 */
using Windows.ApplicationModel.DataTransfer;
using CommunityToolkit.WinUI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services.Caching;
using Windows.System;
using Windows.UI.Core;

namespace Galtaro.Shell.Presentation.AdvancedSearch;

/// <summary>
/// The Entity Search area content: a compact top section for search criteria and a main results
/// section with server-side paging.
/// </summary>

public sealed partial class EntitySearchAreaControl : UserControl
{
    private static UIElement BuildPersonsCell(IReadOnlyList<AdvancedEntityPersonDto> persons)
    {
        var panel = new StackPanel { Spacing = 2 };
        foreach (var person in persons)
        {
            // Blank name parts are dropped before joining, so a first name "Ana" with a null last
            // name yields "Ana" with no trailing space.
            var name = string.Join(" ", new[] { person.FirstName, person.LastName }
                .Where(s => !string.IsNullOrWhiteSpace(s)));
            // People with neither name get no line at all, so the panel can be empty.
            if (string.IsNullOrWhiteSpace(name)) continue;
            panel.Children.Add(new TextBlock
            {
                Text = name,
                TextWrapping = TextWrapping.NoWrap,
                TextTrimming = TextTrimming.CharacterEllipsis,
                MaxWidth = 240,
            });
        }
        return panel;
    }

    private UIElement BuildNameCell(AdvancedEntitySearchRowDto row)
    {
        var panel = new StackPanel { VerticalAlignment = VerticalAlignment.Center };
        // FileAs is preferred, and Name is used only when FileAs is blank.
        panel.Children.Add(new TextBlock
        {
            Text = !string.IsNullOrWhiteSpace(row.FileAs) ? row.FileAs : row.Name,
            TextWrapping = TextWrapping.NoWrap,
            TextTrimming = TextTrimming.CharacterEllipsis,
            MaxWidth = CriteriaMinColumnWidth,
        });
        // The "#id" line appears only for positive ids.
        if (row.Id > 0)
        {
            panel.Children.Add(new TextBlock
            {
                Text = $"#{row.Id}",
                FontSize = 11,
                Foreground = ThemeBrush("TextFillColorTertiaryBrush") ?? ThemeBrush("TextFillColorSecondaryBrush"),
            });
        }
        return panel;
    }

    private UIElement BuildGoToButton(int entityId)
    {
        return new JumpToButton
        {
            EntityId = entityId,
            Caption = "Go to entity",
            HorizontalAlignment = HorizontalAlignment.Center,
        };
    }

    private string ResolveName(string resourceKey, int id)
    {
        // Non-positive ids give an empty string rather than "#0".
        if (id <= 0) return string.Empty;
        // If there is no lookup, the lookup misses or the name is blank, the result is "#42" for
        // id 42.
        return _lookup != null && _lookup.TryGetName(resourceKey, id, out var name) && !string.IsNullOrWhiteSpace(name)
            ? name
            : $"#{id}";
    }

    // ----- helpers -----

    private void StartTimeout(string token)
    {
        _timeoutCts = new CancellationTokenSource();
        var ct = _timeoutCts.Token;

        // The delay runs on the thread pool, but control updates must go through the dispatcher
        // queue.
        Task.Run(async () =>
        {
            try
            {
                await Task.Delay(TimeSpan.FromSeconds(TimeoutSeconds), ct);

                var dispatcher = DispatcherQueue;
                dispatcher.TryEnqueue(() =>
                {
                    // The token is checked again on the UI thread because CancelTimeout can run
                    // after the delay ends but before this callback does.
                    if (!ct.IsCancellationRequested)
                    {
                        ClearPending(token);
                        SearchButton.IsEnabled = true;
                        ShowStatus("The search did not complete in time.");
                    }
                });
            }
            catch (OperationCanceledException) { }
        });
    }

    private void CancelTimeout()
    {
        // Cancelling before disposing wakes the pending delay, and nulling the field makes later
        // calls do nothing.
        _timeoutCts?.Cancel();
        _timeoutCts?.Dispose();
        _timeoutCts = null;
    }

    private void ShowStatus(string message)
    {
        SearchSpinner.IsActive = false;
        ResultsScroller.Visibility = Visibility.Collapsed;
        ResultsStatusPanel.Visibility = Visibility.Visible;
        ResultsStatus.Text = message;
    }

    private void UpdateCountLabel(int rendered, bool truncated = false)
    {
        // The server total is used when a result exists. Otherwise the rendered count stands in.
        var total = _result?.TotalCount ?? rendered;
        // N0 adds group separators, so 1234 becomes "1,234 results", while exactly one gives the
        // singular.
        var totalText = total == 1 ? "1 result" : $"{total:N0} results";
        ResultsCountText.Text = truncated
            ? $"{totalText} — showing the first {rendered:N0} (choose a smaller page size to page through all)"
            : totalText;
        ResultsCountText.Visibility = Visibility.Visible;
    }

    private void ResetResults()
    {
        // The timeout is cancelled first so a running timer cannot replace the reset message with
        // the timeout message.
        CancelTimeout();
        _pendingToken = null;
        // With _result cleared, UpdateCountLabel falls back to the rendered count until a new
        // result arrives.
        _result = null;
        SearchButton.IsEnabled = true;
        SearchSpinner.IsActive = false;
        ClearGrid();
        ResultsScroller.Visibility = Visibility.Collapsed;
        ResultsCountText.Visibility = Visibility.Collapsed;
        ResultsPager.Visibility = Visibility.Collapsed;
        ResultsStatusPanel.Visibility = Visibility.Visible;
        ResultsStatus.Text = "Enter criteria and choose Search.";
    }

    /// <summary>
    /// This gives null both when the key is absent and when the resource is not a Brush.
    /// </summary>
    private static Brush? ThemeBrush(string key)
        => Application.Current.Resources.TryGetValue(key, out var brush) ? brush as Brush : null;

    // ----- event handlers -----

    private void CriteriaExpander_Expanding(Microsoft.UI.Xaml.Controls.Expander sender, ExpanderExpandingEventArgs args)
    {
        // The one-line summary is hidden while the criteria are expanded and shown again on
        // collapse.
        if (SummaryText is not null)
            SummaryText.Visibility = Visibility.Collapsed;
    }

    private void CriteriaExpander_Collapsed(Microsoft.UI.Xaml.Controls.Expander sender, ExpanderCollapsedEventArgs args)
    {
        if (SummaryText is not null)
            SummaryText.Visibility = Visibility.Visible;
    }

    private void CriteriaGrid_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        LayoutCriteria(e.NewSize.Width);
    }

    private void LayoutCriteria(double width)
    {
        if (width <= 0 || CriteriaGrid is null) return;
        // Desired width per column; always at least one column.
        var columns = Math.Clamp((int)((width + 24) / (CriteriaMinColumnWidth + 24)), 1, CriteriaMaxColumns);
        // Repeated size changes that keep the same column count skip the rebuild.
        if (columns == _criteriaColumns) return;
        _criteriaColumns = columns;

        var children = new List<(FrameworkElement child, int row, int column, int span)>();
        var row = 0;
        var column = 0;
        foreach (var child in CriteriaGrid.Children)
        {
            if (child is not FrameworkElement element) continue;
            // Elements whose Tag is "section" are headings, and all other FrameworkElements are
            // fields.
            if (element.Tag as string == "section")
            {
                // Category headings always start a fresh row and span all columns.
                if (column != 0)
                {
                    row++;
                    column = 0;
                }
                children.Add((element, row, 0, columns));
                // With 2 columns, fields A, B, C and then a heading place C at row 1, col 0, the
                // heading at row 2, and the next field at row 3.
                row++;
                continue;
            }

            children.Add((element, row, column, 1));
            column++;
            if (column >= columns)
            {
                column = 0;
                row++;
            }
        }

        // A partly filled last row has not yet bumped row, so one is added to include it.
        var lastRow = column == 0 ? row : row + 1;
        CriteriaGrid.ColumnDefinitions.Clear();
        for (var i = 0; i < columns; i++)
        {
            CriteriaGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        }
        CriteriaGrid.RowDefinitions.Clear();
        for (var i = 0; i < lastRow; i++)
        {
            CriteriaGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        }

        // Positions are applied only after rows and columns are rebuilt, so each index lies within
        // the new definitions.
        foreach (var (child, childRow, childColumn, childSpan) in children)
        {
            Grid.SetRow(child, childRow);
            Grid.SetColumn(child, childColumn);
            Grid.SetColumnSpan(child, childSpan);
        }
    }
}
