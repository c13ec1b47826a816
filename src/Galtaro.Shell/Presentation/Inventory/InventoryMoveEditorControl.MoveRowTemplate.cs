/*
 * Builds in code the visual row used for one move line: a grid with one star-sized title column
 * and four auto-sized columns. The title shows the bound SKU in semibold, some spaces, then the
 * product name, and is cut with an ellipsis when space runs short. Three quantity cells and a
 * rounded "remaining" badge follow. Every value is bound by property name, so the row's
 * DataContext must expose those properties. CreateQuantityText builds each quantity cell.
 */
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Shell.Presentation.Inventory;

public sealed partial class InventoryMoveEditorControl : UserControl
{
    private const string SecondaryTextBrushKey = "TextFillColorSecondaryBrush";

    private static UIElement BuildMoveRowTemplate()
    {
        var grid = new Grid
        {
            Padding = new Thickness(8, 4, 8, 4),
            ColumnSpacing = 10
        };
        // Column 0 takes all leftover width, so only the title shrinks and trims while columns 1
        // to 4 keep their content width.
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        for (var i = 0; i < 4; i++)
        {
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
        }

        var title = new TextBlock
        {
            TextTrimming = TextTrimming.CharacterEllipsis,
            VerticalAlignment = VerticalAlignment.Center
        };
        var sku = new Run { FontWeight = FontWeights.SemiBold };
        BindingOperations.SetBinding(sku, Run.TextProperty, new Binding { Path = new PropertyPath("Sku") });
        title.Inlines.Add(sku);
        // Three single-space runs put a visible gap between the SKU and the product name inside
        // the same TextBlock.
        for (var i = 0; i < 3; i++)
        {
            title.Inlines.Add(new Run { Text = " " });
        }
        var productName = new Run();
        BindingOperations.SetBinding(productName, Run.TextProperty, new Binding { Path = new PropertyPath("ProductName") });
        title.Inlines.Add(productName);
        Grid.SetColumn(title, 0);
        grid.Children.Add(title);

        grid.Children.Add(CreateQuantityText("RequiredDisplay", 1));
        grid.Children.Add(CreateQuantityText("OnHandDisplay", 2));
        grid.Children.Add(CreateQuantityText("InMoveDisplay", 3));

        // The text is always white, so it stays readable only on the darker backgrounds supplied
        // by the RemainingBrush binding below.
        var remainingText = new TextBlock
        {
            FontSize = 11,
            FontWeight = FontWeights.SemiBold,
            Foreground = new SolidColorBrush(Colors.White)
        };
        remainingText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("RemainingDisplay") });

        var remainingBadge = new Border
        {
            CornerRadius = new CornerRadius(8),
            Padding = new Thickness(8, 1, 8, 1),
            VerticalAlignment = VerticalAlignment.Center,
            Child = remainingText
        };
        Grid.SetColumn(remainingBadge, 4);
        remainingBadge.SetBinding(Border.BackgroundProperty, new Binding { Path = new PropertyPath("RemainingBrush") });
        grid.Children.Add(remainingBadge);

        return grid;
    }

    private static TextBlock CreateQuantityText(string path, int column)
    {
        var text = new TextBlock { VerticalAlignment = VerticalAlignment.Center };
        Grid.SetColumn(text, column);
        text.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath(path) });
        // If there is no current application, the key is missing, or the value isn't a Brush, the
        // cell keeps its default inherited foreground.
        if (Application.Current?.Resources is { } resources
            && resources.TryGetValue(SecondaryTextBrushKey, out var value)
            && value is Brush secondary)
        {
            text.Foreground = secondary;
        }
        return text;
    }
}
