/*
 * Hands each named XAML element of the event editor to the outer control: most Apply methods store
 * the element in a field through __that, and many also set its grid row or column, apply theme
 * values from application resources, attach a binding and subscribe one of the outer control's
 * handlers. Resource lookups return null for unknown keys, and SetResource then skips the
 * assignment, so a missing theme key leaves the element's current value in place. The bindings use
 * relative paths such as Event.EventName, so they resolve against whatever DataContext the element
 * inherits. Each Apply call adds its handlers once, so calling one twice on the same element would
 * subscribe twice.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Services.CustomControl;
using Galtaro.Components.Cards;
using Galtaro.Components.Primitives;

namespace Galtaro.Shell.Presentation.Events;

public sealed partial class EventEditorControl : UserControl, IClosableControl
{
    private sealed partial class cla
    {
        /// <summary>
        /// Looks only in the application-wide dictionary and yields null instead of throwing when
        /// the key is absent.
        /// </summary>
        private static object Resource(string key)
            => Application.Current.Resources.TryGetValue(key, out var value) ? value : null;

        /// <summary>
        /// Writing nothing on a failed lookup keeps the property's existing value instead of
        /// forcing null into it.
        /// </summary>
        private static void SetResource(DependencyObject target, DependencyProperty property, string key)
        {
            var value = Resource(key);
            if (value != null)
            {
                target.SetValue(property, value);
            }
        }

        internal void ApplyLockIcon(FontIcon icon)
        {
            __that.LockIcon = icon;
            Grid.SetColumn(icon, 0);
            SetResource(icon, FontIcon.FontSizeProperty, "GaltaroFontSizeHeader");
            SetResource(icon, IconElement.ForegroundProperty, "SystemFillColorCautionBrush");
            ToolTipService.SetToolTip(icon, "This event is locked");
            // Visibility follows IsLocked through the converter resource; if that key is missing,
            // the as-cast yields null and the binding is created without a converter.
            icon.SetBinding(UIElement.VisibilityProperty, new Binding
            {
                Path = new PropertyPath("IsLocked"),
                Converter = Resource("BoolToVisibilityConverter") as IValueConverter
            });
        }

        internal void ApplyNameDisplay(TextBlock text)
        {
            __that.NameDisplay = text;
            // This display binding is one-way, while NameEditor binds the same Event.EventName
            // path two-way, so both elements read and write one source property.
            text.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath("Event.EventName") });
        }

        internal void ApplyEditNameIcon(FontIcon icon)
        {
            SetResource(icon, FontIcon.FontFamilyProperty, "SymbolThemeFontFamily");
        }

        internal void ApplyEditNameButton(Button button)
        {
            __that.EditNameButton = button;
            button.Click += __that.EditNameButton_Click;
            ToolTipService.SetToolTip(button, "Edit name");
        }

        internal void ApplyNameDisplayPanel(StackPanel panel)
        {
            __that.NameDisplayPanel = panel;
        }

        internal void ApplyNameEditor(TextBox box)
        {
            __that.NameEditor = box;
            // TwoWay lets text typed in the box be written back to Event.EventName.
            box.SetBinding(TextBox.TextProperty, new Binding
            {
                Path = new PropertyPath("Event.EventName"),
                Mode = BindingMode.TwoWay
            });
            box.KeyDown += __that.NameEditor_KeyDown;
            box.TextChanged += __that.NameEditor_TextChanged;
            box.LostFocus += __that.NameEditor_LostFocus;
        }

        internal void ApplyCloseEditorButton(Button button)
        {
            __that.CloseEditorButton = button;
            // Column 2 puts the button after the name area, and the lock icon takes column 0 of
            // the same grid.
            Grid.SetColumn(button, 2);
            SetResource(button, FrameworkElement.StyleProperty, "CloseButtonStyle");
            button.Click += __that.CloseEditorButton_Click;
            ToolTipService.SetToolTip(button, "Close");
            // The automation name differs from the tooltip, so screen readers announce "Close
            // editor" while the tooltip shows "Close".
            AutomationProperties.SetName(button, "Close editor");
        }

        internal void ApplyHeaderGrid(Grid grid)
        {
            Grid.SetRow(grid, 0);
            SetResource(grid, Grid.BorderBrushProperty, "DividerStrokeColorDefaultBrush");
        }

        internal void ApplyEventBladeItem(SelectorBarItem item)
        {
            __that.EventBladeItem = item;
        }

        internal void ApplyOrderBladeItem(SelectorBarItem item)
        {
            __that.OrderBladeItem = item;
        }

        internal void ApplyBladeSelector(SelectorBar selector)
        {
            // Keeping the selector and its two items in fields lets the outer control's handlers
            // reach them without looking them up by name.
            __that.BladeSelector = selector;
            Grid.SetRow(selector, 0);
            selector.SelectionChanged += __that.BladeSelector_SelectionChanged;
        }

        internal void ApplyErrorBanner(InfoBar banner)
        {
            __that.ErrorBanner = banner;
        }

        internal void ApplyEventTypeCaption(TextBlock text)
        {
            // The three caption methods apply identical secondary-text styling, so changing one
            // caption's look means editing its own method.
            SetResource(text, TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush");
            SetResource(text, TextBlock.FontSizeProperty, "GaltaroFontSizeBody");
        }

        internal void ApplyEventTypeList(ListView list)
        {
            __that.EventTypeList = list;
            // If the style key is missing, the list keeps its default item container style.
            SetResource(list, ItemsControl.ItemContainerStyleProperty, "GaltaroListViewItemStyle");
            list.SelectionChanged += __that.EventTypeList_SelectionChanged;
        }

        internal void ApplyEventTypeFlyout(Flyout flyout)
        {
            __that.EventTypeFlyout = flyout;
        }

        internal void ApplyEventTypeLabel(TextBlock text)
        {
            __that.EventTypeLabel = text;
        }

        internal void ApplyEventTypeButton(Button button)
        {
            __that.EventTypeButton = button;
        }

        internal void ApplyStatusCaption(TextBlock text)
        {
            SetResource(text, TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush");
            SetResource(text, TextBlock.FontSizeProperty, "GaltaroFontSizeBody");
        }

        internal void ApplyEventStatusCombo(ComboBox combo)
        {
            __that.EventStatusCombo = combo;
            combo.SelectionChanged += __that.EventStatusCombo_SelectionChanged;
        }

        internal void ApplyPriorityCaption(TextBlock text)
        {
            SetResource(text, TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush");
            SetResource(text, TextBlock.FontSizeProperty, "GaltaroFontSizeBody");
        }

        internal void ApplyPriorityCombo(ComboBox combo)
        {
            __that.PriorityCombo = combo;
            combo.SelectionChanged += __that.PriorityCombo_SelectionChanged;
        }

        internal void ApplyStartField(GaltaroDateTimePicker picker)
        {
            __that.StartField = picker;
            // Start and End share one row, in columns 0 and 1.
            Grid.SetColumn(picker, 0);
            picker.ValueChanged += __that.StartField_ValueChanged;
        }

        internal void ApplyEndField(GaltaroDateTimePicker picker)
        {
            __that.EndField = picker;
            Grid.SetColumn(picker, 1);
            picker.ValueChanged += __that.EndField_ValueChanged;
        }

        internal void ApplyNotesBox(TextBox box)
        {
            __that.NotesBox = box;
            // Notes and Memo are bound two-way to separate properties of Event, and each box has
            // its own TextChanged handler.
            box.SetBinding(TextBox.TextProperty, new Binding
            {
                Path = new PropertyPath("Event.Notes"),
                Mode = BindingMode.TwoWay
            });
            box.TextChanged += __that.NotesBox_TextChanged;
        }

        internal void ApplyMemoBox(TextBox box)
        {
            __that.MemoBox = box;
            box.SetBinding(TextBox.TextProperty, new Binding
            {
                Path = new PropertyPath("Event.Memo"),
                Mode = BindingMode.TwoWay
            });
            box.TextChanged += __that.MemoBox_TextChanged;
        }

        internal void ApplyNotesCard(SectionCard card)
        {
            __that.NotesCard = card;
            // Places the notes card in the top-left cell of its parent grid.
            Grid.SetRow(card, 0);
            Grid.SetColumn(card, 0);
        }

        internal void ApplyListHeader(TextBlock text)
        {
            Grid.SetColumn(text, 0);
            // Setting Style replaces the element's whole style; if the key is missing, the text
            // keeps its default style.
            SetResource(text, FrameworkElement.StyleProperty, "GaltaroListHeaderTextStyle");
        }
    }
}
