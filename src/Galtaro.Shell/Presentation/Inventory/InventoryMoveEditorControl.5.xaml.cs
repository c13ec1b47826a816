/*
 * Copies a picked search result and a chosen role option from UI events into the
 * InventoryMoveEditorViewModel held in DataContext, changing nothing when DataContext is another
 * type.
 */
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Shell.Presentation.Inventory;

public sealed partial class InventoryMoveEditorControl : UserControl
{
    public InventoryMoveEditorControl()
    {
        InitializeComponent();
    }

    private void OnPickerEntityChosen(object? sender, EntitySearchResultDto result)
    {
        if (DataContext is InventoryMoveEditorViewModel viewModel)
        {
            viewModel.Search = result.Name;
            // A null SiteKey is stored as an empty string.
            viewModel.SearchSite = result.SiteKey ?? string.Empty;
        }

        // The flyout closes even when no view model was updated.
        EntityFlyout.Hide();
    }

    private void OnRoleSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // A cleared selection or a non-option item fails the match, so SelectedRole keeps its
        // value.
        if (sender is ComboBox { SelectedItem: InventoryCompanyRoleOptionViewModel option }
            && DataContext is InventoryMoveEditorViewModel viewModel)
        {
            viewModel.SelectedRole = option.Role;
        }
    }
}
