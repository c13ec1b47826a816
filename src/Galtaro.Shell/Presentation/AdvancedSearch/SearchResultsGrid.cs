/*
 * Builds the TableView columns and header visuals for a search results grid. Plain value columns
 * bind display text and, when a path is given, a separate operation path. Band columns pick a
 * resource cell template by slot and get a two-line header whose sub-column headers each carry
 * their own sort and filter buttons. When server sorting is on, the header buttons call ToggleSort
 * and ShowColumnFilter instead of relying on TableView's own sorting. Each sub-header records its
 * buttons and glyph in _built, and hidden sub-columns, tracked in _hidden by header, collapse to
 * zero-width slots.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using WinUI.TableView;
using Binding = Microsoft.UI.Xaml.Data.Binding;
using Path = Microsoft.UI.Xaml.Shapes.Path;

namespace Galtaro.Shell.Presentation.AdvancedSearch;

public sealed partial class SearchResultsGrid : UserControl
{
    /// <summary>
    /// Validates the column before building it, so a misconfigured column fails here. CanSort is
    /// true whenever serverSort is false; with serverSort true it follows column.Sortable, so
    /// serverSort true and Sortable false gives CanSort false.
    /// </summary>
    private TableViewTextColumn ValueColumn(SearchColumn column, bool serverSort)
    {
        // DisplayPath is required because the cell binding is built from it.
        if (string.IsNullOrWhiteSpace(column.DisplayPath))
            throw new ArgumentException($"Column '{column.Header}' has no display path.", nameof(column));

        // Only columns that need an operation binding must supply OperationPath; other kinds may
        // leave it empty.
        if (column.NeedsOperationBinding && string.IsNullOrWhiteSpace(column.OperationPath))
        {
            throw new ArgumentException(
                $"Column '{column.Header}' is {column.Kind} but has no OperationPath. TableView would " +
                "fall back to the row object, and its filter flyout and sorting would both throw.",
                nameof(column));
        }

        var built = new TableViewTextColumn
        {
            Binding = new Binding { Path = new PropertyPath(column.DisplayPath), Mode = BindingMode.OneWay },
            Width = new GridLength(column.Width),
            // Without OperationContentBinding TableView binds to the whole row object.
            CanSort = !serverSort || column.Sortable,
            CanFilter = false, // custom funnel flyout below
        };
        // Any non-blank OperationPath is bound, even on columns that do not require it.
        if (!string.IsNullOrWhiteSpace(column.OperationPath))
        {
            built.OperationContentBinding = new Binding
            {
                Path = new PropertyPath(column.OperationPath),
                Mode = BindingMode.OneWay,
            };
        }

        return built;
    }

    private TableViewTemplateColumn BandColumn(SearchColumn column)
    {
        // Clamps the slot to 0..5 so the resource key is one of Band0CellTemplate to
        // Band5CellTemplate. For example, a slot of 7 uses Band5CellTemplate and -1 uses
        // Band0CellTemplate.
        var band = Math.Clamp(column.BandSlot, 0, 5);
        var built = new TableViewTemplateColumn
        {
            CellTemplate = (DataTemplate)Resources[$"Band{band}CellTemplate"],
            Width = new GridLength(column.Width),
            CanSort = false, // sorting goes through the sub-column header buttons
            CanFilter = false,
        };

        // The header is built after the column object exists because each sub-header registers its
        // buttons against this column in _built.
        built.Header = BuildBandHeader(column, built);
        return built;
    }

    // Two lines: line 1 is the band name, line 2 the headers of up to four sub-columns.
    private object BuildBandHeader(SearchColumn column, TableViewColumn built)
    {
        // Always four slot widths, one per possible sub-column, with hidden or missing children at
        // zero width.
        var widths = BandWidths(column);

        var header = new Grid { HorizontalAlignment = HorizontalAlignment.Stretch };
        header.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        // Row 0 sizes to the band title; row 1 takes the remaining height for the sub-header line.
        header.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

        var title = new TextBlock
        {
            Text = column.Header,
            FontWeight = FontWeights.SemiBold,
            VerticalAlignment = VerticalAlignment.Center,
            TextTrimming = TextTrimming.CharacterEllipsis,
            Margin = new Thickness(0, 0, 0, 2),
        };
        Grid.SetRow(title, 0);
        header.Children.Add(title);

        var line = new Grid { ColumnSpacing = 8, HorizontalAlignment = HorizontalAlignment.Stretch };
        // Four column definitions are always added, so each slot exists even when it has no child.
        foreach (var width in widths)
            line.ColumnDefinitions.Add(new ColumnDefinition { Width = width });

        // Only the first four children are placed. A hidden child is skipped but keeps its index,
        // so later children stay in their own slots. For example, if child 1 is hidden, child 2
        // still goes into column 2 and slot 1 has zero width.
        for (var index = 0; index < column.Children.Count && index < 4; index++)
        {
            var child = column.Children[index];
            if (_hidden.Contains(child.Header))
                continue;

            var subHeader = BuildSubHeader(child, built);
            Grid.SetColumn(subHeader, index);
            line.Children.Add(subHeader);
        }

        Grid.SetRow(line, 1);
        header.Children.Add(line);
        return header;
    }

    // Each sub-column gets its own sort/filter buttons, registered against the parent band column.
    private FrameworkElement BuildSubHeader(SearchColumn child, TableViewColumn built)
    {
        var grid = new Grid { HorizontalAlignment = HorizontalAlignment.Stretch };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        var label = new TextBlock
        {
            Text = child.TitleText,
            FontSize = 12,
            Opacity = 0.9,
            VerticalAlignment = VerticalAlignment.Center,
            TextTrimming = TextTrimming.CharacterEllipsis,
        };
        Grid.SetColumn(label, 0);
        grid.Children.Add(label);

        // Each of these stays null when its button is not created, and is passed to _built that
        // way.
        Path? sortGlyph = null;
        Button? sortButton = null;
        Button? filterButton = null;

        // A sort button appears only under server sorting for a sortable child. The filter button
        // below depends only on Filterable.
        if (ServerSort && child.Sortable)
        {
            sortGlyph = new Path
            {
                Data = SortGeometry(active: false, descending: false),
                Width = 11,
                Height = 11,
                Stretch = Stretch.Uniform,
                VerticalAlignment = VerticalAlignment.Center,
            };
            sortButton = HeaderButton(sortGlyph, "Sort by " + child.Header);
            var captured = child;
            sortButton.Click += (_, _) => ToggleSort(captured);
            Grid.SetColumn(sortButton, 1);
            grid.Children.Add(sortButton);
        }

        if (child.Filterable)
        {
            var funnel = FunnelIcon();
            filterButton = HeaderButton(funnel, "Filter by " + child.Header);
            var captured = child;
            // The clicked button itself is passed to ShowColumnFilter along with the sub-column.
            var self = filterButton;
            filterButton.Click += (_, _) => ShowColumnFilter(captured, self);
            Grid.SetColumn(filterButton, 2);
            grid.Children.Add(filterButton);
        }

        // An entry is added for every visible sub-column, even one with no buttons, linking it to
        // the parent band column.
        _built.Add(new BuiltColumn(built, child, sortButton, filterButton, sortGlyph));
        return grid;
    }

    // Optional group label line above the header. No label keeps the header as is.
    private FrameworkElement WithGroupLine(SearchColumn column, FrameworkElement header)
    {
        // Only null or empty labels skip the extra line; a whitespace-only label still produces a
        // group row.
        if (string.IsNullOrEmpty(column.GroupLabel))
            return header;

        var grid = new Grid { HorizontalAlignment = HorizontalAlignment.Stretch };
        grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

        var group = new TextBlock
        {
            Text = column.GroupLabel,
            FontSize = 10,
            Opacity = 0.55,
            LineHeight = 12,
            Margin = new Thickness(0),
            TextTrimming = TextTrimming.CharacterEllipsis,
            TextWrapping = TextWrapping.NoWrap,
            VerticalAlignment = VerticalAlignment.Center,
        };
        Grid.SetRow(group, 0);
        grid.Children.Add(group);

        // The existing header moves to the lower, star-sized row under the group label.
        Grid.SetRow(header, 1);
        grid.Children.Add(header);
        return grid;
    }

    // Slot widths for the band column from the given child weights; hidden or missing
    // children collapse to zero width.
    public IReadOnlyList<GridLength> BandWidthsFor(IReadOnlyList<double> childWeights)
    {
        // Uses the first band column in _columns. With no band, each weight becomes a star width,
        // so the count follows childWeights rather than being fixed at four.
        var band = _columns.FirstOrDefault(c => c.Kind == SearchColumnKind.Band);
        if (band is null)
            return childWeights.Select(SearchBandValue.Star).ToList();

        var widths = new List<GridLength>(4);
        for (var index = 0; index < 4; index++)
        {
            // A slot is hidden if either the band or the weight list is too short. For example,
            // weights [2,1,1,1] on a band of three children with child 0 hidden give [Hidden,
            // Star(1), Star(1), Hidden].
            if (index >= band.Children.Count || index >= childWeights.Count)
                widths.Add(SearchBandValue.Hidden);
            else
                widths.Add(_hidden.Contains(band.Children[index].Header)
                    ? SearchBandValue.Hidden
                    : SearchBandValue.Star(childWeights[index]));
        }

        return widths;
    }

    // Four slot widths for a band: missing or hidden children get zero width.
    private IReadOnlyList<GridLength> BandWidths(SearchColumn column)
    {
        // Same slot rule as BandWidthsFor, but the star weights come from each child's own Width.
        var widths = new List<GridLength>(4);
        for (var index = 0; index < 4; index++)
        {
            if (index >= column.Children.Count)
                widths.Add(SearchBandValue.Hidden);
            else
            {
                var child = column.Children[index];
                widths.Add(_hidden.Contains(child.Header)
                    ? SearchBandValue.Hidden
                    : SearchBandValue.Star(child.Width));
            }
        }

        return widths;
    }

    // Without server sorting the header is a plain title; otherwise the title gets
    // its own sort and filter buttons.
    private object BuildHeader(
        SearchColumn column,
        TableViewColumn built,
        out Button? sortButton,
        out Button? filterButton,
        out Path? sortGlyph)
    {
        // The out parameters must be set on every path; null tells the caller there is no such
        // button, as on the plain-title path.
        sortButton = null;
        filterButton = null;
        sortGlyph = null;

        // Without server sorting, built.CanSort keeps the value set when the column was built, and
        // no buttons are created.
        if (!ServerSort)
            return WithGroupLine(
                column,
                new TextBlock
                {
                    Text = column.TitleText,
                    VerticalAlignment = VerticalAlignment.Center,
                    TextTrimming = TextTrimming.CharacterEllipsis,
                });

        // Sorting goes through the header's own sort button.
        built.CanSort = false;

        // Column 0 holds the title and columns 1 and 2 hold the sort and filter buttons. A button
        // that is not created leaves its Auto column empty.
        var header = new Grid { HorizontalAlignment = HorizontalAlignment.Stretch };
        header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        var title = new TextBlock
        {
            Text = column.TitleText,
            VerticalAlignment = VerticalAlignment.Center,
            TextTrimming = TextTrimming.CharacterEllipsis,
        };
        Grid.SetColumn(title, 0);
        header.Children.Add(title);

        if (column.Sortable)
        {
            // The glyph starts in the inactive, ascending state. It is returned through sortGlyph
            // so the caller can change it later.
            sortGlyph = new Path
            {
                Data = SortGeometry(active: false, descending: false),
                Width = 11,
                Height = 11,
                Stretch = Stretch.Uniform,
                VerticalAlignment = VerticalAlignment.Center,
            };
            sortButton = HeaderButton(sortGlyph, "Sort by " + column.Header);
            var captured = column;
            sortButton.Click += (_, _) => ToggleSort(captured);
            Grid.SetColumn(sortButton, 1);
            header.Children.Add(sortButton);
        }

        if (column.Filterable)
        {
            var funnelIcon = FunnelIcon();
            filterButton = HeaderButton(funnelIcon, "Filter by " + column.Header);
            var captured = column;
            var self = filterButton;
            filterButton.Click += (_, _) => ShowColumnFilter(captured, self);
            Grid.SetColumn(filterButton, 2);
            header.Children.Add(filterButton);
        }

        // Both header kinds get the optional group line on top.
        return WithGroupLine(column, header);
    }

    private static Geometry SortGeometry(bool active, bool descending) =>
        Helpers.ColumnHeaderButtons.SortGeometry(active, descending);

    private static FrameworkElement FunnelIcon() => Helpers.ColumnHeaderButtons.FunnelIcon();

    /// <summary>
    /// Passes this control to the shared helper along with the button and state. A null button is
    /// handed on as is.
    /// </summary>
    private void SetHeaderButtonActive(Button? button, bool active) =>
        Helpers.ColumnHeaderButtons.SetActive(button, active, this);

    private Button HeaderButton(FrameworkElement content, string tooltip) =>
        Helpers.ColumnHeaderButtons.Create(content, tooltip, this);

    /// <summary>
    /// Sets no header and does not touch CanSort or CanFilter, so TableView's defaults apply.
    /// </summary>
    private TableViewTemplateColumn JumpColumn(SearchColumn column, string templateKey) => new()
    {
        CellTemplate = (DataTemplate)Resources[templateKey],
        Width = new GridLength(column.Width),
    };

    /// <summary>
    /// Unlike JumpColumn, this shows the column header and fixes the column in place by disabling
    /// resize and reorder.
    /// </summary>
    private TableViewTemplateColumn GoToColumn(SearchColumn column, string templateKey) => new()
    {
        Header = column.Header,
        CellTemplate = (DataTemplate)Resources[templateKey],
        Width = new GridLength(column.Width),
        CanResize = false,
        CanReorder = false,
    };

    /// <summary>
    /// Forwards the table's current SelectedItem rather than the added or removed items in the
    /// event args.
    /// </summary>
    private void OnSelectionChanged(object sender, SelectionChangedEventArgs e) =>
        SelectionChanged?.Invoke(this, Table!.SelectedItem);
}
