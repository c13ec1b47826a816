/*
 * Builds in code the visual row used for each battery plan entry. The row is a five-column grid
 * holding the symbol text, a group of month-shift buttons around a schedule button, a send-method
 * combo box and a sent-date picker, all wrapped in a styled border. Every control binds to the
 * row's data context, so the row only shows values once that context is set. The buttons also bind
 * their Tag to the whole item. Styles and the date converter are looked up by key through
 * FindResource.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;

namespace PetContainment.Presentation.EntityBatteryPlans
{
    public sealed partial class EntityBatteryPlansControl : UserControl
    {
        /// <summary>Builds one row of the battery plan list: symbol, schedule shifting, send method and date sent.</summary>
        private UIElement BuildBatteryPlanRow()
        {
            var grid = new Grid
            {
                ColumnSpacing = 8,
                VerticalAlignment = VerticalAlignment.Center
            };
            // Four fixed columns (120, 260, 170 and 150 pixels) plus a star column that takes the
            // leftover width, so every row built here lines up with the others whatever its
            // content.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(120, GridUnitType.Pixel) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(260, GridUnitType.Pixel) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(170, GridUnitType.Pixel) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(150, GridUnitType.Pixel) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

            // If the style key is not found, FindResource returns null, the as-cast yields null,
            // and the text keeps its default look.
            var symbolText = new TextBlock
            {
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Center,
                TextTrimming = TextTrimming.CharacterEllipsis,
                Style = FindResource("GaltaroBodyTextStyle") as Style
            };
            Grid.SetColumn(symbolText, 0);
            symbolText.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("BatterySymbol") });
            grid.Children.Add(symbolText);

            var schedulePanel = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Spacing = 2,
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Center
            };
            Grid.SetColumn(schedulePanel, 1);

            // The double arrows sit on the outside and the single arrows inside, around the
            // schedule button; each button's IsEnabled follows the named boolean property on the
            // item.
            schedulePanel.Children.Add(CreateShiftButton("«", "Back 1 month (this + all later shipments)", "CanDoubleBack", OnDoubleBackClick));
            schedulePanel.Children.Add(CreateShiftButton("‹", "Back 1 month (this shipment)", "CanSingleBack", OnSingleBackClick));

            var scheduleButton = new Button
            {
                MinWidth = 118,
                Padding = new Thickness(8, 4, 8, 4)
            };
            scheduleButton.SetBinding(ContentControl.ContentProperty, new Binding { Path = new PropertyPath("ScheduleLabel") });
            scheduleButton.Click += OnScheduleClick;
            // A Binding with no path passes the whole data context, so the Tag holds the row's
            // item itself rather than one of its properties.
            scheduleButton.SetBinding(FrameworkElement.TagProperty, new Binding());
            ToolTipService.SetToolTip(scheduleButton, "Pick month / year");
            schedulePanel.Children.Add(scheduleButton);

            schedulePanel.Children.Add(CreateShiftButton("›", "Forward 1 month (this shipment)", "CanSingleForward", OnSingleForwardClick));
            schedulePanel.Children.Add(CreateShiftButton("»", "Forward 1 month (this + all later shipments)", "CanDoubleForward", OnDoubleForwardClick));
            grid.Children.Add(schedulePanel);

            var methodBox = new ComboBox
            {
                HorizontalAlignment = HorizontalAlignment.Left,
                MinWidth = 160,
                DisplayMemberPath = "Name",
                SelectedValuePath = "Id"
            };
            Grid.SetColumn(methodBox, 2);
            methodBox.SetBinding(ItemsControl.ItemsSourceProperty, new Binding { Path = new PropertyPath("SendMethods") });
            // With SelectedValuePath set to Id, choosing an entry writes that entry's Id back to
            // BatterySendMethodId, while the list comes from the item's SendMethods and shows each
            // entry's Name.
            methodBox.SetBinding(Selector.SelectedValueProperty, new Binding
            {
                Path = new PropertyPath("BatterySendMethodId"),
                Mode = BindingMode.TwoWay
            });
            methodBox.SelectionChanged += OnMethodSelectionChanged;
            grid.Children.Add(methodBox);

            var sentPicker = new CalendarDatePicker
            {
                HorizontalAlignment = HorizontalAlignment.Left
            };
            Grid.SetColumn(sentPicker, 3);
            // CalendarDatePicker.Date is a nullable DateTimeOffset, so the DateConv converter sits
            // between it and DateSent; if that resource is missing, the converter is null and
            // values pass through unconverted.
            sentPicker.SetBinding(CalendarDatePicker.DateProperty, new Binding
            {
                Path = new PropertyPath("DateSent"),
                Mode = BindingMode.TwoWay,
                Converter = FindResource("DateConv") as IValueConverter
            });
            sentPicker.DateChanged += OnDateChanged;
            grid.Children.Add(sentPicker);

            // The 2-pixel top and bottom margins do not collapse, so adjacent rows end up 4 pixels
            // apart.
            var rowBorder = new Border
            {
                Padding = new Thickness(8, 4, 8, 4),
                Margin = new Thickness(0, 2, 0, 2),
                Style = FindResource("GaltaroListRowBorderStyle") as Style,
                Child = grid
            };
            return rowBorder;
        }

        /// <summary>
        /// The enabledPath argument names the item's boolean property that decides whether the
        /// shift is allowed; Tag carries the item in the same way as on the schedule button.
        /// </summary>
        private static Button CreateShiftButton(string symbol, string toolTip, string enabledPath, RoutedEventHandler clickHandler)
        {
            var button = new Button
            {
                Content = symbol,
                MinWidth = 26,
                Padding = new Thickness(4, 2, 4, 2),
                FontSize = 13
            };
            button.Click += clickHandler;
            button.SetBinding(FrameworkElement.TagProperty, new Binding());
            button.SetBinding(Control.IsEnabledProperty, new Binding { Path = new PropertyPath(enabledPath) });
            ToolTipService.SetToolTip(button, toolTip);
            return button;
        }

        /// <summary>
        /// Checks this control's own dictionary first, then the application's, and returns null
        /// when neither has the key; resources defined on parent elements are not searched.
        /// </summary>
        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var local))
            {
                return local;
            }

            // The null-conditional covers the case where there is no current Application.
            if (Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var global))
            {
                return global;
            }

            return null;
        }
    }
}
