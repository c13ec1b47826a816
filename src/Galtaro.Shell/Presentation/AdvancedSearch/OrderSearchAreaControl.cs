#if !WINDOWS_UWP
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;

using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;

using Galtaro.Data.Dto.Orders.Search;
using Galtaro.Shell.Controls;

namespace Galtaro.Shell.Presentation.AdvancedSearch;

public sealed partial class OrderSearchAreaControl : UserControl
{
    void ResetResults()
    {
        CancelTimeout();

        _pendingToken = null;
        _result = null;

        SearchButton.IsEnabled = true;
        SearchSpinner.IsActive = false;

        ClearGrid();

        ResultsScroller.Visibility = Visibility.Collapsed;
        ResultsCountText.Visibility = Visibility.Collapsed;
        TotalsBar.Visibility = Visibility.Collapsed;
        ResultsPager.Visibility = Visibility.Collapsed;
        ResultsStatusPanel.Visibility = Visibility.Visible;
        ResultsStatus.Text = "Enter criteria and choose Search.";
    }

    // Retrieves an application theme brush by resource key.
    static Microsoft.UI.Xaml.Media.Brush ThemeBrush(string key)
    {
        return Application.Current.Resources.TryGetValue(key, out object value) && value is Microsoft.UI.Xaml.Media.Brush brush ? brush : null;
    }

    void CriteriaExpander_Expanding(Expander sender, ExpanderExpandingEventArgs args)
    {
        if (SummaryText is not null)
        {
            SummaryText.Visibility = Visibility.Collapsed;
        }
    }

    void CriteriaExpander_Collapsed(Expander sender, ExpanderCollapsedEventArgs args)
    {
        if (SummaryText is not null)
        {
            SummaryText.Visibility = Visibility.Visible;
        }
    }

    void CriteriaGrid_SizeChanged(object sender, SizeChangedEventArgs e)
    {
        LayoutCriteria(e.NewSize.Width);
    }

    void LayoutCriteria(double width)
    {
        if (width <= 0 || CriteriaGrid is null)
        {
            return;
        }

        const double minColumnWidth = 280;
        const double gap = 24;

        int columns = Math.Clamp((int)((width + gap) / (minColumnWidth + gap)), 1, 4);

        if (columns == _criteriaColumns)
        {
            return;
        }

        _criteriaColumns = columns;

        // Arrange children into a column-count grid: section headers span the full width on their own
        // row, with fields flowing into the columns beneath and wrapping as needed.
        var placements = new List<(FrameworkElement element, int row, int col, int span)>();
        int row = 0;
        int col = 0;

        foreach (UIElement child in CriteriaGrid.Children)
        {
            if (child is not FrameworkElement element)
            {
                continue;
            }

            if (element.Tag as string == "section")
            {
                if (col > 0)
                {
                    row++;
                    col = 0;
                }

                placements.Add((element, row, 0, columns));
                row++;
            }
            else
            {
                placements.Add((element, row, col, 1));

                if (++col >= columns)
                {
                    col = 0;
                    row++;
                }
            }
        }

        int rowCount = col == 0 ? row : row + 1;

        CriteriaGrid.ColumnDefinitions.Clear();
        for (int i = 0; i < columns; i++)
        {
            CriteriaGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        }

        CriteriaGrid.RowDefinitions.Clear();
        for (int r = 0; r < rowCount; r++)
        {
            CriteriaGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        }

        foreach ((FrameworkElement element, int placedRow, int placedCol, int span) in placements)
        {
            Grid.SetRow(element, placedRow);
            Grid.SetColumn(element, placedCol);
            Grid.SetColumnSpan(element, span);
        }
    }
}
#endif
