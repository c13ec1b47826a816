/*
 * Shows the commissions of one order as a read-only list of text rows, with a placeholder message
 * when there are none. LoadOrderAsync fetches them through an API client that is resolved on first
 * use and then cached. It joins each commission's non-blank parts into one row and toggles the
 * placeholder.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Orders;
using Uno.Extensions.Navigation.UI;

namespace Galtaro.Shell.Presentation.Orders;

/// <summary>
/// The Commissions tab of the order editor: the commissions the server has worked out for the
/// order's lines (employee, product, role, rate, amount). Read-only.
/// </summary>
public sealed partial class OrderCommissionsTabControl : UserControl
{
    private readonly ListView _list = new() { SelectionMode = ListViewSelectionMode.None };
    private readonly TextBlock _empty = new() { Text = "No commissions on this order.", Opacity = 0.7, Margin = new Thickness(8) };
    private IGaltaroClient? _client;

    public OrderCommissionsTabControl()
    {
        // Both children share the grid's single cell, so the placeholder sits over the list and
        // only its visibility decides what is seen.
        var panel = new Grid();
        panel.Children.Add(_list);
        panel.Children.Add(_empty);
        Content = panel;
    }

    /// <summary>
    /// Prefers the control's own service provider and falls back to the global locator; the client
    /// is stored after the first lookup.
    /// </summary>
    private IGaltaroClient Client => _client ??=
        (this.GetServiceProvider() ?? ServiceLocator.ServiceProvider).GetRequiredService<IGaltaroClient>();

    public async Task LoadOrderAsync(OrderInformationDto? order)
    {
        // A null order or an id of zero or below makes no request, and a null response also
        // becomes an empty list.
        IReadOnlyList<OrderCommissionDto> commissions = order is { Id: > 0 }
            ? await Client.GaltaroTenant.Order.GetOrderCommissionsAsync(order.Id) ?? []
            : [];

        // Blank parts are dropped, so a commission with no SKU reads "employee · role · rate ·
        // amount" with no empty slot.
        _list.ItemsSource = commissions
            .Select(c => string.Join(" · ", new[] { c.EmployeeName, c.ProductSku, c.OrderRoleName, FormatRate(c), $"{c.Amount:C}" }
                .Where(part => !string.IsNullOrWhiteSpace(part))))
            .ToList();
        _empty.Visibility = commissions.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
    }

    // A Percentage rate is a decimal fraction (0.03 = 3 %), a Flat rate dollars per unit.
    private static string FormatRate(OrderCommissionDto c)
        => c.Rate is not { } rate ? c.CommissionName ?? c.CommissionTypeName ?? string.Empty
            : c.RateKind switch
            {
                "Percentage" => $"{rate * 100:0.##} %",
                "Flat" => $"{rate:C} per unit",
                _ => $"{rate:0.##} {c.RateKind}".Trim(),
            };
}
