using System.Collections.Generic;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Orders;

namespace Galtaro.Shell.Presentation.Recurring;

/// <summary>
/// Lets the user pick one of the client's open invoices to base a
/// recurring invoice on.
/// The caller supplies the already-loaded list of open invoice orders.
/// </summary>
public sealed partial class RecurringInvoicePickerDialog : ContentDialog
{
    public RecurringInvoicePickerDialog(IReadOnlyList<OrderListItemDto> openOrders)
    {
        InitializeComponent();
        // The list is assigned once; the empty note is computed from this count only, so later
        // changes to the list will not update it.
        OrdersList.ItemsSource = openOrders;
        EmptyText.Visibility = openOrders.Count == 0
            ? Microsoft.UI.Xaml.Visibility.Visible
            : Microsoft.UI.Xaml.Visibility.Collapsed;
    }

    public OrderListItemDto? Selected => OrdersList.SelectedItem as OrderListItemDto;

    private void OrdersList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // The primary button starts disabled in XAML; clearing the selection disables it again.
        IsPrimaryButtonEnabled = OrdersList.SelectedItem is not null;
    }
}
