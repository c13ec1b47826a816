using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Navigation.UI;
using Uno.Extensions.Reactive;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Events;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Recurring;
using Galtaro.Shell.Presentation.Events;
using Galtaro.Shell.Presentation.Orders;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Recurring
{
    public sealed partial class RecurringEditorControl : UserControl
    {
        #region Row editors

        /// <summary>
        /// Opens the <see cref="RecurringOrderItemEditDialog"/> for the row.
        /// On Save, writes the edit back and updates the order config's items.
        /// </summary>
        private async void EditItemRowAsync(RecurringOrderItemRow row)
        {
            var dialog = new RecurringOrderItemEditDialog(row) { XamlRoot = XamlRoot };

            var result = await dialog.ShowAsync();

            // Anything other than Save, including closing the dialog, discards the edit without
            // writing back to the row.
            if (result != ContentDialogResult.Primary)
                return;

            // Writes the dialog's edits onto the row before the items are pushed to the config, so
            // the mutation sees the new values.
            dialog.ApplyAndWriteBack();

            var config = await CurrentOrderConfigAsync();

            // With no current order config, the row keeps its edited values but the config items
            // are not updated.
            if (config is not null)
            {
                await MutateItemsAsync(config);
            }
        }

        /// <summary>
        /// Opens the shared <see cref="OrderEntityDialog"/> (role + entity
        /// cascade) for the entity at hand, or for a new one when
        /// <paramref name="editing"/> is <c>null</c>. Save rewrites the
        /// entity's role and entity or adds a new entry; Delete removes it
        /// from <see cref="RecurringOrderConfigDto.Entities"/>; Cancel leaves
        /// it untouched. After either terminal action the record is marked dirty.
        /// </summary>
        private async Task OpenEntityDialogAsync(RecurringOrderEntityDto? editing)
        {
            var vm = DataContext as RecurringEditorViewModel;
            if (vm is null)
                return;

            var config = await CurrentOrderConfigAsync();

            if (config is null)
                return;

            // Roles are awaited before the dialog opens so it can show the full role list for the
            // cascade.
            var roles = await vm.Model.OrderRoles;

            // The dialog's "current" value uses the canonical OrderEntityDto
            // shape rather than the recurring row DTO.
            OrderEntityDto? current = editing is not null
                ? new OrderEntityDto
                {
                    Id = editing.Id,
                    OrderRoleId = editing.OrderRoleId,
                    EntityId = editing.Entity?.Id ?? 0,
                    Entity = editing.Entity,
                }
                : null;

            var dialog = new OrderEntityDialog(roles, current) { XamlRoot = XamlRoot };

            var result = await dialog.ShowAsync();

            // Delete is checked before the dialog result so removal wins whatever button closed
            // the dialog. It only applies to an existing entry; removing on a new one has nothing
            // to drop.
            if (dialog.WasRemoved && editing is not null)
            {
                config.Entities.Remove(editing);

                // Clearing ItemsSource first forces the list to rebind, because the entities list
                // raises no change notifications; reassigning the same instance alone may not
                // redraw it.
                OrderEntitiesList.ItemsSource = null;
                OrderEntitiesList.ItemsSource = config.Entities;

                await vm.Model.MarkDirty(CancellationToken.None);
                return;
            }

            if (result != ContentDialogResult.Primary)
                return;

            var selectedRoleStub = dialog.SelectedRole;
            var selectedEntity = dialog.SelectedEntity;

            // A Save without both a role and an entity changes nothing and leaves the record
            // clean.
            if (selectedRoleStub is null || selectedEntity is null)
                return;

            var entityLite = new EntityLiteDto
            {
                Id = selectedEntity.Id,
                Name = selectedEntity.Name,
                FileAs = selectedEntity.Name,
            };

            if (editing is not null)
            {
                editing.OrderRoleId = selectedRoleStub.Id;
                editing.OrderRoleName = selectedRoleStub.Name;
                editing.Entity = entityLite;
            }
            else
            {
                config.Entities.Add(new RecurringOrderEntityDto
                {
                    Id = _nextTempId--,
                    OrderRoleId = selectedRoleStub.Id,
                    OrderRoleName = selectedRoleStub.Name,
                    Entity = entityLite,
                });
            }

            // Refresh: the DTO list can't be observed currently.
            OrderEntitiesList.ItemsSource = null;
            OrderEntitiesList.ItemsSource = config.Entities;

            await vm.Model.MarkDirty(CancellationToken.None);
        }

        /// <summary>
        /// Opens the shared EventParticipantDialog for the given event role,
        /// or for a new one when <paramref name="editing"/> is <c>null</c>.
        /// On Save, replaces the role's EventRole / Entity or adds a new
        /// entry and refreshes the roles list. On Delete, removes it and
        /// refreshes. On cancel, no-op. After any mutation, the VM is told
        /// to mark the record dirty.
        /// </summary>
        private async Task OpenEventRoleDialogAsync(RecurringEventRoleDto? editing)
        {
            var vm = DataContext as RecurringEditorViewModel;
            if (vm is null)
                return;

            var snapshot = await vm.Model.Recurring;
            var config = snapshot?.EventConfig;

            if (config is null)
                return;

            var eventRoles = await vm.Model.EventRoles;
            // Prefers the navigation region's service provider and falls back to the global one
            // when the control isn't inside a region.
            var api = (Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider)
                      .GetRequiredService<IGaltaroClient>();

            // RecurringEventRoleDto carries the plain EventRoleId/Name pair
            // (and a flat EntityLiteDto). The shared dialog is typed against
            // EventRoleDto/EventEntityDto, so we hand it a synthesized
            // event-role-entity wrapper that mirrors the existing row, then
            // map the dialog's result back onto the row.
            var existing = editing is null
                ? null
                : new EventEntityDto
                {
                    Id = editing.Id,
                    EventRole = new EventRoleDto
                    {
                        Id = editing.EventRoleId,
                        Name = editing.EventRoleName,
                    },
                    Entity = editing.Entity,
                };

            var (dialogResult, removed) = await EventParticipantDialog.ShowAsync(XamlRoot, api, eventRoles, existing);

            // Removal is handled before dialogResult is inspected, since a delete may come back
            // with no result.
            if (removed && editing is not null)
            {
                config.Roles.Remove(editing);
                RefreshEventRoles(config);

                await vm.Model.MarkDirty(CancellationToken.None);
                return;
            }

            // A cancelled dialog returns no result, so this also covers Cancel; nothing is changed
            // or marked dirty.
            if (dialogResult?.EventRole is null || dialogResult.Entity is null)
                return;

            if (editing is not null)
            {
                editing.EventRoleId = dialogResult.EventRole.Id;
                editing.EventRoleName = dialogResult.EventRole.Name;
                editing.Entity = dialogResult.Entity;
            }
            else
            {
                config.Roles.Add(new RecurringEventRoleDto
                {
                    Id = _nextTempId--,
                    EventRoleId = dialogResult.EventRole.Id,
                    EventRoleName = dialogResult.EventRole.Name,
                    Entity = dialogResult.Entity,
                });
            }

            RefreshEventRoles(config);

            await vm.Model.MarkDirty(CancellationToken.None);
        }

        #endregion

        #region Suppression & dirty

        private async void PayExistingInvoiceIdBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Skips programmatic text updates so loading values into the box doesn't flag the
            // record as unsaved.
            if (_suppressDirty)
                return;

            if (DataContext is not RecurringEditorViewModel vm)
                return;

            var snapshot = await vm.Model.Recurring;

            // Only a payment config with a pay-existing-invoice section is updated; otherwise
            // typing is ignored.
            var payExistingInvoice = snapshot?.PaymentConfig?.PayExistingInvoice;

            if (payExistingInvoice is not null)
            {
                // An unparsable amount leaves the stored PaymentAmount unchanged, yet the record
                // is still marked dirty below.
                if (decimal.TryParse(PayAmountBox.Text, out var value))
                {
                    payExistingInvoice.PaymentAmount = value;
                }

                await vm.Model.MarkDirty(CancellationToken.None);
            }
        }

        #endregion
    }
}
