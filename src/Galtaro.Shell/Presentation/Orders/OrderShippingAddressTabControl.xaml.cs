/*
 * A user control that shows an order's ship-to fields in seven text boxes and writes edits back to
 * the server. LoadOrder fills the boxes from an order, remembers that order as the baseline and
 * enables or locks the boxes. When a box loses focus, Field_LostFocus compares every box against
 * the baseline and sends only the differing fields as a patch. It then reloads the boxes from the
 * server's reply and raises OrderChanged. Saving is skipped until the client has been resolved on
 * first load.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Orders;
using Uno.Extensions;
using Microsoft.Extensions.DependencyInjection;
using Galtaro.Shell.Services;
using Uno.Extensions.Navigation.UI;

namespace Galtaro.Shell.Presentation.Orders;

public sealed partial class OrderShippingAddressTabControl : Microsoft.UI.Xaml.Controls.UserControl
{
    /// <summary>
    /// Stays null until OnLoaded runs, and Field_LostFocus does nothing while it is null.
    /// </summary>
    private IGaltaroClient? _client;
    /// <summary>
    /// Baseline for change detection, where a null field counts as an empty string.
    /// </summary>
    private OrderInformationDto? _currentOrder;
    /// <summary>
    /// True only while LoadOrder writes the boxes, so a save handler running meanwhile returns
    /// early.
    /// </summary>
    private bool _applyingFromServer = false;
    /// <summary>
    /// Keeps overlapping failed saves from stacking more than one error dialog.
    /// </summary>
    private bool _showingSaveError = false;

    /// <summary>
    /// Carries the order returned by the server after a successful patch.
    /// </summary>
    public event EventHandler<OrderInformationDto>? OrderChanged;

    public OrderShippingAddressTabControl()
    {
        InitializeComponent();
        Loaded += OnLoaded;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Unsubscribing makes the service lookup happen only on the first Loaded, even if the
        // control is reloaded.
        Loaded -= OnLoaded;
        // Prefers the provider reachable from this element and falls back to the global locator.
        _client = (this.GetServiceProvider() ?? ServiceLocator.ServiceProvider).GetRequiredService<IGaltaroClient>();
    }

    /// <summary>
    /// A null order clears and disables every box. Any order passed here becomes the baseline for
    /// the next comparison.
    /// </summary>
    public void LoadOrder(OrderInformationDto order)
    {
        _currentOrder = order;
        _applyingFromServer = true;
        try
        {
            NameBox.Text = order?.ShipToName ?? string.Empty;
            AddressBox.Text = order?.ShipToAddress ?? string.Empty;
            Address2Box.Text = order?.ShipToAddress2 ?? string.Empty;
            CityBox.Text = order?.ShipToCity ?? string.Empty;
            StateBox.Text = order?.ShipToState ?? string.Empty;
            PostalCodeBox.Text = order?.ShipToPostalCode ?? string.Empty;
            CountyBox.Text = order?.ShipToCounty ?? string.Empty;

            // Status id 2 locks the fields, and so does a null order.
            var isEditable = order != null && order.OrderStatusId != 2;
            NameBox.IsEnabled = isEditable;
            AddressBox.IsEnabled = isEditable;
            Address2Box.IsEnabled = isEditable;
            CityBox.IsEnabled = isEditable;
            StateBox.IsEnabled = isEditable;
            PostalCodeBox.IsEnabled = isEditable;
            CountyBox.IsEnabled = isEditable;
        }
        finally
        {
            // Resetting in finally keeps saves from being blocked forever if a setter throws.
            _applyingFromServer = false;
        }
    }

    private async void Field_LostFocus(object sender, RoutedEventArgs e)
    {
        if (_applyingFromServer || _client == null || _currentOrder == null)
            return;

        var patch = new OrderPatchRequestDto();
        bool hasChanges = false;

        // Example: a null stored name and an empty box compare equal, so nothing is sent for that
        // field.
        if (!string.Equals(NameBox.Text, _currentOrder.ShipToName ?? string.Empty))
        {
            patch.ShipToName = NameBox.Text;
            hasChanges = true;
        }

        if (!string.Equals(AddressBox.Text, _currentOrder.ShipToAddress ?? string.Empty))
        {
            patch.ShipToAddress = AddressBox.Text;
            hasChanges = true;
        }

        if (!string.Equals(Address2Box.Text, _currentOrder.ShipToAddress2 ?? string.Empty))
        {
            patch.ShipToAddress2 = Address2Box.Text;
            hasChanges = true;
        }

        if (!string.Equals(CityBox.Text, _currentOrder.ShipToCity ?? string.Empty))
        {
            patch.ShipToCity = CityBox.Text;
            hasChanges = true;
        }

        if (!string.Equals(StateBox.Text, _currentOrder.ShipToState ?? string.Empty))
        {
            patch.ShipToState = StateBox.Text;
            hasChanges = true;
        }

        if (!string.Equals(PostalCodeBox.Text, _currentOrder.ShipToPostalCode ?? string.Empty))
        {
            patch.ShipToPostalCode = PostalCodeBox.Text;
            hasChanges = true;
        }

        if (!string.Equals(CountyBox.Text, _currentOrder.ShipToCounty ?? string.Empty))
        {
            patch.ShipToCounty = CountyBox.Text;
            hasChanges = true;
        }

        // No request is made when every box matches the baseline.
        if (!hasChanges)
            return;

        try
        {
            var boxes = new[] { NameBox, AddressBox, Address2Box, CityBox, StateBox, PostalCodeBox, CountyBox };
            // Snapshot of the text as it stood when the request was sent.
            var sent = Array.ConvertAll(boxes, b => b.Text);
            var updated = await _client.GaltaroTenant.Order.PatchOrderAsync(_currentOrder.Id, patch);
            if (updated != null)
            {
                var typed = Array.ConvertAll(boxes, b => b.Text);
                var carets = Array.ConvertAll(boxes, b => b.SelectionStart);
                // Overwrites every box with the server's values and makes the reply the new
                // baseline.
                LoadOrder(updated);
                // Boxes edited while the request was in flight keep the user's text.
                for (var i = 0; i < boxes.Length; i++)
                {
                    // Example: city "Spr" was sent, the user then typed "Springfield". The box
                    // keeps "Springfield" and its caret, and because the baseline holds the
                    // server's value the next focus loss patches it again.
                    if (!string.Equals(typed[i], sent[i]))
                    {
                        boxes[i].Text = typed[i];
                        boxes[i].SelectionStart = carets[i];
                    }
                }
                // Not raised when the server returns null. The baseline then stays unchanged, so
                // the same fields are sent on the next focus loss.
                OrderChanged?.Invoke(this, updated);
            }
        }
        catch (Exception ex)
        {
            // The edited text stays in the boxes, so leaving a field again retries the save.
            if (XamlRoot != null && !_showingSaveError)
            {
                // Set before the await, so failures that arrive while the dialog is open show
                // nothing.
                _showingSaveError = true;
                try
                {
                    await new ContentDialog
                    {
                        XamlRoot = XamlRoot,
                        Title = "Shipping address not saved",
                        Content = ex.Message,
                        CloseButtonText = "OK"
                    }.ShowAsync();
                }
                finally
                {
                    // Cleared in finally so a failing ShowAsync cannot suppress later dialogs.
                    _showingSaveError = false;
                }
            }
        }
    }
}
