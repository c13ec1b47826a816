using System.Globalization;
using System.Linq;
using System.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Data.Dto.Orders.Actions;

namespace TenantAdmin.Presentation.TenantInfo;

/// <summary>
/// Edits the list of order actions. The sample box tests an import's column mapping against a
/// real file.
/// </summary>
public sealed partial class OrderActionsCapabilityEditor : UserControl
{
    // --- editor ----------------------------------------------------------

    private void AddRuleRow(string value, string startsWith, string prefix, string keepLast)
    {
        var valueBox      = Cell(value,      "Modifier value",  "e.g. 1");
        var startsWithBox = Cell(startsWith, "SKU starts with", "any");
        var prefixBox     = Cell(prefix,     "Prefix",          "e.g. FF");
        var keepLastBox   = Cell(keepLast,   "Keep last",       "3");

        var remove = new Button
        {
            Content             = new FontIcon { Glyph = "\uE74D", FontSize = 14 },
            VerticalAlignment   = VerticalAlignment.Bottom
        };
        ToolTipService.SetToolTip(remove, "Remove rule");

        var grid = new Grid { ColumnSpacing = 12 };
        // Four equal star columns for the text boxes and an Auto column for the remove button.
        for (var column = 0; column < 5; column++)
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = column == 4 ? GridLength.Auto : new GridLength(1, GridUnitType.Star) });

        Grid.SetColumn(startsWithBox, 1);
        Grid.SetColumn(prefixBox,     2);
        Grid.SetColumn(keepLastBox,   3);
        Grid.SetColumn(remove,        4);

        grid.Children.Add(valueBox);
        grid.Children.Add(startsWithBox);
        grid.Children.Add(prefixBox);
        grid.Children.Add(keepLastBox);
        grid.Children.Add(remove);

        var row = new RuleRow
        {
            Value      = valueBox,
            StartsWith = startsWithBox,
            Prefix     = prefixBox,
            KeepLast   = keepLastBox,
            Root       = grid
        };

        // The handler captures this row and its grid, so removal drops exactly these from both
        // lists.
        remove.Click += (_, _) =>
        {
            _ruleRows.Remove(row);
            RulesHost.Children.Remove(grid);
        };

        // _ruleRows and RulesHost are appended together and kept in the same order.
        _ruleRows.Add(row);
        RulesHost.Children.Add(grid);
    }

    // --- sample preview --------------------------------------------------

    /// <summary>
    /// Reads a CSV file so the mapping can be checked against the real thing, and shows what each
    /// row would become.
    /// </summary>
    private async void Sample_Click(object sender, RoutedEventArgs e)
    {
        var picker = new Windows.Storage.Pickers.FileOpenPicker
        {
            ViewMode                  = Windows.Storage.Pickers.PickerViewMode.List,
            SuggestedStartLocation    = Windows.Storage.Pickers.PickerLocationId.DocumentsLibrary
        };
        picker.FileTypeFilter.Add(".csv");
        picker.FileTypeFilter.Add(".txt");

        var file = await picker.PickSingleFileAsync();
        if (file is null)
            return;

        try
        {
            using var stream = await file.OpenStreamForReadAsync();
            using var reader = new StreamReader(stream);
            _sampleText      = reader.ReadToEnd();
        }
        catch (IOException)         { _sampleText = null; }
        catch (ArgumentException)   { _sampleText = null; }

        // Renders even after a failed read, which clears out what the earlier file left.
        RenderSample();
    }

    /// <summary>Shows the first rows an import would read, or the reason the file could not be.</summary>
    private void RenderSample()
    {
        // Cleared first so every return below leaves no rows from an earlier render.
        SampleHost.Children.Clear();

        // Nothing is shown unless a file was read and the selected action is an import with
        // settings; the summary is hidden rather than left showing an earlier file's result.
        if (_sampleText is null || _selected is null || !IsImport(_selected.Action) || _selected.Action.Settings is not { } settings)
        {
            SampleSummary.Visibility = Visibility.Collapsed;
            return;
        }

        var result = OrderItemCsvParser.Parse(_sampleText, settings);

        SampleSummary.Visibility = Visibility.Visible;

        // A file-level error replaces the per-line view entirely, so no line rows are added.
        if (result.FileError is not null)
        {
            SampleSummary.Text       = result.FileError;
            SampleSummary.Foreground = ThemeBrush("SystemFillColorCriticalBrush");
            return;
        }

        // Counted over every line read, not just the shown ones, so the summary reflects the whole
        // file.
        var badChildren = result.Lines.Count(line => line.Error is not null);

        // Lines beyond SampleLimit are counted but not listed; the tail says so.
        var tail = result.Lines.Count > SampleLimit
            ? $" — showing the first {SampleLimit}."
            : ".";

        SampleSummary.Text       = $"{result.Lines.Count} line{(result.Lines.Count == 1 ? "" : "s")} read"
                                 + (badChildren > 0 ? $", {badChildren} with problems" : ", all readable")
                                 + tail
                                 + " Products are matched when the import runs on an order.";
        SampleSummary.Foreground = ThemeBrush(badChildren > 0 ? "SystemFillColorCautionBrush" : "TextFillColorPrimaryBrush");

        foreach (var line in result.Lines.Take(SampleLimit))
        {
            var text = line.Error is null
                ? $"Line {line.RowNumber}:  SKU {Describe(line)}  ·  qty {line.Quantity:0.##}"
                  + (line.OrderDate      is { } o ? $"  ·  order {o:M/d/yyyy}"      : "")
                  + (line.InstalledDate  is { } i ? $"  ·  install {i:M/d/yyyy}" : "")
                : $"Line {line.RowNumber}: {line.Error}";

            SampleHost.Children.Add(new TextBlock
            {
                Text         = text,
                TextWrapping = TextWrapping.Wrap,
                Style        = (Style)Application.Current.Resources["GaltaroCaptionTextStyle"],
                Foreground   = line.Error is null
                    ? ThemeBrush("TextFillColorPrimaryBrush")
                    : ThemeBrush("SystemFillColorCriticalBrush")
            });
        }
    }

    private static string Describe(OrderItemCsvParser.ParsedLine line)
        => line.Sku == line.SourceSku ? line.Sku ?? "" : $"{line.SourceSku} → {line.Sku}";

    // --- layout ----------------------------------------------------------

    private void LayoutRoot_SizeChanged(object sender, SizeChangedEventArgs e)
        => ApplyLayout(e.NewSize.Width < StackBelowWidth);

    /// <summary>
    /// Wide: the list and the settings it opens sit side by side. Narrow: the settings go under
    /// the list, each full width, and take no width of their own — side by side at this width
    /// neither could be read.
    /// </summary>
    private void ApplyLayout(bool stacked)
    {
        // SizeChanged fires often; this skips reassigning widths and positions when the mode
        // hasn't changed.
        if (_stacked == stacked)
            return;

        _stacked = stacked;

        ListColumn.Width       = stacked ? new GridLength(1, GridUnitType.Star) : new GridLength(280);
        // Zero width, not collapsing, so the detail column still exists when switching back to
        // wide.
        DetailColumn.Width     = stacked ? new GridLength(0)                    : new GridLength(1, GridUnitType.Star);
        LayoutRoot.ColumnSpacing = stacked ? 0 : 16;

        // Stacked, the details move to the one remaining column and the row beneath the list.
        Grid.SetColumn(DetailBorder, stacked ? 0 : 1);
        Grid.SetRow(DetailBorder,    stacked ? 1 : 0);
    }

    // --- small helpers ---------------------------------------------------

    private static ImportCsvOrderItemsSettingsDto NewSettings()
        => new()
        {
            Delimiter = ",",
            Fields = new() { Sku = new() { Column = 0 }, Quantity = new() { Column = 1 } }
        };

    /// <summary>Shows a mapping as the header it names — a one-based column number when it has none.</summary>
    private static string ColumnText(int? column, string? header)
        => string.IsNullOrWhiteSpace(header)
            ? column is { } c ? (c + 1).ToString(CultureInfo.InvariantCulture) : string.Empty
            : header;

    /// <summary>
    /// A number of 1 or more is a one-based column, stored zero-based, and anything else is a
    /// header name. Empty maps to nothing, so a field the file has no column for is simply left
    /// unmapped.
    /// </summary>
    private static FieldMapDto? Map(string columnText, string format)
    {
        var text = columnText.Trim();
        // Blank input yields no map at all, not an empty one, so the field stays unmapped.
        if (text.Length == 0)
            return null;

        var map = new FieldMapDto { Format = string.IsNullOrWhiteSpace(format) ? null : format.Trim() };

        // Only 1 or more counts as a column number; "0" or "-2" fall through and become header
        // names. "3" is stored as Column 2, matching what ColumnText shows back as 3.
        if (int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out var column) && column >= 1)
            map.Column = column - 1;
        else
            map.Header = text;

        return map;
    }

    /// <summary>
    /// Appends " 2", " 3", … until no action already has the name.
    /// </summary>
    private string UniqueName(string baseName)
    {
        var name    = baseName;
        var counter = 2;
        // The comparison ignores case, so "Import" and "import" count as the same name; the first
        // copy gets " 2".
        while (_payload.Actions.Any(a => string.Equals(a.Name, name, StringComparison.OrdinalIgnoreCase)))
        {
            name    = $"{baseName} {counter}";
            counter++;
        }
        return name;
    }

    private static string Slug(string name)
    {
        var chars  = new StringBuilder();
        var lower  = name.Trim().ToLowerInvariant();
        // Each run of non-alphanumeric characters becomes one hyphen, and none is added before the
        // first letter or digit. "  Order / Import!" gives "order-import".
        for (var i = 0; i < lower.Length; i++)
        {
            var c = lower[i];
            if (char.IsLetterOrDigit(c))
                chars.Append(c);
            else if (chars.Length > 0 && chars[^1] != '-')
                chars.Append('-');
        }
        // Drops the trailing hyphen a final symbol leaves; a name with no letters or digits gives
        // an empty slug.
        return chars.ToString().Trim('-');
    }

    /// <summary>
    /// A platform palette brush, or null when the key is missing.
    /// </summary>
    private static Brush? ThemeBrush(string key)
        => Application.Current.Resources.TryGetValue(key, out var value) ? value as Brush : null;
}
