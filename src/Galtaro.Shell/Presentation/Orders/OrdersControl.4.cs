using System;
using System.Runtime.CompilerServices;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Galtaro.Shell.Presentation.Shared;
using Galtaro.Shell.Services.Caching;
using Path = System.IO.Path;

namespace Galtaro.Shell.Presentation.Orders;

public sealed partial class OrdersControl : UserControl, System.IDisposable
{
    /// <summary>
    /// Populates the Order Type / Status filter combos on the toolbar with (Any)
    /// followed by the cached lookup entries, sorted by name.
    /// </summary>
    /// <param name="sp">The application's service provider.</param>
    private async System.Threading.Tasks.Task FillOrderTypeCombosAsync(System.IServiceProvider sp)
    {
        // Without a cache service the combos keep whatever items they already had.
        var cache = sp.GetService<ICacheService>();
        if (cache is null)
        {
            return;
        }

        // Both lookups are awaited before either combo is filled, so the two lists are always set
        // together.
        var types = await cache.OrderTypes;
        var stats = await cache.OrderStatuses;

        // (Any) for each
        var typeItems = new System.Collections.Generic.List<Data.Dto.Orders.OrderTypeDto>
        {
            new Data.Dto.Orders.OrderTypeDto { Id = 0, Name = "(Any)" }
        };
        // With a null lookup the combo still gets (Any) alone, so the filter stays usable.
        if (types is not null)
        {
            typeItems.AddRange(System.Linq.Enumerable.OrderBy(types, t => t.Name));
        }
        TypeCombo.ItemsSource = typeItems;
        // Selecting 0 picks the (Any) entry, because every list starts with it and it uses Id 0.
        TypeCombo.SelectedValue = 0;

        var statusItems = new System.Collections.Generic.List<Data.Dto.Orders.OrderStatusDto>
        {
            new Data.Dto.Orders.OrderStatusDto { Id = 0, Name = "(Any)" }
        };
        if (stats is not null)
        {
            statusItems.AddRange(System.Linq.Enumerable.OrderBy(stats, s => s.Name));
        }
        StatusCombo.ItemsSource = statusItems;
        StatusCombo.SelectedValue = 0;
    }

    /// <summary>
    /// Prompts for confirmation, then asks the server to delete the highlighted order.
    /// An already-given order pops up a second confirmation before it goes back into inventory.
    /// </summary>
    /// <param name="sender">The Delete menu item that was clicked.</param>
    /// <param name="e">The click event arguments.</param>
    private async void OnDeleteOrderClick(object sender, RoutedEventArgs e)
    {
        // The order number comes from the menu item's Tag; a missing view model or non-int Tag
        // ends the handler without prompting.
        if (DataContext is not OrdersViewModel vm
            || sender is not FrameworkElement fe || fe.Tag is not int orderNo)
        {
            return;
        }

        // First confirmation: delete this order?
        var confirm = await BuildDialog(
            "Delete order?",
            $"Delete order #{orderNo}? This can't be undone.",
            primaryButtonText: "Delete",
            closeButtonText: "Cancel",
            isPrimaryButtonStyleAccent: true).ShowAsync();

        if (confirm != ContentDialogResult.Primary)
        {
            return;
        }

        // First attempt without returning batteries; the server reports whether
        // a battery return has to be confirmed before the order can be deleted.
        var result = await vm.Model.DeleteOrderAsync(orderNo, returnBatteries: false);
        // A null result means the call itself failed rather than the server refusing, so the user
        // is told to retry instead of being shown a reason.
        if (result is null)
        {
            await BuildDialog("Couldn't delete order",
                "The order couldn't be deleted. Please try again.",
                closeButtonText: "OK").ShowAsync();
            return;
        }

        // A refusal that does not ask for a battery return skips this prompt and is shown as a
        // plain failure below, so the user is never offered a return the server did not request.
        if (!result.Deleted && result.RequiresBatteryReturnConfirmation)
        {
            var retry = await BuildDialog("Batteries already given",
                result.Reason ?? "Batteries from this plan were already given. If you continue, they will be put back into inventory.",
                primaryButtonText: "Continue",
                closeButtonText: "Cancel",
                isPrimaryButtonStyleAccent: true).ShowAsync();

            if (retry != ContentDialogResult.Primary)
            {
                return;
            }

            // Second attempt only after the user accepts the battery return; any refusal reported
            // here falls through to the generic "can't delete" dialog below.
            result = await vm.Model.DeleteOrderAsync(orderNo, returnBatteries: true);
            if (result is null)
            {
                await BuildDialog("Couldn't delete order",
                    "The order couldn't be deleted. Please try again.",
                    closeButtonText: "OK").ShowAsync();
                return;
            }
        }

        // Reached by both paths; a successful delete ends here silently.
        if (!result.Deleted)
        {
            await BuildDialog("Can't delete this order",
                result.Reason ?? "This order can't be deleted.",
                closeButtonText: "OK").ShowAsync();
            return;
        }
    }
}
