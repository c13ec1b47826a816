using System.Collections.Generic;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Shell.Presentation.Reports;

/// <summary>Two labelled values side by side, each with its own error line: the matching value
/// of a report parameter's choice filter and the value it filters.</summary>
public sealed class QueryParameterValueBlock : UserControl
{
    /// <summary>Fill the block; the first box offers the suggestions. Returns the block itself so
    /// it can be added where it is loaded.</summary>
    public QueryParameterValueBlock Load(
        string firstLabel,
        string secondLabel,
        IReadOnlyList<string> suggestions,
        string? first,
        string? firstError,
        string? second,
        string? secondError)
    {
        var firstBox = new AutoSuggestBox { Header = firstLabel, Text = first ?? string.Empty, ItemsSource = suggestions };
        var secondBox = new TextBox { Header = secondLabel, Text = second ?? string.Empty };

        var grid = new Grid { ColumnSpacing = 12 };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.Children.Add(Cell(firstBox, firstError));
        var secondCell = Cell(secondBox, secondError);
        Grid.SetColumn(secondCell, 1);
        grid.Children.Add(secondCell);

        Content = grid;
        return this;
    }

    private static StackPanel Cell(FrameworkElement box, string? error)
    {
        var cell = new StackPanel { Spacing = 4, Children = { box } };
        if (!string.IsNullOrEmpty(error))
        {
            cell.Children.Add(new TextBlock
            {
                Text = error,
                TextWrapping = TextWrapping.Wrap,
                Foreground = (Brush)Application.Current.Resources["SystemFillColorCriticalBrush"],
            });
        }

        return cell;
    }
}
