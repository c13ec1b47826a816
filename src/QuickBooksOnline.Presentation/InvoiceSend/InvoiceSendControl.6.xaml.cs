/*
 * Builds parts of the invoice-send control's UI in code. Each helper takes an existing element and
 * either binds its properties to named data-context paths or sets its style from application
 * resources. Converters, font sizes and brushes are looked up by key in
 * Application.Current.Resources when the helper runs, so those resources must already be loaded.
 * Besides binding their text, BindStepItems stores the three step items in fields and gives them
 * names.
 */
using CommunityToolkit.WinUI.Controls;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using QuickBooksOnline.Presentation.StatusPanel;
using System;
using Uno.Extensions.Authentication;
using Uno.Extensions.Navigation;
using Uno.Extensions.Reactive;
using Windows.UI;
using WinUI.TableView;
using Galtaro.Api.Client;
using Galtaro.Common.Common;
using Galtaro.Data.Dto.QboTypes;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Navigation.UserStatus;

namespace QuickBooksOnline.Presentation.InvoiceSend;

public sealed partial class InvoiceSendControl : UserControl, IQboSectionGrids
{
    /// <summary>
    /// The cast fails if the resource under the key is not an IValueConverter.
    /// </summary>
    private static IValueConverter ResolveConverter(string key) =>
        (IValueConverter)Application.Current.Resources[key];

    /// <summary>
    /// No Source is set, so the binding resolves against the element's DataContext.
    /// </summary>
    private static Binding BindTo(string path, IValueConverter? converter = null) =>
        new Binding { Path = new PropertyPath(path), Converter = converter };

    private void NameRoot()
    {
        Name = "RootControl";
    }

    // Shared by the busy, tax-code resolving and sending indicators.
    private static void BindProgressRing(ProgressRing ring, string flagPath)
    {
        // Binds the flag twice: IsActive starts and stops the animation, while the converted
        // Visibility binding hides the ring entirely when the flag is false.
        ring.SetBinding(ProgressRing.IsActiveProperty, BindTo(flagPath));
        ring.SetBinding(UIElement.VisibilityProperty, BindTo(flagPath, ResolveConverter("BoolToVisibilityConverter")));
    }

    private static void BindNotConnectedBar(InfoBar bar)
    {
        bar.SetBinding(InfoBar.IsOpenProperty, BindTo("NotConnected"));
    }

    // Shared by the error bar ("ErrorMessage") and the send summary bar ("LastSendSummary").
    private static void BindMessageBar(InfoBar bar, string messagePath)
    {
        // The converter turns the message into a flag, so the bar opens only while the string has
        // a value, and it shows that same string.
        bar.SetBinding(InfoBar.IsOpenProperty, BindTo(messagePath, ResolveConverter("StringHasValueToBoolConverter")));
        bar.SetBinding(InfoBar.MessageProperty, BindTo(messagePath));
    }

    private static void BindStatusPanel(StatusPanelControl panel)
    {
        Grid.SetRow(panel, 1);
        // Explicitly one-way: the panel only reads the current job id and never writes it back.
        panel.SetBinding(StatusPanelControl.ActiveJobIdProperty, new Binding { Path = new PropertyPath("CurrentJobId"), Mode = BindingMode.OneWay });
    }

    private static void StyleDialogTitle(TextBlock title)
    {
        // The resource must be a double, or the unboxing cast throws.
        title.FontSize = (double)Application.Current.Resources["GaltaroFontSizeDialogTitle"];
    }

    private static void StyleCaption(TextBlock caption)
    {
        caption.FontSize = (double)Application.Current.Resources["GaltaroFontSizeCaption"];
        caption.Foreground = (Brush)Application.Current.Resources["TextFillColorSecondaryBrush"];
    }

    private static void HookHeaderButton(Button button, RoutedEventHandler onClick)
    {
        button.Click += onClick;
    }

    private static void BindArAccountPicker(ComboBox picker, SelectionChangedEventHandler onSelectionChanged)
    {
        picker.SetBinding(ItemsControl.ItemsSourceProperty, BindTo("ArAccounts"));
        // Two-way, so picking an account writes ArAccountId back to the data context before or
        // alongside the handler attached next.
        picker.SetBinding(Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedValueProperty, new Binding { Path = new PropertyPath("ArAccountId"), Mode = BindingMode.TwoWay });
        picker.SelectionChanged += onSelectionChanged;
    }

    private void BindStepItems(SelectorBarItem customers, SelectorBarItem items, SelectorBarItem taxCodes)
    {
        // Each item is both stored in its field and given a Name, so references by name resolve to
        // the same instance.
        CustomersStepItem = customers;
        customers.Name = "CustomersStepItem";
        customers.SetBinding(SelectorBarItem.TextProperty, BindTo("CustomersTabLabel"));

        ItemsStepItem = items;
        items.Name = "ItemsStepItem";
        items.SetBinding(SelectorBarItem.TextProperty, BindTo("ItemsTabLabel"));

        TaxCodesStepItem = taxCodes;
        taxCodes.Name = "TaxCodesStepItem";
        taxCodes.SetBinding(SelectorBarItem.TextProperty, BindTo("TaxCodesTabLabel"));
    }

    private static void BindInvoiceList(ScrollViewer scroller, ItemsRepeater repeater, PagingControl pager)
    {
        Grid.SetRow(scroller, 1);
        repeater.SetBinding(ItemsRepeater.ItemsSourceProperty, BindTo("PagedFilteredInvoiceRows"));

        Grid.SetRow(pager, 2);
        pager.SetBinding(PagingControl.TotalItemCountProperty, BindTo("FilteredInvoiceCount"));
        // Page and page size are two-way so the pager's changes reach the data context, while the
        // item count flows only from source to pager.
        pager.SetBinding(PagingControl.CurrentPageProperty, new Binding { Path = new PropertyPath("InvoiceCurrentPage"), Mode = BindingMode.TwoWay });
        pager.SetBinding(PagingControl.PageSizeProperty, new Binding { Path = new PropertyPath("InvoicePageSize"), Mode = BindingMode.TwoWay });
    }

    private static void PlaceSplitPanes(GridSplitter splitter, Grid lowerPane)
    {
        // The splitter sits in row 1, directly above the lower pane in row 2, and it resizes those
        // rows.
        Grid.SetRow(splitter, 1);
        Grid.SetRow(lowerPane, 2);
    }
}
