/*
 * Loads the shared lookup lists into this editor's fields and lets the user add, change or remove
 * an entity with a role on the current order through a dialog. The order returned by the server is
 * then pushed into the view model. LoadLookupsAsync calls UpdateHeaderLinks when an order was
 * already set before the lookups finished. EditOrderEntityAsync needs both _vm and _currentOrder
 * and does nothing when the order's status id is 2. It fetches the order's roles, shows the
 * dialog, then deletes, adds or patches depending on how the dialog closed and whether an existing
 * entity was passed.
 */
using System.Net.Http;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;
using Uno.Extensions.Navigation.UI;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Windows.UI;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Products;
using Galtaro.Data.Dto.Taxes;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Orders;

public sealed partial class OrderEditorControl : UserControl
{
    private async Task LoadLookupsAsync()
    {
        // Without a cache, the lookup fields keep their previous values and no header refresh
        // happens.
        if (_cache is null)
            return;

        // Each lookup is awaited in turn, so the fields are filled in this order.
        _orderTypes = await _cache.OrderTypes;
        _orderTerms = await _cache.OrderTerms;
        _accountingClasses = await _cache.AccountingClasses;
        _orderCategories = await _cache.OrderCategories;
        _inventoryLocations = await _cache.InventoryLocations;
        _taxCodes = await _cache.TaxCodes;

        // If an order was already set before lookups finished, refresh header links.
        if (_currentOrder is not null)
        {
            UpdateHeaderLinks(_currentOrder);
        }
    }

    private async Task EditOrderEntityAsync(OrderEntityDto? editing)
    {
        OrderInformationDto? updated = null;
        // A status id of 2 blocks editing, so no roles are fetched and no dialog opens.
        if (_vm is not null && _currentOrder is not null && _currentOrder.OrderStatusId != 2)
        {
            // Uses the provider attached to this control if there is one, otherwise the static
            // locator.
            IServiceProvider? sp = this.GetServiceProvider() ?? ServiceLocator.ServiceProvider;
            IGaltaroClient client = sp.GetRequiredService<IGaltaroClient>();

            var roles = await client.GaltaroTenant.Order.GetOrderRolesAsync(_currentOrder.Id);

            OrderEntityDialog dialog = new(roles, editing);
            dialog.XamlRoot = XamlRoot;
            ContentDialogResult result = await dialog.ShowAsync();

            try
            {
                // Removal is checked before the dialog result, so it applies whichever button
                // closed the dialog, but only for an existing entity.
                if (dialog.WasRemoved && editing is not null)
                {
                    updated = await client.GaltaroTenant.Order.DeleteOrderEntityAsync(_currentOrder.Id, editing.Id);
                }
                else
                {
                    var role = dialog.SelectedRole;
                    var entity = dialog.SelectedEntity;

                    // The condition holds only when the primary button closed the dialog and both a
                    // role and an entity are picked.
                    if (result == ContentDialogResult.Primary && role is not null && entity is not null)
                    {
                        // A null editing value means a new entity is added; otherwise the existing
                        // one is patched with the chosen role and entity.
                        if (editing is null)
                        {
                            updated = await client.GaltaroTenant.Order.AddOrderEntityAsync(_currentOrder.Id, new AddOrderEntityRequestDto
                            {
                                OrderRoleId = role.Id,
                                EntityId = entity.Id,
                            });
                        }
                        else
                        {
                            updated = await client.GaltaroTenant.Order.PatchOrderEntityAsync(
                                _currentOrder.Id,
                                editing.Id,
                                new OrderEntityPatchRequestDto
                                {
                                    OrderRoleId = role.Id,
                                    EntityId = entity.Id,
                                });
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Intentionally swallow API errors; the order is left unchanged
                return;
            }

            // updated stays null after a cancel or an incomplete choice, so the model is left as
            // it was.
            if (updated is not null)
            {
                await _vm.Model.Order.UpdateAsync(_ => updated);
            }
        }
    }
}
