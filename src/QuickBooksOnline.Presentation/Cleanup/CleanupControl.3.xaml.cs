/*
 * Defines the code-behind of a user control: the constructor loads the markup, and static helpers
 * attach data bindings and grid positions to child elements. Each helper's bindings have no
 * explicit source, so their paths such as IsFetching or InvoiceSummary resolve against the
 * element's DataContext. Boolean paths drive visibility through a shared converter, summary
 * strings open InfoBars and supply their messages, and the remaining helpers set Grid row, column
 * or span indices.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;
using QuickBooksOnline.Presentation.Settings;
using Uno.Extensions.Reactive.UI;

#pragma warning disable 105
namespace QuickBooksOnline.Presentation.Cleanup;

public sealed partial class CleanupControl : UserControl
{
    public CleanupControl()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Fetches a converter from application-wide resources by key; a resource under that key that
    /// is not an IValueConverter makes the cast throw InvalidCastException.
    /// </summary>
    private static IValueConverter FindConverter(string key)
        => (IValueConverter)Application.Current.Resources[key];

    /// <summary>
    /// Converts a bool path to Visibility, so for example IsFetching becoming true shows the
    /// fetching panel.
    /// </summary>
    private static Binding VisibilityBinding(string path)
        => new Binding { Path = new PropertyPath(path), Converter = FindConverter("BoolToVisibilityConverter") };

    /// <summary>
    /// Produces a bool from a string path; the InfoBar helpers pair it with a plain binding on the
    /// same path so a bar opens exactly when its message text has a value.
    /// </summary>
    private static Binding HasTextBinding(string path)
        => new Binding { Path = new PropertyPath(path), Converter = FindConverter("StringHasValueToBoolConverter") };

    private static Binding PathBinding(string path)
        => new Binding { Path = new PropertyPath(path) };

    private static void SetupFetchingPanel(StackPanel panel)
    {
        panel.SetBinding(UIElement.VisibilityProperty, VisibilityBinding("IsFetching"));
    }

    private static void SetupInstructionsViewer(ScrollViewer viewer)
    {
        // Hidden removes the scroll bar but, unlike Disabled, still lets the content scroll.
        ScrollViewer.SetVerticalScrollBarVisibility(viewer, ScrollBarVisibility.Hidden);
        viewer.SetBinding(UIElement.VisibilityProperty, VisibilityBinding("ShowingInstructions"));
    }

    private static void SetupInvoiceCheckRing(ProgressRing ring)
    {
        ring.SetBinding(UIElement.VisibilityProperty, VisibilityBinding("IsCheckingInvoices"));
    }

    private static void SetupInvoiceSummaryBar(InfoBar bar)
    {
        bar.SetBinding(InfoBar.IsOpenProperty, HasTextBinding("InvoiceSummary"));
        bar.SetBinding(InfoBar.MessageProperty, PathBinding("InvoiceSummary"));
    }

    private static void SetupInvoicesViewer(ScrollViewer viewer)
    {
        ScrollViewer.SetVerticalScrollBarVisibility(viewer, ScrollBarVisibility.Hidden);
        viewer.SetBinding(UIElement.VisibilityProperty, VisibilityBinding("ShowingInvoices"));
    }

    private static void SetupFilterGrid(Grid grid)
    {
        // Row indices 2, 3 and 4 used by the filter, header and rows helpers fix their vertical
        // order within the parent Grid.
        Grid.SetRow(grid, 2);
    }

    private static void SetupResolveCountRun(Run run)
    {
        // Run is a text element, not a FrameworkElement, so it lacks the SetBinding instance
        // method and is bound through BindingOperations instead.
        BindingOperations.SetBinding(run, Run.TextProperty, PathBinding("VisibleResolveCount"));
    }

    private static void SetupRepairRing(ProgressRing ring)
    {
        ring.SetBinding(UIElement.VisibilityProperty, VisibilityBinding("IsRepairingStartDates"));
    }

    private static void SetupApplyRing(ProgressRing ring)
    {
        ring.SetBinding(UIElement.VisibilityProperty, VisibilityBinding("IsApplying"));
    }

    private static void SetupActionsPanel(StackPanel panel)
    {
        Grid.SetRow(panel, 0);
        Grid.SetColumn(panel, 1);
    }

    private static void SetupStartDateSummaryBar(InfoBar bar)
    {
        Grid.SetRow(bar, 1);
        // Spans two columns starting at column 0, unlike the actions panel, which takes only
        // column 1.
        Grid.SetColumnSpan(bar, 2);
        bar.SetBinding(InfoBar.IsOpenProperty, HasTextBinding("StartDateSummary"));
        bar.SetBinding(InfoBar.MessageProperty, PathBinding("StartDateSummary"));
    }

    private static void SetupHeaderRowGrid(Grid grid)
    {
        Grid.SetRow(grid, 3);
    }

    private static void SetupRowsRepeater(ItemsRepeater repeater)
    {
        repeater.SetBinding(ItemsRepeater.ItemsSourceProperty, PathBinding("VisibleRows"));
    }

    private static void SetupRowsViewer(ScrollViewer viewer)
    {
        Grid.SetRow(viewer, 4);
    }

    private static void SetupReportGrid(Grid grid)
    {
        grid.SetBinding(UIElement.VisibilityProperty, VisibilityBinding("ShowReport"));
    }

    private static void SetupDetailGrid(Grid grid)
    {
        Grid.SetRow(grid, 1);
    }

    private static void SetupSplitter(CommunityToolkit.WinUI.Controls.GridSplitter splitter)
    {
        // Uses row 1, the same row index the detail grid helper sets.
        Grid.SetRow(splitter, 1);
    }
}
