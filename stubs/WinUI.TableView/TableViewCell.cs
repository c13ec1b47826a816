// Stands in for the unserved WinUI.TableView package: one cell of a row. It shows its column's element for the
// row (its DataContext), reports its natural width to Auto columns, and makes itself the current cell on a click.
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Markup;
using Windows.Foundation;

namespace WinUI.TableView;

public partial class TableViewCell : ContentControl
{
    private static ControlTemplate? s_template;

    internal TableViewCell(TableViewColumn column, TableViewRowPresenter row)
    {
        Column = column;
        Row = row;
        Template = s_template ??= (ControlTemplate)XamlReader.Load(
            """
            <ControlTemplate xmlns="http://schemas.microsoft.com/winfx/2006/xaml/presentation" TargetType="ContentControl">
              <Border Background="{TemplateBinding Background}" BorderBrush="{TemplateBinding BorderBrush}"
                      BorderThickness="{TemplateBinding BorderThickness}" Padding="{TemplateBinding Padding}">
                <ContentPresenter Content="{TemplateBinding Content}" ContentTemplate="{TemplateBinding ContentTemplate}"
                                  HorizontalAlignment="{TemplateBinding HorizontalContentAlignment}"
                                  VerticalAlignment="{TemplateBinding VerticalContentAlignment}" />
              </Border>
            </ControlTemplate>
            """);
        Padding = new Thickness(8, 4, 8, 4);
        MinHeight = 32;
        HorizontalContentAlignment = HorizontalAlignment.Stretch;
        VerticalContentAlignment = VerticalAlignment.Center;
        Content = column.GenerateElement();
    }

    public TableViewColumn Column { get; }

    internal TableViewRowPresenter Row { get; }

    protected override Size MeasureOverride(Size availableSize)
    {
        if (Column.Width.IsAuto && Column.TableView is { } table)
        {
            // The natural width first (unconstrained), so an Auto column can grow to fit it.
            var natural = base.MeasureOverride(new Size(double.PositiveInfinity, availableSize.Height));
            table.ReportAutoWidth(Column, natural.Width);
        }
        return base.MeasureOverride(availableSize);
    }

    protected override void OnPointerPressed(PointerRoutedEventArgs e)
    {
        base.OnPointerPressed(e);
        if (Row.Owner is { } table && table.OnCellPressed(this))
            e.Handled = true;
    }
}
