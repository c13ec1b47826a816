using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Shell.Presentation.Orders
{
    public sealed partial class OrdersControl : global::Microsoft.UI.Xaml.Controls.UserControl, global::System.IDisposable
    {
        private UIElement BuildOrderItem()
        {
            var root = new StackPanel
            {
                Padding = new Thickness(6d, 5d),
                BorderThickness = new Thickness(0d, 0d, 0d, 1d),
                HorizontalAlignment = HorizontalAlignment.Stretch,
                Spacing = 3d,
            };
            ApplyItemResource(root, StackPanel.BorderBrushProperty, "GaltaroListSeparatorBrush");

            // Header: name, status badge, total and delete button
            var header = new Grid
            {
                HorizontalAlignment = HorizontalAlignment.Stretch,
                ColumnSpacing = 8d,
            };
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1d, GridUnitType.Star) });
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var display = new TextBlock
            {
                FontWeight = FontWeights.SemiBold,
                VerticalAlignment = VerticalAlignment.Center,
            };
            Grid.SetColumn(display, 0);
            display.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("Display") });
            header.Children.Add(display);

            var statusLabel = new TextBlock
            {
                FontSize = 10d,
                FontWeight = FontWeights.SemiBold,
                Foreground = new SolidColorBrush(Colors.White),
            };
            statusLabel.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("StatusLabel") });
            var statusBadge = new Border
            {
                CornerRadius = new CornerRadius(8d),
                Padding = new Thickness(8d, 1d),
                VerticalAlignment = VerticalAlignment.Center,
                Child = statusLabel,
            };
            Grid.SetColumn(statusBadge, 1);
            statusBadge.SetBinding(Border.BackgroundProperty, new Binding
            {
                Path = new PropertyPath("IsPosted"),
                Converter = FindItemConverter("PostedStatusBrushConverter"),
            });
            header.Children.Add(statusBadge);

            var total = new TextBlock
            {
                FontWeight = FontWeights.SemiBold,
                VerticalAlignment = VerticalAlignment.Center,
            };
            Grid.SetColumn(total, 3);
            total.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("TotalDisplay") });
            header.Children.Add(total);

            var deleteIcon = new FontIcon { Glyph = "\uE74D" };
            ApplyItemResource(deleteIcon, FontIcon.FontSizeProperty, "GaltaroFontSizeTitle");
            ApplyItemResource(deleteIcon, FontIcon.FontFamilyProperty, "SymbolThemeFontFamily");
            var deleteButton = new HyperlinkButton
            {
                Padding = new Thickness(4d),
                VerticalAlignment = VerticalAlignment.Center,
                Content = deleteIcon,
            };
            Grid.SetColumn(deleteButton, 4);
            deleteButton.SetBinding(Control.IsEnabledProperty, new Binding { Path = new PropertyPath("CanDelete") });
            deleteButton.SetBinding(FrameworkElement.TagProperty, new Binding { Path = new PropertyPath("Id") });
            deleteButton.Click += DeleteOrder_Click;
            ToolTipService.SetToolTip(deleteButton, "Delete order");
            header.Children.Add(deleteButton);

            root.Children.Add(header);

            // Order type and balance
            var details = new Grid { HorizontalAlignment = HorizontalAlignment.Stretch };
            details.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1d, GridUnitType.Star) });
            details.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var orderTypeName = new TextBlock { TextTrimming = TextTrimming.CharacterEllipsis };
            orderTypeName.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("OrderTypeName") });
            ApplyItemResource(orderTypeName, TextBlock.FontSizeProperty, "GaltaroFontSizeCaption");
            var orderTypeBadge = new Border
            {
                CornerRadius = new CornerRadius(4d),
                Padding = new Thickness(6d, 2d),
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Center,
                Child = orderTypeName,
            };
            Grid.SetColumn(orderTypeBadge, 0);
            ApplyItemResource(orderTypeBadge, Border.BackgroundProperty, "SystemFillColorNeutralBackgroundBrush");
            details.Children.Add(orderTypeBadge);

            var balance = CreateLabeledText("Balance: ", "BalanceDisplay");
            Grid.SetColumn(balance, 1);
            ApplyItemResource(balance, TextBlock.FontSizeProperty, "GaltaroFontSizeBody");
            ApplyItemResource(balance, TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush");
            details.Children.Add(balance);

            root.Children.Add(details);

            // Order and install dates
            var dates = new Grid { HorizontalAlignment = HorizontalAlignment.Stretch };
            dates.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1d, GridUnitType.Star) });
            dates.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

            var orderDate = CreateLabeledText("Ordered ", "OrderDateDisplay");
            Grid.SetColumn(orderDate, 0);
            ApplyItemResource(orderDate, TextBlock.FontSizeProperty, "GaltaroFontSizeCaption");
            ApplyItemResource(orderDate, TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush");
            dates.Children.Add(orderDate);

            var installedDate = CreateLabeledText("Installed ", "InstalledDateDisplay");
            Grid.SetColumn(installedDate, 1);
            ApplyItemResource(installedDate, TextBlock.FontSizeProperty, "GaltaroFontSizeCaption");
            ApplyItemResource(installedDate, TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush");
            installedDate.SetBinding(UIElement.VisibilityProperty, new Binding
            {
                Path = new PropertyPath("InstalledDateDisplay"),
                Converter = FindItemConverter("StringIsNullOrWhiteSpaceToVisibilityConverter"),
            });
            dates.Children.Add(installedDate);

            root.Children.Add(dates);

            return root;
        }

        private static TextBlock CreateLabeledText(string label, string valuePath)
        {
            var text = new TextBlock();
            text.Inlines.Add(new Run { Text = label });
            text.Inlines.Add(new Run { Text = " " });
            var value = new Run();
            BindingOperations.SetBinding(value, Run.TextProperty, new Binding { Path = new PropertyPath(valuePath) });
            text.Inlines.Add(value);
            return text;
        }

        private void ApplyItemResource(DependencyObject target, DependencyProperty property, string key)
        {
            if (TryFindItemResource(key, out var value))
            {
                target.SetValue(property, value);
            }
        }

        private IValueConverter FindItemConverter(string key)
        {
            return TryFindItemResource(key, out var value) ? value as IValueConverter : null;
        }

        private bool TryFindItemResource(string key, out object value)
        {
            if (Resources.TryGetValue(key, out value))
            {
                return true;
            }
            return Application.Current.Resources.TryGetValue(key, out value);
        }
    }
}
