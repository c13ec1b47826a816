/*
 * Deletes the product open in the editor through the API client, then empties the editor and runs
 * the search again. A spinner shows while this runs, and any failure is reported in a dialog.
 */
using System;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Products;
using Galtaro.Shell.Presentation.Shared;

namespace Galtaro.Shell.Presentation.Maintenance.Inventory.Products;

public sealed partial class ProductsControl : UserControl
{
    private async void OnDeleteRequested(object? sender, EventArgs e)
    {
        // Nothing is deleted when no product is loaded, its Id is 0, or there is no client.
        if (_current is null || _current.Id == 0 || _client is null)
            return;

        SetEditorBusy(true);
        try
        {
            await _client.GaltaroTenant.Product.DeleteProductForMaintenanceAsync(_current.Id);
            // The editor is cleared only after the delete call returns, so a failed delete leaves
            // the product loaded.
            _current = null;
            _selectedCompany = null;
            EditorTabs.Visibility = Visibility.Collapsed;
            EditorPlaceholder.Visibility = Visibility.Visible;
            EditorTitle.Text = "Select a product";
            ActionBar.Visibility = Visibility.Collapsed;
            // The search runs inside the try block, so if it fails the dialog still says "Delete
            // failed".
            await RunSearchAsync();
        }
        catch (Exception ex)
        {
            await ShowMessageAsync("Delete failed", ex.Message);
        }
        finally
        {
            // The spinner is hidden whether the delete succeeds or fails.
            SetEditorBusy(false);
        }
    }

    private void SetEditorBusy(bool busy)
    {
        EditorSpinner.IsActive = busy;
        EditorSpinner.Visibility = busy ? Visibility.Visible : Visibility.Collapsed;
    }

    private async Task ShowMessageAsync(string title, string message)
    {
        // WinUI 3 needs XamlRoot set on a ContentDialog before it can be shown.
        var dialog = new ContentDialog
        {
            Title = title,
            Content = message,
            CloseButtonText = "OK",
            XamlRoot = XamlRoot
        };
        await dialog.ShowAsync();
    }
}
