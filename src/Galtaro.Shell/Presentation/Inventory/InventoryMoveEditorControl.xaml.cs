/*
 * Edits one inventory move: LoadInventoryMoveAsync resolves the API client and starts the load,
 * and the header, status badge, item list and edit controls are filled from the move the server
 * returns. Scanning a code, adding a product from the picker and removing an item each send one
 * request, and a non-null returned move is passed to ApplyMove, which redraws the editor from it.
 * ApplyMove also rebuilds the pick list rows, which set the last fetched demand for a role and
 * person against the quantities already on the move. The handlers do nothing until _client is
 * resolved and _move is set, and deleting the move raises MoveChanged for the host.
 */
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Shell.Presentation.Inventory
{
    using Microsoft.UI;
    using Microsoft.UI.Xaml;
    using Microsoft.UI.Xaml.Controls;
    using System.Collections.ObjectModel;
    using Galtaro.Api.Client.Infrastructure;
    using Galtaro.Data.Dto.Entities;
    using Galtaro.Data.Dto.Inventory;
    using Galtaro.Data.Dto.Orders;
    using Galtaro.Data.Dto.Products;
    using Galtaro.Data.Dto.Security;
    using Galtaro.Shell.Services;
    using Galtaro.Shell.Services.Caching;
    using Galtaro.Shell.Services.Permissions;

    public sealed partial class InventoryMoveEditorControl : UserControl
    {
        /// <summary>
        /// Bound once to ItemsList in the constructor, so it is cleared and refilled in place
        /// rather than replaced.
        /// </summary>
        private readonly ObservableCollection<InventoryMoveItemDto> _items = new();
        /// <summary>
        /// Rows shown in PickListList, rebuilt from _pickList and _items by RebuildPickListRows.
        /// </summary>
        private readonly ObservableCollection<PickListRow> _pickListRows = new();
        /// <summary>
        /// Last pick list fetched from the server, replaced by each load and kept across ApplyMove
        /// so the picked quantities are recalculated when the items change.
        /// </summary>
        private List<PickListItemDto> _pickList = new();

        private IGaltaroClient? _client;
        private ICacheService? _cache;
        private InventoryMoveInformationDto? _move;
        private EntitySearchResultDto? _pickEntity;
        private bool _rolesLoaded;
        private int _loadSeq;

        public InventoryMoveEditorControl()
        {
            InitializeComponent();
            ItemsList.ItemsSource = _items;
            PickListList.ItemsSource = _pickListRows;
        }

        public event EventHandler? MoveChanged;

        /// <summary>
        /// Services are resolved on the first call only, because ??= keeps those already found.
        /// Without a client it returns without loading. Load errors are not caught here, but the
        /// finally still stops the spinner.
        /// </summary>
        public async Task LoadInventoryMoveAsync(int inventoryMoveId)
        {
            try
            {
                _client ??= ServiceLocator.GetService<IGaltaroClient>();
                _cache ??= ServiceLocator.GetService<ICacheService>();
                if (_client is null)
                {
                    return;
                }

                EditorSpinner.IsActive = true;
                await LoadMoveAsync(inventoryMoveId);
            }
            finally
            {
                EditorSpinner.IsActive = false;
            }
        }

        /// <summary>
        /// Puts the editor into its unavailable state: no move, no items, and every edit control
        /// hidden.
        /// </summary>
        private void ClearEditor()
        {
            _move = null;
            _items.Clear();
            TitleText.Text = "Move unavailable";
            RouteText.Text = string.Empty;
            DateText.Text = string.Empty;
            StatusText.Text = "—";
            CrossCompanyBar.IsOpen = false;
            ScanRow.Visibility = Visibility.Collapsed;
            PickListExpander.Visibility = Visibility.Collapsed;
            DeleteMoveButton.Visibility = Visibility.Collapsed;
            PostButton.Visibility = Visibility.Collapsed;
            EmptyText.Visibility = Visibility.Collapsed;
        }

        private void ApplyMove(InventoryMoveInformationDto move)
        {
            _move = move;
            TitleText.Text = $"Move #{move.Id}";
            RouteText.Text = $"{move.FromLocationName ?? "?"} → {move.ToLocationName ?? "?"}";
            // A null DatePosted shows "Not posted", and otherwise the date is written in the
            // current culture's short date format.
            DateText.Text = move.DatePosted is { } d ? $"Posted {d:d}" : "Not posted";
            // A status name from the server wins, and the fallback comes from IsPosted, which
            // means status id 2.
            StatusText.Text = move.StatusName ?? (IsPosted ? "Posted" : "Unposted");
            StatusBadge.Background = new SolidColorBrush(IsPosted ? Colors.ForestGreen : Colors.SteelBlue);
            // The cross-company warning is shown only while the move is still unposted.
            CrossCompanyBar.IsOpen = move.IsCrossCompany && !IsPosted;

            _items.Clear();
            foreach (var item in move.Items)
            {
                _items.Add(item);
            }

            // A missing permission service gives null, and == true counts that as no permission.
            var canEdit = ServiceLocator.GetService<IPermissionService>()?.HasPermission(PermissionEnum.InventoryMove) == true;
            // Scanning, the pick list, delete and post all need an unposted move and the
            // permission, and they are shown or hidden together.
            var editable = !IsPosted && canEdit;
            ScanRow.Visibility = editable ? Visibility.Visible : Visibility.Collapsed;
            PickListExpander.Visibility = editable ? Visibility.Visible : Visibility.Collapsed;
            DeleteMoveButton.Visibility = editable ? Visibility.Visible : Visibility.Collapsed;
            PostButton.Visibility = editable ? Visibility.Visible : Visibility.Collapsed;
            EmptyText.Visibility = _items.Count == 0 ? Visibility.Visible : Visibility.Collapsed;

            // Rebuilt after _items is refilled so the picked counts match the new items.
            RebuildPickListRows();

            if (editable)
            {
                // Focus returns to the scan box so the next code can be typed or scanned at once.
                ScanBox.Focus(FocusState.Programmatic);
            }
        }

        // ---- pick list ---------------------------------------------------
        private void RoleCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // The picker takes over narrowing to the chosen role's filter category.
            EntityPicker.EntityFilterId = (RoleCombo.SelectedItem as OrderRoleDto)?.EntityFilterId;

            // A person chosen under the previous role's filter is dropped, so the role and person
            // always match.
            _pickEntity = null;
            EntityButton.Content = "Choose...";
        }

        private void EntityPicker_EntityChosen(object sender, EntitySearchResultDto entity)
        {
            _pickEntity = entity;
            EntityButton.Content = entity.FileAs;
            EntityFlyout.Hide();
        }

        private async void LoadPickListButton_Click(object sender, RoutedEventArgs e)
        {
            if (_move is null || _client is null)
            {
                return;
            }

            if (RoleCombo.SelectedItem is not OrderRoleDto role || _pickEntity is null)
            {
                await ShowErrorAsync("Pick list", "Pick a role and a person first.");
                return;
            }

            // Only the date part of each picker is used, and a picker with no date gives null.
            DateOnly? from = PickFromPicker.Date is { } f ? DateOnly.FromDateTime(f.DateTime) : null;
            DateOnly? to = PickToPicker.Date is { } t ? DateOnly.FromDateTime(t.DateTime) : null;

            try
            {
                // Asks for the chosen person's demand in that role for the move's destination
                // location over the date range, optionally including posted demand.
                var result = await _client.GaltaroTenant.InventoryMove.GetPickListAsync(
                    _pickEntity.Id, role.Id, _move.InventoryLocationIdTo, from, to, IncludePostedCheck.IsChecked == true);

                _pickList = result;
                RebuildPickListRows();

                // The message is set on every load but is shown only when the list comes back
                // empty.
                PickListEmptyText.Text = $"No inventory demand found for {_pickEntity.FileAs} in that range.";
                PickListEmptyText.Visibility = _pickList.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
            }
            catch (Exception ex)
            {
                await ShowErrorAsync("Couldn't load pick list", ex.Message);
            }
        }

        private void RebuildPickListRows()
        {
            _pickListRows.Clear();
            // With no pick list loaded there is nothing to match items against.
            if (_pickList.Count == 0)
            {
                return;
            }

            // Everything picked for this move, whether scanned or added over the pick list, by product.
            var picked = _items.GroupBy(i => i.ProductId).ToDictionary(g => g.Key, g => g.Sum(i => i.Quantity));
            foreach (var item in _pickList)
            {
                // Products not on the move count as 0 picked. For example, items of product 7 with
                // quantities 2 and 3 give 5 picked for a pick line of product 7.
                _pickListRows.Add(new PickListRow(item, picked.GetValueOrDefault(item.ProductId)));
            }
        }

        // ---- scanning ----------------------------------------------------
        private bool IsPosted => _move?.InventoryMoveStatusId == 2;

        private async void ScanBox_KeyDown(object sender, Microsoft.UI.Xaml.Input.KeyRoutedEventArgs e)
        {
            // Only Enter submits, so other keys keep editing the text.
            if (e.Key != Windows.System.VirtualKey.Enter)
            {
                return;
            }

            // Marked handled so the Enter press goes no further than this handler.
            e.Handled = true;
            await ScanAsync(ScanBox.Text);
        }

        private async Task ScanAsync(string code)
        {
            if (_move is null || _client is null)
            {
                return;
            }

            // A blank or whitespace-only entry sends no request.
            code = code.Trim();
            if (code.Length == 0)
            {
                return;
            }

            // An empty number box reads as NaN and becomes 1, and values below 1 are raised to 1.
            // For example, 0.5 gives 1 and 2.5 stays 2.5.
            decimal quantity = (decimal)(double.IsNaN(QuantityBox.Value) ? 1 : Math.Max(QuantityBox.Value, 1));
            // Disabled while the request runs so a second scan can't be sent before the first
            // returns; the finally turns it back on and refocuses it.
            ScanBox.IsEnabled = false;

            try
            {
                var result = await _client.GaltaroTenant.InventoryMove.ScanItemAsync(
                    _move.Id, new ScanInventoryMoveItemRequestDto { Code = code, Quantity = quantity });

                // A null result leaves the display as it was, but the input is still reset for the
                // next scan.
                if (result is not null)
                {
                    ApplyMove(result);
                }

                ScanBox.Text = string.Empty;
                QuantityBox.Value = 1;
            }
            catch (Exception ex)
            {
                await ShowErrorAsync("Scan failed", ex.Message);
                // On failure the code stays in the box, selected, so it can be corrected or typed
                // over.
                ScanBox.SelectAll();
            }
            finally
            {
                ScanBox.IsEnabled = true;
                ScanBox.Focus(FocusState.Programmatic);
            }
        }

        private async void ProductPicker_ProductChosen(object sender, ProductSearchResultDto product)
        {
            ProductFlyout.Hide();
            if (_move is null || _client is null)
            {
                return;
            }

            // Serialized products are refused here and must be entered by serial number through
            // the scan box.
            if (product.IsSerialized)
            {
                await ShowErrorAsync("Serialized product", $"{product.Sku} is serialized — scan or type the serial number in the scan box instead.");
                return;
            }

            // Uses the same quantity rule as scanning, with NaN or anything below 1 becoming 1.
            decimal quantity = (decimal)(double.IsNaN(QuantityBox.Value) ? 1 : Math.Max(QuantityBox.Value, 1));
            try
            {
                var result = await _client.GaltaroTenant.InventoryMove.AddItemAsync(
                    _move.Id, new AddInventoryMoveItemRequestDto { ProductId = product.Id, Quantity = quantity });

                if (result is not null)
                {
                    ApplyMove(result);
                }

                QuantityBox.Value = 1;
            }
            catch (Exception ex)
            {
                await ShowErrorAsync("Couldn't add item", ex.Message);
            }
        }

        private async void DeleteItem_Click(object sender, RoutedEventArgs e)
        {
            // The item comes from the DataContext of the clicked row's button.
            if ((sender as FrameworkElement)?.DataContext is not InventoryMoveItemDto item || _move is null || _client is null)
            {
                return;
            }

            try
            {
                var result = await _client.GaltaroTenant.InventoryMove.DeleteItemAsync(_move.Id, item.Id);
                if (result is not null)
                {
                    ApplyMove(result);
                }
            }
            catch (Exception ex)
            {
                await ShowErrorAsync("Couldn't remove item", ex.Message);
            }
        }

        // ---- delete / post -----------------------------------------------
        private async void DeleteMoveButton_Click(object sender, RoutedEventArgs e)
        {
            if (_move is null || _client is null)
            {
                return;
            }

            // Close is the default button, so pressing Enter cancels rather than deletes.
            var dlg = new ContentDialog
            {
                Title = "Delete this move?",
                Content = "The move and its items are removed permanently.",
                PrimaryButtonText = "Delete",
                CloseButtonText = "Cancel",
                DefaultButton = ContentDialogButton.Close,
                XamlRoot = XamlRoot,
            };

            // Any result other than the Delete button, including dismissing the dialog, leaves the
            // move alone.
            if (await dlg.ShowAsync() != ContentDialogResult.Primary)
            {
                return;
            }

            try
            {
                await _client.GaltaroTenant.InventoryMove.DeleteInventoryMoveAsync(_move.Id);
                // The move is forgotten so the handlers stop acting on it, and the host is told
                // through MoveChanged.
                _move = null;
                MoveChanged?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                await ShowErrorAsync("Couldn't delete move", ex.Message);
            }
        }

        // Posting (PostButton_Click) and ShowErrorAsync are in InventoryMoveEditorControl.LoadAndPost.cs.
    }
}
