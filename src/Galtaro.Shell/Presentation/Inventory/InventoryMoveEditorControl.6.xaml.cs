/*
 * Editor control for a single inventory move. LoadMoveAsync must run first: it sets _client and
 * _move, and every action handler returns early while either is null. Once a move is loaded, items
 * can be added by scanning a UPC with a quantity, by scanning a serial (resolved to a product
 * through a serial lookup and then a product search), or by handing in a picked item; new rows
 * always go to the top of _items. The user can also set the move's target order role, delete the
 * move or post it, and MoveChanged or PostMoveRequested is raised only after the backend call
 * succeeds. The Create* methods build parts of the layout in code, taking styles and templates
 * first from this control's resources and then from the application's.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Windows.System;
using Galtaro.Api.Client.Inventory;
using Galtaro.Data.Dto.Inventory;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Products;
using Galtaro.Shell.Api;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Presentation.Base;
using Galtaro.Shell.Presentation.Products;

namespace Galtaro.Shell.Presentation.Inventory;

public sealed partial class InventoryMoveEditorControl : UserControl
{
  public InventoryMoveEditorControl()
  {
    InitializeComponent();
  }

  /// <summary>Raised after the move is deleted so the parent list can refresh.</summary>
  public event EventHandler? MoveChanged;

  /// <summary>Raised when the user posts the current move.</summary>
  public event EventHandler? PostMoveRequested;

  /// <summary>
  ///     Loads move <paramref name="inventoryMoveId" /> from the backend
  ///     and wires it up for editing.
  /// </summary>
  public async Task LoadMoveAsync(int inventoryMoveId)
  {
    // The client is captured on every load, so until a load has run, _client stays null and the
    // handlers do nothing.
    _client = CalviNexClientProvider.Client;
    // Reset before the fetch and set only after the items are applied, so it is true only when the
    // whole load succeeded.
    _loadedFromBackend = false;
    EditorSpinner.Visibility = Visibility.Visible;
    ShowItemsState(ItemsState.Loading);

    try
    {
      _move = await _client.GaltaroTenant.InventoryMove.GetInventoryMoveInformationAsync(inventoryMoveId);
      SetItems(_move.Items);
      _loadedFromBackend = true;
      // Not awaited, so the items appear without waiting for the roles; LoadTargetOrderRolesAsync
      // catches its own failures.
      _ = LoadTargetOrderRolesAsync(_move.ToOrderRoleId);

      PostButton.DataContext = _move;
      // Once the move has a Posted value, the pick list can no longer be opened.
      PickListExpander.IsEnabled = !_move.Posted.HasValue;
    }
    catch (Exception e)
    {
      // Clearing _move makes every handler guarded on it a no-op until a later load succeeds;
      // _client stays set.
      _move = null;
      SetItems([]);
      ShowItemsState(ItemsState.Empty, $"Move {inventoryMoveId}: {e.Message}");
      ToastHelper.ShowError("Couldn't load move", e.Message);
    }
    finally
    {
      EditorSpinner.Visibility = Visibility.Collapsed;
    }
  }

  private async void OnDeleteMoveClick(object sender, RoutedEventArgs e)
  {
    if (_move == null || _client == null) return;

    var dialog = new ContentDialog
    {
      Title = "Delete move?",
      Content = $"Move #{_move.Id} and its {_items.Count} item(s) will be deleted.",
      PrimaryButtonText = "Delete",
      CloseButtonText = "Cancel",
      DefaultButton = ContentDialogButton.Close,
      XamlRoot = XamlRoot
    };
    ContentDialogStyleHelper.ApplyDefaultStyle(dialog);

    // Anything other than the primary Delete button, Cancel included, leaves the move untouched.
    if (await dialog.ShowAsync() != ContentDialogResult.Primary)
    {
      return;
    }

    try
    {
      await _client.GaltaroTenant.InventoryMove.DeleteInventoryMoveAsync(_move.Id);
      // The control keeps its own _move and _items as they were; only listeners of MoveChanged
      // learn of the deletion.
      MoveChanged?.Invoke(this, EventArgs.Empty);
    }
    catch (Exception ex)
    {
      await ShowErrorAsync("Couldn't delete move", ex.Message);
    }
  }

  private void OnScanKeyDown(object sender, KeyRoutedEventArgs e)
  {
    // Only Enter submits; every other key falls through to normal text editing.
    if (e.Key != VirtualKey.Enter) return;
    e.Handled = true;

    var code = ScanBox.Text.Trim();
    // Empty or whitespace-only input adds nothing, but the box is still cleared and refocused.
    if (code.Length > 0)
    {
      // Not awaited, so the box is ready for the next scan at once; AddScannedItemAsync reports
      // its own errors.
      _ = AddScannedItemAsync(code);
    }

    ScanBox.Text = string.Empty;
    ScanBox.Focus(FocusState.Programmatic);
  }

  private async Task AddScannedItemAsync(string upc)
  {
    if (_client == null || _move == null)
    {
      return;
    }

    InventoryMoveItemInformationDto item;
    try
    {
      // An empty NumberBox has Value NaN, which falls back to quantity 1; otherwise Math.Round
      // uses banker's rounding, so 2.6 sends 3 and 2.5 sends 2.
      item = await _client.GaltaroTenant.InventoryMove.ReceiveToInventoryMoveAsync(_move.Id,
        new InventoryScanDto
        {
          Upc = upc, Quantity = !double.IsNaN(QuantityBox.Value) ? (int)Math.Round(QuantityBox.Value) : 1
        });
    }
    catch (Exception e)
    {
      await ShowErrorAsync("Couldn't add item", e.Message);
      return;
    }

    // Each row is its own serial, so always add new rows rather than
    // merging into an existing row with the same product.
    _items.Insert(0, item);
    // Switches the list out of its empty or loading state now that it has at least one row.
    ShowItemsState(ItemsState.Data);
  }

  /// <summary>
  /// Inserts an item the caller already obtained; no backend call is made here, and the only check
  /// is that a move is loaded.
  /// </summary>
  public void AddPickedItemAsync(InventoryMoveItemInformationDto item)
  {
    if (_client == null || _move == null)
    {
      return;
    }

    _items.Insert(0, item);
    ShowItemsState(ItemsState.Data);
  }

  private async void OnPickListButtonClick(object sender, RoutedEventArgs e)
  {
    if (_client == null || _move == null) return;

    PickListSpinner.Visibility = Visibility.Visible;
    PickListEmptyText.Visibility = Visibility.Collapsed;

    try
    {
      var result = await _client.GaltaroTenant.InventoryMove
        .GetInventoryMovePickListAsync(_move.Id);
      // A null Data becomes an empty list, so the ListView is never given null on success.
      PickListList.ItemsSource = result.Data ?? new List<InventoryMovePickListItem>();

      // True only for a non-null list with at least one entry; the same flag drives both the list
      // and its empty text.
      var hasItems = result.Data is { Count: > 0 };
      PickListEmptyText.Visibility = hasItems ? Visibility.Collapsed : Visibility.Visible;
      PickListList.Visibility = hasItems ? Visibility.Visible : Visibility.Collapsed;
    }
    catch (Exception ex)
    {
      // On failure the empty-text block is reused to show the error message.
      PickListList.ItemsSource = null;
      PickListEmptyText.Visibility = Visibility.Visible;
      PickListEmptyText.Text = $"Couldn't load items: {ex.Message}";
    }
    finally
    {
      PickListSpinner.Visibility = Visibility.Collapsed;
    }
  }

  private async void OnPostMoveClick(object sender, RoutedEventArgs e)
  {
    if (_move == null || _client == null) return;

    // The item count is checked locally, so an empty move never reaches the backend.
    if (_items.Count == 0)
    {
      await ShowErrorAsync("Can't post move", "Move has no items to post.");
      return;
    }

    // Disabled for the duration of the call to block a second post, and re-enabled in finally
    // whether or not it succeeded.
    PostButton.IsEnabled = false;
    try
    {
      await _client.GaltaroTenant.InventoryMove.CompleteInventoryMoveAsync(_move.Id);
      PostMoveRequested?.Invoke(this, EventArgs.Empty);
    }
    catch (Exception ex)
    {
      await ShowErrorAsync("Couldn't post move", ex.Message);
    }
    finally
    {
      PostButton.IsEnabled = true;
    }
  }

  /// <summary>
  ///     Loads the system-wide <see cref="OrderRoleDto" /> list into
  ///     <see cref="TargetOrderRolePicker" /> and selects the role that
  ///     matches the move's existing <see cref="InventoryMoveFlatDto.ToOrderRoleId" />
  ///     (if any). The list is stored in <see cref="_targetOrderRoles" />
  ///     so it can be re-applied across editor loads without a second
  ///     round-trip per move.
  /// </summary>
  private async Task LoadTargetOrderRolesAsync(int? currentRoleId)
  {
    if (_client == null)
    {
      return;
    }

    // Disabled while roles are fetched so no selection can be made from a half-loaded list.
    TargetOrderRolePicker.IsEnabled = false;
    try
    {
      // The role list is fetched once per control instance and kept across LoadMoveAsync calls; a
      // failure resets it to null so the next load retries.
      if (_targetOrderRoles is null)
      {
        // Cache the full system-wide list once; subsequent opens just
        // reselect.
        var roles = await _client.GaltaroTenant.Order.GetOrderRolesAsync(false);
        _targetOrderRoles = new ObservableCollection<OrderRoleDto>(roles);
        TargetOrderRolePicker.ItemsSource = _targetOrderRoles;
      }

      // An explicit role id is matched by Id; with no id the first role flagged IsDefaultForMoves
      // is chosen. With no match, for example id 7 absent from the list, SelectedItem becomes null
      // and nothing is selected.
      var match = currentRoleId.HasValue
        ? _targetOrderRoles.FirstOrDefault(r => r.Id == currentRoleId.Value)
        : _targetOrderRoles.FirstOrDefault(r => r.IsDefaultForMoves);
      TargetOrderRolePicker.SelectedItem = match;
    }
    catch (Exception ex)
    {
      // Non-fatal: the move header is still usable without a target role
      // (the user just can't pick one).
      TargetOrderRolePicker.ItemsSource = null;
      _targetOrderRoles = null;
      // Written to the console only; the user sees no toast for this failure.
      Console.WriteLine($"[InventoryMoveEditorControl] Couldn't load target order roles: {ex.Message}");
    }
    finally
    {
      // The picker stays enabled only while no move is loaded or the loaded move is unposted.
      TargetOrderRolePicker.IsEnabled = _move == null || _move.Posted == null;
    }
  }

  /// <summary>
  /// Sends the chosen role to the backend, where null clears it, and updates _move.ToOrderRoleId
  /// only after the call succeeds.
  /// </summary>
  private async Task SendTargetOrderRoleChangeToBackendAsync(OrderRoleDto? role)
  {
    if (_client == null || _move == null)
    {
      return;
    }

    var newRoleId = role?.Id;

    // Captured before the call from the still-unchanged _move, so a failure can put the picker
    // back on the old role.
    var previousRole = _targetOrderRoles == null || _move.ToOrderRoleId == null
      ? null
      : _targetOrderRoles.FirstOrDefault(r => r.Id == _move.ToOrderRoleId.Value);

    TargetOrderRolePicker.IsEnabled = false;
    try
    {
      await _client.GaltaroTenant.InventoryMove.SetInventoryMoveReceivingRoleAsync(_move.Id,
        new SetInventoryMoveReceivingRoleDto
        {
          ToOrderRoleId = newRoleId
        });
      _move.ToOrderRoleId = newRoleId;
    }
    catch (Exception ex)
    {
      TargetOrderRolePicker.SelectedItem = previousRole;
      await ShowErrorAsync($"Couldn't set Target Role to {role?.Name ?? "(none)"}", ex.Message);
    }
    finally
    {
      TargetOrderRolePicker.IsEnabled = true;
    }
  }

  private void OnSerialScanKeyDown(object? sender, KeyRoutedEventArgs e)
  {
    if (e.Key != VirtualKey.Enter)
    {
      return;
    }

    e.Handled = true;

    // The text is passed untrimmed; AddSerialScannedItemAsync rejects whitespace-only input and
    // trims the rest.
    if (_serialScanTextBox!.Text.Length > 0)
    {
      _ = AddSerialScannedItemAsync(_serialScanTextBox.Text);
    }

    _serialScanTextBox.Text = string.Empty;
    _serialScanTextBox.Focus(FocusState.Programmatic);
  }

  private async Task AddSerialScannedItemAsync(string? request)
  {
    if (_client == null || _move == null || string.IsNullOrWhiteSpace(request))
    {
      return;
    }

    var serialNumber = request.Trim();

    try
    {
      SerialScanProgress!.Visibility = Visibility.Visible;
      var info = await _client.GaltaroTenant.SerialInventory.GetInfoAsync(serialNumber);

      // A serial that isn't found, or is found without details, produces a toast and adds no row.
      if (!info.Found || info.Details == null)
      {
        ToastHelper.ShowError(info.Message ?? "No matching serial",
          $"'{serialNumber}' isn't a recognized serial number, ICCID, IMEI, or MEID.");
        return;
      }

      // Look up the product as required by the scan endpoint. A missing
      // product is a hard validation error — surface it to the user instead
      // of silently skipping the row.
      var products = await _client.GaltaroTenant.Product.FindProductsAsync(
        searchCriteria: [],
        patterns: [$"UPC:{info.Details.Sku}"],
        page: 0);
      var product = products?.Data?.FirstOrDefault();

      // Covers a null response, empty data and a product without an Id alike.
      if (product?.Id == null)
      {
        ToastHelper.ShowError("Product not found",
          $"No product is registered with SKU '{info.Details.Sku}' for serial '{serialNumber}'.");
        return;
      }

      // A serial row always has quantity 1 and takes its serial from the lookup's Identifier, not
      // from the typed text.
      var item = await _client.GaltaroTenant.InventoryMove.ReceiveToInventoryMoveAsync(_move.Id,
        new InventoryScanDto
        {
          ProductId = product.Id,
          SerialNumber = info.Details.Identifier,
          Upc = product.Upc,
          Quantity = 1
        });

      _items.Insert(0, item);
      ShowItemsState(ItemsState.Data);
    }
    catch (Exception ex)
    {
      ToastHelper.ShowError("Serial scan failed", ex.Message);
    }
    finally
    {
      // Runs on the early returns too, so the progress indicator never stays visible.
      SerialScanProgress!.Visibility = Visibility.Collapsed;
    }
  }

  private async Task ShowErrorAsync(string title, string message)
  {
    var dialog = new ContentDialog
    {
      Title = title,
      Content = message,
      CloseButtonText = "OK",
      DefaultButton = ContentDialogButton.Close,
      XamlRoot = GaltaroShell.Instance._shell.XamlRoot
    };

    ContentDialogStyleHelper.ApplyDefaultStyle(dialog);

    _ = await dialog.ShowAsync();
  }

  /// <summary>
  /// A key defined in this control's own Resources takes precedence over the application-wide entry
  /// of the same name.
  /// </summary>
  private object FindLayoutResource(string key) =>
    Resources.TryGetValue(key, out var value) ? value : Application.Current.Resources[key];

  private Grid CreatePickListCommandRow()
  {
    var row = new Grid();

    var loadButton = new Button
    {
      Style = (Style)FindLayoutResource("AccentButtonStyle")
    };
    Grid.SetColumn(loadButton, 3);
    loadButton.Click += OnPickListButtonClick;

    row.Children.Add(loadButton);
    return row;
  }

  private Grid CreatePickListHeader()
  {
    var header = new Grid();

    // Builds one caption per column, for five columns in all.
    for (var column = 0; column < 5; column++)
    {
      var caption = new TextBlock
      {
        FontSize = (double)FindLayoutResource("GaltaroFontSizeCaption"),
        Foreground = (Brush)FindLayoutResource("TextFillColorSecondaryBrush")
      };
      Grid.SetColumn(caption, column);
      header.Children.Add(caption);
    }

    // Bound to PickListList.Visibility, so the header shows and hides with the list that
    // OnPickListButtonClick toggles.
    header.SetBinding(VisibilityProperty, new Binding
    {
      ElementName = "PickListList",
      Path = new PropertyPath("Visibility")
    });

    return header;
  }

  private Expander CreatePickListExpander()
  {
    // Assigns the named field that OnPickListButtonClick fills and shows or hides.
    PickListList = new ListView
    {
      ItemTemplate = (DataTemplate)FindLayoutResource("PickListRowTemplate")
    };
    ScrollViewer.SetVerticalScrollBarVisibility(PickListList, ScrollBarVisibility.Auto);

    PickListEmptyText = new TextBlock
    {
      Foreground = (Brush)FindLayoutResource("TextFillColorSecondaryBrush")
    };

    var content = new StackPanel();
    content.Children.Add(CreatePickListCommandRow());
    content.Children.Add(CreatePickListHeader());
    content.Children.Add(PickListList);
    content.Children.Add(PickListEmptyText);

    PickListExpander = new Expander
    {
      Content = content
    };
    // Places the expander in row 2 of the parent grid, above the scan row in row 3.
    Grid.SetRow(PickListExpander, 2);

    return PickListExpander;
  }

  private Grid CreateScanRow()
  {
    ScanBox = new TextBox();
    Grid.SetColumn(ScanBox, 0);
    ScanBox.KeyDown += OnScanKeyDown;

    QuantityBox = new NumberBox();
    Grid.SetColumn(QuantityBox, 1);
    ToolTipService.SetToolTip(QuantityBox, "Quantity (non-serialized items)");

    ProductPicker = new ProductPickerControl();
    // A product chosen in the flyout picker is handled by OnProductChosen.
    ProductPicker.ProductChosen += OnProductChosen;

    ProductFlyout = new Flyout
    {
      Content = ProductPicker
    };

    var productButton = new Button
    {
      Flyout = ProductFlyout
    };

    ScanRow = new Grid();
    Grid.SetRow(ScanRow, 3);
    ScanRow.Children.Add(ScanBox);
    ScanRow.Children.Add(QuantityBox);
    ScanRow.Children.Add(productButton);

    return ScanRow;
  }

  private ListView CreateMoveItemsList()
  {
    ItemsList = new ListView
    {
      ItemTemplate = (DataTemplate)FindLayoutResource("MoveItemTemplate")
    };
    ScrollViewer.SetVerticalScrollBarVisibility(ItemsList, ScrollBarVisibility.Auto);

    return ItemsList;
  }

  private TextBlock CreateEmptyText()
  {
    EmptyText = new TextBlock
    {
      Foreground = (Brush)FindLayoutResource("TextFillColorSecondaryBrush")
    };

    return EmptyText;
  }

  private ProgressRing CreateEditorSpinner()
  {
    EditorSpinner = new ProgressRing();
    return EditorSpinner;
  }

  private Grid CreateFooter()
  {
    // Delete sits in column 0 and Post in column 2 of the footer grid.
    DeleteMoveButton = new Button();
    Grid.SetColumn(DeleteMoveButton, 0);
    DeleteMoveButton.Click += OnDeleteMoveClick;

    PostButton = new Button
    {
      Style = (Style)FindLayoutResource("AccentButtonStyle")
    };
    Grid.SetColumn(PostButton, 2);
    PostButton.Click += OnPostMoveClick;

    var footer = new Grid();
    footer.Children.Add(DeleteMoveButton);
    footer.Children.Add(PostButton);

    return footer;
  }

  /// <summary>
  /// An OrderRoleDto with a null Id, the name "(none)" and every default flag off.
  /// </summary>
  private sealed class SentinelOrderRole : OrderRoleDto
  {
    internal SentinelOrderRole()
    {
      Id = null;
      Name = "(none)";
      IsEnabled = true;
      Hidden = false;
      IsCompletedDefaultForOrders = default;
      IsReceivedDefaultForOrders = default;
      IsDefaultForOrders = default;
      IsDefaultForReturns = default;
      IsDefaultForMoves = default;
    }
  }
}
