using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Products;
using Uno.Extensions.Navigation.UI;

namespace Galtaro.Shell.Presentation.Orders;

/// <summary>
/// The Items tab of the order editor: one OrderLineItemControl per top-level line (package lines
/// carry their components), and the calls that add, edit and remove lines. Every change goes to
/// the server, whose updated order comes back through OrderChanged; messages for the editor's
/// banner come through ErrorOccurred / InfoOccurred / ConfirmationOccurred.
/// </summary>
public sealed partial class OrderItemsGridControl : UserControl
{
    private readonly StackPanel _lines = new() { Spacing = 2 };
    private readonly TextBlock _empty = new()
    {
        Text = "No items yet. Add a product to this order.",
        Opacity = 0.7,
        Margin = new Thickness(8),
    };
    private IGaltaroClient? _client;
    private OrderInformationDto? _order;

    public OrderItemsGridControl()
    {
        var panel = new StackPanel();
        panel.Children.Add(_empty);
        panel.Children.Add(_lines);
        Content = new ScrollViewer { Content = panel, VerticalScrollBarVisibility = ScrollBarVisibility.Auto };
    }

    public event EventHandler<OrderInformationDto>? OrderChanged;
    public event EventHandler<string>? ErrorOccurred;
    public event EventHandler<string>? InfoOccurred;
    public event EventHandler<string>? ConfirmationOccurred;

    /// <summary>Raised with the product's name after a line is added.</summary>
    public event EventHandler<string>? ItemAdded;

    private IGaltaroClient Client => _client ??=
        (this.GetServiceProvider() ?? ServiceLocator.ServiceProvider).GetRequiredService<IGaltaroClient>();

    /// <summary>Shows the lines of <paramref name="order"/>; a posted order's lines are read-only.</summary>
    public void LoadOrder(OrderInformationDto? order)
    {
        _order = order;
        _lines.Children.Clear();

        var rows = BuildRows(order);
        foreach (var row in rows)
        {
            var line = new OrderLineItemControl { DataContext = row };
            line.EditRequested += OnEditRequested;
            line.DeleteRequested += OnDeleteRequested;
            line.SerialRequested += OnEditRequested;
            line.Configured += (_, updated) => OrderChanged?.Invoke(this, updated);
            line.ConfirmationRequested += (_, message) => ConfirmationOccurred?.Invoke(this, message);
            _lines.Children.Add(line);
        }
        _empty.Visibility = rows.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>
    /// The order's live (not deleted) lines as rows: top-level lines (ParentId 0, or a parent
    /// that is not on the order) with their components as children, in order.
    /// </summary>
    public static IReadOnlyList<OrderItemRow> BuildRows(OrderInformationDto? order)
    {
        if (order is null)
        {
            return [];
        }

        var editable = order.PostedDate is null;
        var items = order.OrderItems.Where(i => !i.IsDeleted).ToList();
        var rows = items.ToDictionary(i => i.Id, i => new OrderItemRow(i, editable));
        var top = new List<OrderItemRow>();
        foreach (var item in items)
        {
            if (item.ParentId != 0 && item.ParentId != item.Id && rows.TryGetValue(item.ParentId, out var parent))
            {
                parent.Children.Add(rows[item.Id]);
            }
            else
            {
                top.Add(rows[item.Id]);
            }
        }
        return top;
    }

    /// <summary>Adds <paramref name="product"/> as a new line; the direction defaults to outgoing.</summary>
    public async Task AddProductAsync(ProductSearchResultDto product, OrderAddDirection? direction = null)
    {
        if (_order is null || _order.Id <= 0)
        {
            ErrorOccurred?.Invoke(this, "Open or create an order before adding items.");
            return;
        }

        var incoming = direction == OrderAddDirection.Incoming;
        try
        {
            var updated = await Client.GaltaroTenant.Order.AddOrderItemAsync(_order.Id, new AddOrderItemRequestDto
            {
                OrderId = _order.Id,
                ProductId = product.Id,
                IsIncoming = incoming,
                IsOutgoing = !incoming,
            });
            if (updated is null)
            {
                ErrorOccurred?.Invoke(this, $"{product.Name} could not be added.");
                return;
            }
            OrderChanged?.Invoke(this, updated);
            ItemAdded?.Invoke(this, product.Name);
            InfoOccurred?.Invoke(this, $"{product.Name} added.");
        }
        catch (Exception ex)
        {
            ErrorOccurred?.Invoke(this, ex.Message);
        }
    }

    private async void OnEditRequested(object? sender, OrderItemRow row)
    {
        if (_order is null || !row.IsEditable)
        {
            return;
        }

        var dialog = new OrderItemEditDialog(row, focusSerial: row.NeedsSerial) { XamlRoot = XamlRoot };
        if (await dialog.ShowAsync() != ContentDialogResult.Primary)
        {
            return;
        }

        try
        {
            var patch = dialog.ApplyAndBuildPatch();
            var updated = await Client.GaltaroTenant.Order.PatchOrderItemAsync(_order.Id, row.Item.Id, patch);
            if (updated is not null)
            {
                OrderChanged?.Invoke(this, updated);
            }
        }
        catch (Exception ex)
        {
            ErrorOccurred?.Invoke(this, ex.Message);
        }
    }

    private async void OnDeleteRequested(object? sender, OrderItemRow row)
    {
        if (_order is null || !row.IsEditable)
        {
            return;
        }

        try
        {
            var updated = await Client.GaltaroTenant.Order.DeleteOrderItemAsync(_order.Id, row.Item.Id);
            if (updated is not null)
            {
                OrderChanged?.Invoke(this, updated);
            }
        }
        catch (Exception ex)
        {
            ErrorOccurred?.Invoke(this, ex.Message);
        }
    }
}
