/*
 * Creates a sale order for one of an event's participants, choosing the participant from the event
 * data on the view model. Only participants whose role allows orders and whose entity has a
 * positive Id qualify. With exactly one match the order is created straight away, and with none
 * the user sees a message. With several, a menu flyout on the add-order button lets the user pick
 * one.
 */
using System.Runtime.CompilerServices;
using CommunityToolkit.WinUI.Controls;
using Microsoft.UI.Input;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using SkiaSharp;
using Uno.Extensions.Navigation;
using Uno.Extensions.Reactive;
using Uno.Toolkit.UI;
using WinUI.TableView;
using Galtaro.Data.Dto.Events;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Extensions;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Presentation.CustomFields;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Events;

public sealed partial class EventEditorControl : UserControl, IClosableControl
{
    private async ValueTask CreateSaleOrderAsync()
    {
        // Returns without doing anything while the editor is locked or when the data context is
        // not an EventEditorViewModel.
        if (_isLocked || DataContext is not EventEditorViewModel viewModel)
            return;

        EventInformationDto? info = await viewModel.Model.Event;
        // A null event or a null participant list gives an empty list rather than throwing.
        List<EventEntityDto> clients = info?.EventEntities?
            .Where(p => p.EventRole?.AllowOrders == true && p.Entity is { Id: > 0 })
            .ToList() ?? [];

        if (clients.Count == 0)
        {
            await ShowInfoAsync("No eligible participant", "Add a participant whose role allows orders before creating an order.");
            return;
        }

        if (clients.Count == 1)
        {
            await CreateOrderAsync(clients[0].Entity!.Id);
            return;
        }

        MenuFlyout flyout = new();
        foreach (EventEntityDto client in clients)
        {
            // Copied into a local per iteration so each menu item's handler captures its own
            // participant's Id.
            int entityId = client.Entity!.Id;
            // Prefers FileAs and falls back to Name when FileAs is blank; a role name, when
            // present, is appended in parentheses.
            string label = string.IsNullOrWhiteSpace(client.Entity.FileAs) ? client.Entity.Name : client.Entity.FileAs;
            string? role = client.EventRole?.Name;
            MenuFlyoutItem item = new()
            {
                Text = string.IsNullOrWhiteSpace(role) ? label : $"{label} ({role})"
            };
            item.Click += (_, _) => SafeUi.FireAndForget(async () => await CreateOrderAsync(entityId));
            flyout.Items.Add(item);
        }

        flyout.ShowAt(AddOrderButton);
    }
}
