/*
 * Code-behind for a cleanup screen that gets its view model from the service locator and passes
 * each user action to that view model's model. The selector bar picks either the instructions
 * view, the invoices view or an entity type. Filter segments, the search box and paging changes
 * then narrow or reload the list. A split button runs a remembered bulk action held in
 * _currentBulkAction, which is checked against the model's current action list whenever that list
 * may have changed. Row option buttons find their row by walking up the visual tree and then
 * either resolve it at once or open a flyout that resolves it on confirmation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using QuickBooksOnline.Presentation.Shared;
using Galtaro.Shell.Services;

namespace QuickBooksOnline.Presentation.Cleanup;

public sealed partial class CleanupControl : UserControl
{
    /// <summary>
    /// Remembered bulk action for the primary button; null means none is chosen yet. It is dropped
    /// when Contains no longer finds it in the model's current list, so the match depends on how
    /// BulkActionDef compares for equality.
    /// </summary>
    private BulkActionDef? _currentBulkAction;

    public CleanupControl()
    {
        InitializeComponent();

        // Must be set before Model is read, because Model is derived from DataContext.
        DataContext = ServiceLocator.GetRequiredService<CleanupViewModel>();

        if (Model is { } model)
        {
            ActivityLog.BindEntries(model.ActivityEntries);
        }

        // Changes to either the current page or the page size go to the same handler, which
        // reloads the visible slice.
        PagingCtrl.RegisterPropertyChangedCallback(Galtaro.Shell.Controls.PagingControl.CurrentPageProperty, OnPagingDpChanged);
        PagingCtrl.RegisterPropertyChangedCallback(Galtaro.Shell.Controls.PagingControl.PageSizeProperty, OnPagingDpChanged);

        Loaded += (_, _) =>
        {
            // Selecting the instructions item raises SelectionChanged, so a fresh control opens on
            // the instructions view.
            if (EntityTypeSelector.SelectedItem is null)
            {
                EntityTypeSelector.SelectedItem = InstructionsTypeItem;
            }
        };
    }

    /// <summary>
    /// An empty list clears the choice and restores the default label. A choice missing from the
    /// list is dropped and replaced by the first action. For example, with actions [A, B] and B
    /// remembered, B stays; with C remembered, A is chosen.
    /// </summary>
    private void SyncBulkButtonToActions(IReadOnlyList<BulkActionDef> actions)
    {
        if (actions.Count == 0)
        {
            _currentBulkAction = null;
            BulkActionButton.Content = "Resolve All Visible";
            return;
        }

        if (_currentBulkAction is not null && !actions.Contains(_currentBulkAction))
        {
            _currentBulkAction = null;
        }

        _currentBulkAction ??= actions[0];
        BulkActionButton.Content = _currentBulkAction.Label;
    }

    /// <summary>
    /// Rebuilds the flyout items from the model on every opening, so the menu matches the current
    /// filter and entity type.
    /// </summary>
    private async void BulkActionMenu_Opening(object sender, object e)
    {
        if (Model is not { } model)
        {
            return;
        }

        var bulkActions = await model.GetCurrentBulkActionsAsync();

        BulkActionMenu.Items.Clear();
        foreach (var action in bulkActions)
        {
            var item = new MenuFlyoutItem { Text = action.Label, Tag = action };
            item.Click += BulkMenuItem_Click;
            BulkActionMenu.Items.Add(item);
        }

        // Does the same reconciliation as SyncBulkButtonToActions. When the list is empty, the
        // button keeps the default label and no action is remembered.
        if (_currentBulkAction is not null && !bulkActions.Contains(_currentBulkAction))
        {
            _currentBulkAction = null;
            BulkActionButton.Content = "Resolve All Visible";
        }

        if (_currentBulkAction is null)
        {
            _currentBulkAction = bulkActions.FirstOrDefault();

            if (_currentBulkAction is not null)
            {
                BulkActionButton.Content = _currentBulkAction.Label;
            }
        }
    }

    /// <summary>
    /// Choosing from the menu also makes that action the default for later primary-button clicks,
    /// before running it.
    /// </summary>
    private async void BulkMenuItem_Click(object sender, RoutedEventArgs e)
    {
        if (Model is not { } model
            || sender is not MenuFlyoutItem { Tag: BulkActionDef action })
        {
            return;
        }

        _currentBulkAction = action;
        BulkActionButton.Content = action.Label;
        await model.ResolveBulkAsync(action);
    }

    private async void BulkPrimary_Click(SplitButton sender, SplitButtonClickEventArgs args)
    {
        if (Model is not { } model)
        {
            return;
        }

        var action = _currentBulkAction;

        // With nothing remembered, the first available action is adopted; if none exist, the click
        // does nothing.
        if (action is null)
        {
            var available = await model.GetCurrentBulkActionsAsync();
            action = available.FirstOrDefault();

            if (action is null)
            {
                return;
            }

            _currentBulkAction = action;
            BulkActionButton.Content = action.Label;
        }

        await model.ResolveBulkAsync(action);
    }

    private async void ResolveOptionButton_Click(object sender, RoutedEventArgs e)
    {
        if (Model is not { } model
            || sender is not Button { DataContext: ResolveOption option } anchor)
        {
            return;
        }

        // The button's DataContext is the option, not the row, so the row has to be found among
        // its ancestors.
        var row = FindRowAncestor(anchor);

        if (row is null)
        {
            return;
        }

        // The search kind is checked first, so it wins even if the option also has candidate
        // details.
        if (option.Kind == ResolveActionKind.SearchGaltaro)
        {
            ShowCustomerSearchFlyout(anchor, row, model);
            return;
        }

        if (option.HasCandidateDetails)
        {
            ShowCandidateFlyout(anchor, row, option, model);
            return;
        }

        await model.ResolveRowOptionAsync(row, option);
    }

    private void ShowCustomerSearchFlyout(Button anchor, CleanupRow row, CleanupModel model)
    {
        var content = new CustomerSearchControl();

        // The lambda captures the row, so every query the search control issues is tied to this
        // row.
        content.Load(row, (query) => model.SearchGaltaroCustomersAsync(row, query));

        var flyout = new Flyout
        {
            Content = content,
            Placement = Microsoft.UI.Xaml.Controls.Primitives.FlyoutPlacementMode.BottomEdgeAlignedLeft
        };

        // The flyout is hidden before linking starts, so it does not stay open while the awaited
        // call runs.
        content.CandidateChosen += async (_, candidate) =>
        {
            flyout.Hide();
            await model.LinkSearchResultAsync(row, candidate);
        };

        flyout.ShowAt(anchor);
    }

    private void ShowCandidateFlyout(Button anchor, CleanupRow row, ResolveOption option, CleanupModel model)
    {
        var content = new CandidateComparisonControl();
        content.Load(row, option);

        var flyout = new Flyout
        {
            Content = content,
            Placement = Microsoft.UI.Xaml.Controls.Primitives.FlyoutPlacementMode.BottomEdgeAlignedLeft
        };

        // Nothing is resolved until the comparison control raises ApplyClicked; closing the flyout
        // without applying leaves the row unchanged.
        content.ApplyClicked += async (_, _) =>
        {
            flyout.Hide();
            await model.ResolveRowOptionAsync(row, option);
        };

        flyout.ShowAt(anchor);
    }

    /// <summary>
    /// Starts with the element itself and returns the nearest element whose DataContext is a
    /// CleanupRow. It returns null once the walk passes the root.
    /// </summary>
    private static CleanupRow? FindRowAncestor(DependencyObject? start)
    {
        for (var cursor = start; cursor is not null; cursor = Microsoft.UI.Xaml.Media.VisualTreeHelper.GetParent(cursor))
        {
            if (cursor is FrameworkElement { DataContext: CleanupRow row })
            {
                return row;
            }
        }

        return null;
    }

    private async void OnPagingDpChanged(DependencyObject sender, DependencyProperty dp)
    {
        if (Model is { } model)
        {
            await model.RefreshSliceAsync();
        }
    }

    /// <summary>
    /// Null when DataContext is not a CleanupViewModel or its Model is null; every handler returns
    /// early in that case.
    /// </summary>
    private CleanupModel? Model => (DataContext as CleanupViewModel)?.Model;

    private async void ConfirmWarningButton_Click(object sender, RoutedEventArgs e)
    {
        if (Model is not { } model)
        {
            return;
        }

        await model.ConfirmWarningAsync();
    }

    private async void CheckStartDates_Click(object sender, RoutedEventArgs e)
    {
        if (Model is not { } model)
        {
            return;
        }

        // Dry run only; the change itself happens in FixStartDates_Click after confirmation.
        await model.RepairItemStartDatesAsync(dryRun: true);
    }

    private async void FixStartDates_Click(object sender, RoutedEventArgs e)
    {
        if (Model is not { } model)
        {
            return;
        }

        // A false result from the confirmation dialog leaves the data untouched.
        if (!await QboConfirm.FixInventoryStartDatesAsync(this))
        {
            return;
        }

        await model.RepairItemStartDatesAsync(dryRun: false);
    }

    private async void CheckInvoiceSequence_Click(object sender, RoutedEventArgs e)
    {
        if (Model is not { } model)
        {
            return;
        }

        await model.CheckInvoiceSequenceAsync();
    }

    private async void VerifyInvoiceLinks_Click(object sender, RoutedEventArgs e)
    {
        if (Model is not { } model)
        {
            return;
        }

        await model.VerifyInvoiceLinksAsync();
    }

    private async void ClearInvoiceLinks_Click(object sender, RoutedEventArgs e)
    {
        if (Model is not { } model)
        {
            return;
        }

        // Stale links are cleared only after the user confirms.
        if (!await QboConfirm.UnlinkStaleInvoicesAsync(this))
        {
            return;
        }

        await model.ClearStaleInvoiceLinksAsync();
    }

    private void SyncSearchPlaceholder(CleanupEntityType entityType)
    {
        // Vendors and tax codes fall through to the generic placeholder.
        SearchBox.PlaceholderText = entityType switch
        {
            CleanupEntityType.Items => "Search name, SKU, part #, id...",
            CleanupEntityType.Customers => "Search name, address, phone, email...",
            _ => "Search name..."
        };
    }

    private void AcknowledgeCheckBox_Toggled(object sender, RoutedEventArgs e)
    {
        // IsChecked is nullable, so an indeterminate state counts as unchecked and keeps the
        // button disabled.
        ConfirmWarningButton.IsEnabled = AcknowledgeCheckBox.IsChecked == true;
    }

    private async void FilterSegment_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (Model is not { } model
            || sender is not CommunityToolkit.WinUI.Controls.Segmented { SelectedItem: CommunityToolkit.WinUI.Controls.SegmentedItem { Tag: string tag } })
        {
            return;
        }

        // The segment's Tag must name a MatchStatus member; otherwise the selection is ignored.
        if (!Enum.TryParse(tag, out MatchStatus status))
        {
            return;
        }

        await model.SetSoleFilterAsync(status);
        // Changing the status filter can change which bulk actions apply, so the button is
        // resynced afterwards.
        SyncBulkButtonToActions(await model.GetCurrentBulkActionsAsync());
    }

    private async void SearchBox_TextChanged(AutoSuggestBox sender, AutoSuggestBoxTextChangedEventArgs args)
    {
        // Only typing reaches the model; text set from code or by choosing a suggestion does not
        // start a new search.
        if (args.Reason is not AutoSuggestionBoxTextChangeReason.UserInput)
        {
            return;
        }

        if (Model is not { } model)
        {
            return;
        }
        // A null Text is passed as an empty string.
        await model.SetSearchTextAsync(sender.Text ?? string.Empty);
    }

    private async void QualityFilterSegment_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (Model is not { } model
            || sender is not CommunityToolkit.WinUI.Controls.Segmented { SelectedItem: CommunityToolkit.WinUI.Controls.SegmentedItem { Tag: string tag } })
        {
            return;
        }

        if (!Enum.TryParse(tag, out MatchQualityFilter quality))
        {
            return;
        }

        await model.SetQualityFilterAsync(quality);
    }

    private async void EntityTypeSelector_SelectionChanged(SelectorBar sender, SelectorBarSelectionChangedEventArgs args)
    {
        if (Model is not { } model)
        {
            return;
        }

        var selected = sender.SelectedItem;

        // The instructions and invoices views return before the entity mapping, so they leave the
        // placeholder and bulk button as they were.
        if (selected == InstructionsTypeItem)
        {
            await model.ShowInstructionsAsync();
            return;
        }

        if (selected == InvoicesTypeItem)
        {
            await model.ShowInvoicesAsync();
            return;
        }

        // Any other selection maps to null and is ignored below.
        CleanupEntityType? entityType = selected == ItemsTypeItem ? CleanupEntityType.Items
            : selected == CustomersTypeItem ? CleanupEntityType.Customers
            : selected == VendorsTypeItem ? CleanupEntityType.Vendors
            : selected == TaxCodesTypeItem ? CleanupEntityType.TaxCodes
            : null;

        if (entityType is null)
        {
            return;
        }

        // The placeholder is updated before the model switch, then the bulk button is resynced to
        // the new entity type's actions.
        SyncSearchPlaceholder(entityType.Value);
        await model.SetActiveEntityTypeAsync(entityType.Value);
        SyncBulkButtonToActions(await model.GetCurrentBulkActionsAsync());
    }
}
