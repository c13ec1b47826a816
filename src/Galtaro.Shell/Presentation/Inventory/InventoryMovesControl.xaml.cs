/*
 * Lists inventory moves through the view model set as the data context, and shows the picked or
 * newly created move in the editor beside the list. Services come from the navigation region, or
 * from the global provider when the region has none; the cache service is optional and may be
 * missing. A move changed in the editor makes the model refresh the list. A new move asks for a
 * from and a to location, is created on the server, refreshes the list and is then opened in the
 * editor.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Navigation.UI;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Inventory;
using Galtaro.Shell.Services.Caching;

namespace Galtaro.Shell.Presentation.Inventory;

/// <summary>
/// The inventory moves screen ("inventoryMoves" under Processing): the paged list of moves over
/// <see cref="InventoryMovesViewModel"/>, a new-move dialog, and the selected move's editor.
/// </summary>
public sealed partial class InventoryMovesControl : UserControl
{
    private readonly InventoryMovesViewModel _vm;
    private readonly IGaltaroClient _client;
    private readonly ICacheService? _cache;

    public InventoryMovesControl()
    {
        InitializeComponent();

        var services = Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider;
        _vm = services.GetRequiredService<InventoryMovesViewModel>();
        _client = services.GetRequiredService<IGaltaroClient>();
        _cache = services.GetService<ICacheService>();
        DataContext = _vm;

        Editor.MoveChanged += async (_, _) => await _vm.Model.RefreshAsync();
    }

    private async void MovesList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // A cleared selection changes nothing, so the editor keeps showing the move it last
        // loaded.
        if (MovesList.SelectedItem is not InventoryMoveListItemDto move)
        {
            return;
        }

        MasterDetail.ShowDetail(true);
        await Editor.LoadInventoryMoveAsync(move.Id);
    }

    private async void NewMoveButton_Click(object sender, RoutedEventArgs e)
    {
        // Closed first so that a message from an earlier attempt does not stay on screen.
        ErrorBar.IsOpen = false;
        try
        {
            // With no cache service, or a cache that yields null, the dialog gets an empty
            // location list.
            var locations = _cache is null ? null : await _cache.InventoryLocations;
            var dialog = new NewInventoryMoveDialog(locations ?? [])
            {
                XamlRoot = XamlRoot,
            };
            // A cancelled dialog, or one left without both locations picked, creates nothing.
            if (await dialog.ShowAsync() != ContentDialogResult.Primary
                || dialog.FromLocationId is not { } from
                || dialog.ToLocationId is not { } to)
            {
                return;
            }

            var created = await _client.GaltaroTenant.InventoryMove.CreateInventoryMoveAsync(
                new NewInventoryMoveRequestDto { InventoryLocationIdFrom = from, InventoryLocationIdTo = to });
            await _vm.Model.RefreshAsync();
            // The list is refreshed before the new move opens; a null answer from the server
            // leaves the detail pane as it was.
            if (created is not null)
            {
                MasterDetail.ShowDetail(true);
                await Editor.LoadInventoryMoveAsync(created.Id);
            }
        }
        catch (Exception ex)
        {
            // A failure in the dialog, the create call or the refresh ends up here.
            ErrorBar.Message = "Couldn't start the move: " + ex.Message;
            ErrorBar.IsOpen = true;
        }
    }
}
