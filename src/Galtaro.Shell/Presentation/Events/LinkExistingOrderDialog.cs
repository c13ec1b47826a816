using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.UI;
using Galtaro.Data.Dto.Orders;
using Galtaro.Shell.Helpers;

namespace Galtaro.Shell.Presentation.Events;

/// <summary>
/// Modal list dialog for adding an EXISTING order onto an appointment.
/// The operator picks one of the appointment's participants and then any of that
/// participant's orders that isn't on this appointment yet, instead of creating
/// a new one. The picked order is returned through <see cref="Selected"/>.
/// </summary>
public sealed partial class LinkExistingOrderDialog : ContentDialog
{
    private readonly Func<int, Task<List<OrderListItemDto>>> _loadOrders;
    private readonly IReadOnlySet<int> _alreadyLinked;
    private int _loadVersion;

    /// <param name="participants">The appointment's participants a user can pick from.</param>
    /// <param name="alreadyLinkedOrderIds">Ids of the orders already on this appointment; hidden from the list.</param>
    /// <param name="loadOrders">Returns the orders for an entity id (we drop already-linked ids).</param>
    public LinkExistingOrderDialog(
        IReadOnlyList<LinkOrderParticipant> participants,
        IReadOnlySet<int> alreadyLinkedOrderIds,
        Func<int, Task<List<OrderListItemDto>>> loadOrders)
    {
        InitializeComponent();
        ContentDialogStyleHelper.ApplyCurrentTheme(this);

        _loadOrders = loadOrders;
        _alreadyLinked = alreadyLinkedOrderIds;

        ParticipantCombo.ItemsSource = participants;
        // With one participant there is nothing to choose, so the picker is hidden. It is still
        // selected so that the first load runs.
        ParticipantCombo.Visibility = participants.Count > 1 ? Visibility.Visible : Visibility.Collapsed;
        if (participants.Count > 0)
        {
            ParticipantCombo.SelectedIndex = 0; // → triggers SelectionChanged → first load kicks off
        }
    }

    /// <summary>The order the operator picked, or <c>null</c> if nothing is selected.</summary>
    public OrderListItemDto? Selected => (OrdersList.SelectedItem as LinkableOrderRow)?.Order;

    private void ParticipantCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (ParticipantCombo.SelectedItem is LinkOrderParticipant participant)
        {
            SafeUi.FireAndForget(async () => await LoadAsync(participant));
        }
    }

    private async Task LoadAsync(LinkOrderParticipant participant)
    {
        // Each load takes a new version number, and any later load makes this one stale. The
        // checks after the await and in catch and finally stop a slow response for an earlier
        // participant from overwriting the list, status or spinner of the current one.
        var version = ++_loadVersion;

        // The old rows are cleared and the primary button is disabled before awaiting. This way an
        // order from the previous participant can't be confirmed while the new list loads.
        OrdersList.ItemsSource = null;
        IsPrimaryButtonEnabled = false;
        StatusText.Visibility = Visibility.Collapsed;
        BusyRing.IsActive = true;
        try
        {
            var all = await _loadOrders(participant.EntityId);
            if (version != _loadVersion)
            {
                return;
            }

            var rows = all.Where(o => !_alreadyLinked.Contains(o.Id))
                          .Select(o => new LinkableOrderRow(o))
                          .ToList();
            OrdersList.ItemsSource = rows;

            if (rows.Count == 0)
            {
                // The two empty cases are told apart. If the participant has no orders at all, it
                // says so. If every order was filtered out as already linked, it says that
                // instead.
                StatusText.Text = all.Count == 0
                    ? $"{participant.Label} has no orders."
                    : $"All of {participant.Label}'s orders are already on this appointment.";
                StatusText.Visibility = Visibility.Visible;
            }
        }
        catch (Exception)
        {
            if (version != _loadVersion)
            {
                return;
            }

            StatusText.Text = "Couldn't load orders. Please try again.";
            StatusText.Visibility = Visibility.Visible;
        }
        finally
        {
            // Only the latest load turns the spinner off. A stale load finishing late must not
            // hide the spinner while a newer load is still running.
            if (version == _loadVersion)
            {
                BusyRing.IsActive = false;
            }
        }
    }

    private void OrdersList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Add stays enabled only while an order row is selected. This keeps the Selected property
        // non-null when the primary button is pressed.
        IsPrimaryButtonEnabled = OrdersList.SelectedItem is not null;
    }
}
