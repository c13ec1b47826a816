using System.Collections.Generic;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using QuickBooksOnline.Presentation.Shared;
using QuickBooksOnline.Presentation.StatusPanel;

namespace QuickBooksOnline.Presentation.BillSend;

/// <summary>
/// BillSend tab — bulk-retry bills that were parked for sending.
///
/// The page surfaces three buttons:
///   1. Resolve Vendors  → resolves the vendors the parked bills are missing.
///   2. Load            → loads the next batch of rows.
///   3. Send Bills      → sends every row with SendToAccounting=True.
/// </summary>
public sealed partial class BillSendControl : UserControl
{
    /// <summary>
    /// Looks up the converter in application-wide resources at call time; a missing key fails here,
    /// and a resource of another type fails the cast.
    /// </summary>
    private static IValueConverter ResolveConverter(string key) =>
        (IValueConverter)Application.Current.Resources[key];

    // Busy indicator shown while the model is working.
    private static void ApplyBusyRing(ProgressRing ring)
    {
        // Both bindings have no Source, so they resolve against the ring's inherited DataContext;
        // the model must be in place for the path to take effect.
        ring.SetBinding(ProgressRing.IsActiveProperty, new Binding { Path = new PropertyPath("IsBusy") });
        ring.SetBinding(UIElement.VisibilityProperty, new Binding
        {
            Path      = new PropertyPath("IsBusy"),
            Converter = ResolveConverter("BoolToVisibilityConverter"),
        });
    }

    // Banner opened while there is no connection.
    private static void ApplyConnectionBar(InfoBar bar)
    {
        // The bar opens only while NotConnected is true; closing it by hand does not change the
        // model.
        bar.SetBinding(InfoBar.IsOpenProperty, new Binding { Path = new PropertyPath("NotConnected") });
    }

    // Banner opened while the model reports an error.
    private static void ApplyErrorBar(InfoBar bar)
    {
        // IsOpen is derived from the same path as Message, so the bar opens for any non-empty
        // error text and shows that text.
        bar.SetBinding(InfoBar.IsOpenProperty, new Binding
        {
            Path      = new PropertyPath("ErrorMessage"),
            Converter = ResolveConverter("StringHasValueToBoolConverter"),
        });
        bar.SetBinding(InfoBar.MessageProperty, new Binding { Path = new PropertyPath("ErrorMessage") });
    }

    // Job status panel in the second row, following the current job.
    private static void ApplyStatusPanel(StatusPanelControl panel)
    {
        // Row 1 is shared with the banner panel placed below; both sit in the same grid row.
        Grid.SetRow(panel, 1);
        // OneWay keeps the panel following CurrentJobId without writing a job id back to the
        // model.
        panel.SetBinding(StatusPanelControl.ActiveJobIdProperty, new Binding
        {
            Path = new PropertyPath("CurrentJobId"),
            Mode = BindingMode.OneWay,
        });
    }

    // Indicator shown while vendors are being resolved.
    private static void ApplyResolvingVendorsRing(ProgressRing ring)
    {
        ring.SetBinding(ProgressRing.IsActiveProperty, new Binding { Path = new PropertyPath("IsResolvingVendors") });
        ring.SetBinding(UIElement.VisibilityProperty, new Binding
        {
            Path      = new PropertyPath("IsResolvingVendors"),
            Converter = ResolveConverter("BoolToVisibilityConverter"),
        });
    }

    // Grid placement of the page's panels.
    private static void ApplyPanelPlacement(StackPanel headerPanel, StackPanel bannerPanel, StackPanel leftPanel)
    {
        // These setters only take effect once the panels are children of a Grid.
        Grid.SetRow(headerPanel, 0);
        Grid.SetRow(bannerPanel, 1);
        Grid.SetColumn(leftPanel, 0);
    }

    // Page-level buttons and selectors.
    private void AttachPageHandlers(
        Button       refreshButton,
        ComboBox     apAccountBox,
        SelectorBar  stepSelector,
        Button       resolveVendorsButton,
        Button       loadNextBatchButton,
        Button       sendBillsButton)
    {
        // Each call adds handlers with +=; calling this twice for the same controls runs every
        // handler twice per event.
        refreshButton.Click               += Refresh_Click;
        apAccountBox.SelectionChanged     += ApAccount_SelectionChanged;
        stepSelector.SelectionChanged     += StepSelector_SelectionChanged;
        resolveVendorsButton.Click        += ResolveVendors_Click;
        loadNextBatchButton.Click         += LoadNextBatch_Click;
        sendBillsButton.Click             += SendBills_Click;
    }

    // Item resolver shown in the vendor step.
    private void AttachItemsHandlers(QboItemsResolveControl items)
    {
        items.ResolveRequested += Items_ResolveRequested;
        items.AccountsChanged  += Items_AccountsChanged;
    }

    // List tools above the bill rows.
    private void AttachBillToolsHandlers(QboSendListToolsControl billTools)
    {
        billTools.FilterChanged            += BillTools_FilterChanged;
        billTools.LoadSizeChanged          += BillTools_LoadSizeChanged;
        billTools.SendOffAllShownRequested += BillTools_SendOffAllShown;
        billTools.SendOnAllShownRequested  += BillTools_SendOnAllShown;
    }

    // Controls inside each bill row of the repeater template.
    private void AttachRowHandlers(ToggleSwitch sendToggle, Button expandButton)
    {
        // Called per realized row, so every toggle and expand button in the repeater shares these
        // two handlers.
        sendToggle.Toggled  += SendToggle_Toggled;
        expandButton.Click  += ToggleExpand_Click;
    }
}
