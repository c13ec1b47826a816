/*
 * Loads one inventory move into the editor and posts it. LoadMoveAsync resolves the client and
 * cache on first use and fills the role list once. It resets the pick-list state when a different
 * move is requested, then fetches the move and hands it to ApplyMove or ClearEditor. A shared
 * _loadSeq counter makes sure only the newest load changes the editor. PostButton_Click checks
 * that there are items, asks for confirmation on cross-company moves, posts, reapplies the
 * returned move and raises MoveChanged. Both paths report failures through ShowErrorAsync.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.UI.Text;
using Uno.Extensions.Navigation.UI;
using Uno.Extensions.Reactive;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Inventory;
using Galtaro.Data.Dto.Orders;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Caching;

namespace Galtaro.Shell.Presentation.Inventory;

public sealed partial class InventoryMoveEditorControl : UserControl
{
    public async Task LoadMoveAsync(int inventoryMoveId)
    {
        // The region's scoped provider is preferred; the global locator is the fallback when the
        // control has none.
        IServiceProvider sp = Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider;

        if (_client is null)
            _client = sp.GetRequiredService<IGaltaroClient>();

        if (_cache is null)
            _cache = sp.GetRequiredService<ICacheService>();

        if (!this._rolesLoaded)
        {
            // The flag is set before the await, so a second call made while roles are loading
            // skips this block instead of loading them twice.
            this._rolesLoaded = true;
            RoleCombo.ItemsSource = await _cache.OrderRoles;
        }

        // On the first load _move is null, and a null Id never equals an int, so the reset also
        // runs then; reloading the same move keeps its pick list.
        if (_move?.Id != inventoryMoveId)
        {
            _pickList = [];
            _pickListRows.Clear();
            _pickEntity = null;
            EntityButton.Content = "Choose...";
            PickListEmptyText.Visibility = Visibility.Collapsed;
            PickListExpander.IsExpanded = false;
        }

        // Each call claims a new number. For example, selecting move 5 gets seq 1 and then move 7
        // gets seq 2; when move 5's response arrives, 1 != 2, so it is dropped.
        int seq = ++_loadSeq;
        EditorSpinner.IsActive = true;

        try
        {
            InventoryMoveInformationDto? dto =
                await _client.GaltaroTenant.InventoryMove.GetInventoryMoveAsync(inventoryMoveId);

            if (seq != _loadSeq)
                return; // a newer selection took over

            if (dto is null)
                ClearEditor();
            else
                ApplyMove(dto);
        }
        catch (Exception ex)
        {
            // A failure from a superseded load is ignored, so it cannot clear the editor that now
            // shows a newer move.
            if (seq != _loadSeq)
                return;

            ClearEditor();
            await ShowErrorAsync("Couldn't load move", ex.Message);
        }
        finally
        {
            // Only the newest load stops the spinner; a stale load leaves it running for the call
            // that replaced it.
            if (seq == _loadSeq)
                EditorSpinner.IsActive = false;
        }
    }

    // ---------------------------------------------------------------------
    // Actions
    // ---------------------------------------------------------------------
    private async void PostButton_Click(object sender, RoutedEventArgs e)
    {
        if (_move is null || _client is null)
            return;

        if (_items.Count == 0)
        {
            await ShowErrorAsync("Nothing to post", "Add at least one item before posting.");
            return;
        }

        if (_move.IsCrossCompany)
        {
            ContentDialog dialog = new()
            {
                Title = "Cross-company move",
                Content = $"The From and To locations belong to different companies. " +
                          $"Posting will create an Order for {_move.FromLocationName} and a " +
                          $"Purchase Order + Packing Slip for {_move.ToLocationName}, with GL " +
                          $"transactions in both companies. Continue?",
                PrimaryButtonText = "Post",
                CloseButtonText = "Cancel",
                DefaultButton = ContentDialogButton.Close,
                XamlRoot = this.XamlRoot,
            };

            Helpers.ContentDialogStyleHelper.ApplyDefaultStyle(dialog);

            // Cancel, or closing the dialog any other way, aborts the post.
            if (await dialog.ShowAsync() != ContentDialogResult.Primary)
                return;
        }

        // Disabling the button stops a second post from starting while this request is in flight.
        PostButton.IsEnabled = false;
        EditorSpinner.IsActive = true;

        try
        {
            InventoryMoveInformationDto dto =
                await _client.GaltaroTenant.InventoryMove.PostInventoryMoveAsync(_move.Id);

            if (dto is not null)
                ApplyMove(dto);

            // Raised after any call that does not throw, even when no DTO came back to apply.
            MoveChanged?.Invoke(this, EventArgs.Empty);
        }
        catch (Exception ex)
        {
            await ShowErrorAsync("Post failed", ex.Message);
        }
        finally
        {
            PostButton.IsEnabled = true;
            EditorSpinner.IsActive = false;
        }
    }

    /// <summary>
    /// Shows a modal error with a single OK button, anchored to this control's XamlRoot.
    /// </summary>
    private async Task ShowErrorAsync(string title, string message)
    {
        ContentDialog dialog = new()
        {
            Title = title,
            Content = message,
            CloseButtonText = "OK",
            XamlRoot = this.XamlRoot
        };

        Helpers.ContentDialogStyleHelper.ApplyDefaultStyle(dialog);

        await dialog.ShowAsync();
    }
}
