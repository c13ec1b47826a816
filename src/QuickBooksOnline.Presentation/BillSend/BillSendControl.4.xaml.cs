/*
 * Configures a bill-sending user control. The constructor registers a factory that builds a
 * `BillSendViewModel` from the app view model under the `AppSetting.BillSendControl` key, then
 * installs a data context with async initialize and cleanup hooks. The UI event handlers do no
 * work themselves. They queue low-priority dispatcher callbacks that either run a shell command
 * named by string under that same key or broadcast an `AppMessage`. The `Setup*` helpers place
 * child elements in grid rows and columns, bind them to view-model property paths, apply brushes
 * and sizes from application resources, and, for some elements, set their `Name`, store them in
 * fields and attach handlers.
 */
using CommunityToolkit.WinUI.Controls;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using QuickBooksOnline.Model;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.UI;
using Windows.Foundation;
using Galtaro.Shell;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Services;
using CoreUserControl = Microsoft.UI.Xaml.Controls.UserControl;

namespace QuickBooksOnline.Presentation.BillSend;

public sealed partial class BillSendControl : CoreUserControl
{
    public BillSendControl()
    {
        // The factory receives the resolved `AppViewModel` and builds the bill-send view model
        // from its `MakeDataBindingContext()`. The key passed last is the one the click and
        // selection handlers later hand to the shell.
        ViewModelService.Register<BillsToPay>(
            DependencyResolver.Resolve<AppViewModel>(),
            vm => DependencyResolver.Resolve<BillSendViewModel>(vm.MakeDataBindingContext()),
            AppSetting.BillSendControl);

        // The `ValueTask`-returning hooks are converted with `AsTask()` because the `DataContext`
        // extension takes `Task`-returning callbacks.
        this.DataContext(
            dataContext: DependencyResolver.Resolve<BillSendViewModel>(),
            initializeDataContext: vm => initializeDataContext(vm).AsTask(),
            disposeDataContext: vm => disposeDataContext(vm).AsTask());
    }

    /// <summary>
    /// Runs the view model's own initialization when the data context is set up.
    /// </summary>
    private async ValueTask initializeDataContext(BillSendViewModel? vm)
    {
        await vm.OnInitializeAsync();
    }

    /// <summary>
    /// After cleanup finishes, the result is always `Continue`, whatever the view model's state. An
    /// exception from `OnCleanupAsync` propagates instead of producing a result.
    /// </summary>
    private async ValueTask<DiscardChangesResult> disposeDataContext(BillSendViewModel? vm)
    {
        await vm.OnCleanupAsync();
        return DiscardChangesResult.Continue;
    }

    /// <summary>
    /// Queuing at low priority lets the click handler return at once, so the `"RefreshAsync"`
    /// command runs after pending higher-priority UI work. The handler does not observe the
    /// command's task.
    /// </summary>
    private void RefreshButton_Click(object sender, RoutedEventArgs e)
    {
        DispatcherQueue.GetForCurrentThread().TryEnqueue(
            DispatcherQueuePriority.Low,
            () => DependencyResolver.Shell.ExectuteCommandAsync(AppSetting.BillSendControl, "RefreshAsync").AsTask());
    }

    /// <summary>
    /// Same deferral pattern as refresh. The `"ApAccountChangedAsync"` command runs only once the
    /// current selection-change processing has returned.
    /// </summary>
    private void ApAccountComboBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        DispatcherQueue.GetForCurrentThread().TryEnqueue(
            DispatcherQueuePriority.Low,
            () => DependencyResolver.Shell.ExectuteCommandAsync(AppSetting.BillSendControl, "ApAccountChangedAsync").AsTask());
    }

    /// <summary>
    /// Subscribers receive an anonymous payload and must read it by the member names
    /// `SenderControl`, `Sender` and `Event`.
    /// </summary>
    private void StepSelector_SelectionChanged(SelectorBar sender, SelectorBarSelectionChangedEventArgs args)
    {
        DispatcherQueue.GetForCurrentThread().TryEnqueue(
            DispatcherQueuePriority.Low,
            () =>
            {
                WeakReferenceMessenger.Default.Send(
                    new AppMessage(
                        AppSetting.BillSendControl,
                        "StepperSelectionChanged",
                        new
                        {
                            SenderControl = this,
                            Sender = sender,
                            Event = args,
                        }));
            });
    }

    /// <summary>
    /// Throws if the stored value is not of type `T`. For `double`, the resource must be a boxed
    /// `double`, because unboxing does not convert other numeric types.
    /// </summary>
    private static T Resource<T>(string key) => (T)Application.Current.Resources[key];

    /// <summary>
    /// The path is resolved against the element's current `DataContext`, which is the bill-send
    /// view model. Bindings default to `OneWay` and take no converter.
    /// </summary>
    private static Binding BindTo(string path, BindingMode mode = BindingMode.OneWay, IValueConverter? converter = null) =>
        new Binding { Path = new PropertyPath(path), Mode = mode, Converter = converter };

    private void SetupRootControl()
    {
        Name = "RootControl";
    }

    private static void SetupMiddleColumnPanel(StackPanel panel)
    {
        Grid.SetColumn(panel, 1);
    }

    private static void SetupVendorRowsRepeater(ItemsRepeater repeater)
    {
        repeater.SetBinding(ItemsRepeater.ItemsSourceProperty, BindTo("VendorRows"));
    }

    private static void SetupLeftColumnPanel(StackPanel panel)
    {
        Grid.SetColumn(panel, 0);
    }

    /// <summary>
    /// Both properties follow `IsSending`, so the ring spins and is visible only while a send is in
    /// progress.
    /// </summary>
    private static void SetupSendingProgressRing(ProgressRing ring)
    {
        ring.SetBinding(ProgressRing.IsActiveProperty, BindTo("IsSending"));
        ring.SetBinding(UIElement.VisibilityProperty, BindTo("IsSending", converter: Resource<IValueConverter>("BoolToVisibilityConverter")));
    }

    private static void SetupRightColumnPanel(StackPanel panel)
    {
        Grid.SetColumn(panel, 2);
    }

    /// <summary>
    /// The bar opens only when the converter reports that `LastSendSummary` has a value, and it
    /// shows that same string as its message.
    /// </summary>
    private static void SetupSendSummaryInfoBar(InfoBar infoBar)
    {
        infoBar.SetBinding(InfoBar.IsOpenProperty, BindTo("LastSendSummary", converter: Resource<IValueConverter>("StringHasValueToBoolConverter")));
        infoBar.SetBinding(InfoBar.MessageProperty, BindTo("LastSendSummary"));
    }

    private static void SetupBillsHeaderPanel(StackPanel panel)
    {
        Grid.SetRow(panel, 0);
    }

    private static void SetupBillRowsRepeater(ItemsRepeater repeater)
    {
        // Shows only the current page of filtered bills. `SetupBillsPagingControl` drives which
        // page that is.
        repeater.SetBinding(ItemsRepeater.ItemsSourceProperty, BindTo("PagedFilteredBillRows"));
    }

    private static void SetupBillRowsScrollViewer(ScrollViewer scrollViewer)
    {
        Grid.SetRow(scrollViewer, 1);
    }

    /// <summary>
    /// Two-way bindings let the pager write the page and page size back to `BillCurrentPage` and
    /// `BillPageSize`. The page count derives from `FilteredBillCount`, for example 45 bills at a
    /// page size of 20 give 3 pages.
    /// </summary>
    private static void SetupBillsPagingControl(PagingControl pager)
    {
        Grid.SetRow(pager, 2);
        pager.SetBinding(PagingControl.TotalItemCountProperty, BindTo("FilteredBillCount"));
        pager.SetBinding(PagingControl.CurrentPageProperty, BindTo("BillCurrentPage", BindingMode.TwoWay));
        pager.SetBinding(PagingControl.PageSizeProperty, BindTo("BillPageSize", BindingMode.TwoWay));
    }

    private static void SetupPaneSplitter(GridSplitter splitter)
    {
        Grid.SetRow(splitter, 1);
    }

    private static void SetupDialogTitle(TextBlock title)
    {
        title.FontSize = Resource<double>("GaltaroFontSizeDialogTitle");
    }

    /// <summary>
    /// Setting `Name` and assigning the field lets code-behind reach the button directly. The click
    /// handler is attached here rather than in markup.
    /// </summary>
    private void SetupRefreshButton(Button button)
    {
        button.Name = "RefreshButton";
        RefreshButton = button;
        button.Click += RefreshButton_Click;
    }

    private static void SetupCautionIcon(FontIcon icon)
    {
        icon.Foreground = Resource<Brush>("SystemFillColorCautionBrush");
    }

    /// <summary>
    /// Like the other named setups, this stores the element in its matching field so code can
    /// toggle it later.
    /// </summary>
    private void SetupNoAccountsPayableTitle(TextBlock title)
    {
        title.Name = "NoAccountsPayableTitle";
        NoAccountsPayableTitle = title;
        title.FontSize = Resource<double>("GaltaroFontSizeTitle");
    }

    private void SetupNoAccountsPayableMessage(TextBlock message)
    {
        message.Name = "NoAccountsPayableMessage";
        NoAccountsPayableMessage = message;
        message.Foreground = Resource<Brush>("TextFillColorSecondaryBrush");
    }

    /// <summary>
    /// Row 2 of the parent grid, styled with card stroke and semi-opaque card background resources.
    /// </summary>
    private void SetupNoAccountsPayablePanel(Border panel)
    {
        panel.Name = "NoAccountsPayablePanel";
        NoAccountsPayablePanel = panel;
        Grid.SetRow(panel, 2);
        panel.BorderBrush = Resource<Brush>("CardStrokeColorDefaultBrush");
        panel.Background = Resource<Brush>("SemiOpaqueCardBackgroundBrush");
    }

    private static void SetupCaptionText(TextBlock caption)
    {
        caption.FontSize = Resource<double>("GaltaroFontSizeCaption");
        caption.Foreground = Resource<Brush>("TextFillColorSecondaryBrush");
    }

    /// <summary>
    /// The two-way `SelectedValue` binding writes the chosen account into `ApAccountId`. The
    /// attached handler then asks the shell to run `"ApAccountChangedAsync"`.
    /// </summary>
    private void SetupApAccountComboBox(ComboBox comboBox)
    {
        comboBox.SetBinding(ItemsControl.ItemsSourceProperty, BindTo("ApAccounts"));
        comboBox.SetBinding(Microsoft.UI.Xaml.Controls.Primitives.Selector.SelectedValueProperty, BindTo("ApAccountId", BindingMode.TwoWay));
        comboBox.SelectionChanged += ApAccountComboBox_SelectionChanged;
    }

    /// <summary>
    /// Tab labels come from the view model, so their text, such as counts, updates through
    /// `VendorsTabLabel`.
    /// </summary>
    private void SetupVendorsStepItem(SelectorBarItem item)
    {
        item.Name = "VendorsStepItem";
        VendorsStepItem = item;
        item.SetBinding(SelectorBarItem.TextProperty, BindTo("VendorsTabLabel"));
    }

    private void SetupItemsStepItem(SelectorBarItem item)
    {
        item.Name = "ItemsStepItem";
        ItemsStepItem = item;
        item.SetBinding(SelectorBarItem.TextProperty, BindTo("ItemsTabLabel"));
    }

    private void SetupBillsStepItem(SelectorBarItem item)
    {
        item.Name = "BillsStepItem";
        BillsStepItem = item;
        item.SetBinding(SelectorBarItem.TextProperty, BindTo("BillsTabLabel"));
    }

    /// <summary>
    /// The selector's selection changes are not bound. They are reported only through the messenger
    /// message sent by `StepSelector_SelectionChanged`.
    /// </summary>
    private void SetupStepSelector(SelectorBar selector)
    {
        selector.Name = "StepSelector";
        StepSelector = selector;
        selector.SelectionChanged += StepSelector_SelectionChanged;
    }

    private static void SetupStepperBorder(Border border)
    {
        Grid.SetRow(border, 0);
        border.BorderBrush = Resource<Brush>("DividerStrokeColorDefaultBrush");
    }

    private static void SetupSectionTitle(TextBlock title)
    {
        title.FontSize = Resource<double>("GaltaroFontSizeTitle");
    }

    /// <summary>
    /// `VendorCount` is shown as text in secondary colour at body size.
    /// </summary>
    private static void SetupVendorCountText(TextBlock text)
    {
        text.SetBinding(TextBlock.TextProperty, BindTo("VendorCount"));
        text.FontSize = Resource<double>("GaltaroFontSizeBody");
        text.Foreground = Resource<Brush>("TextFillColorSecondaryBrush");
    }

    /// <summary>
    /// `AccentButtonStyle` must exist in application resources or the cast in `Resource` fails.
    /// </summary>
    private static void SetupVendorActionButton(Button button)
    {
        button.Style = Resource<Style>("AccentButtonStyle");
    }
}
