/*
 * Drives the collapsible sections of a recurring-record editor: schedule, order, payment and
 * event. Cancel handlers put back a section's config from its snapshot, re-sync the controls while
 * _suppressDirty is raised, then rebuild that section's summary. Collapsing a section fetches the
 * current recurring DTO again and refreshes the one-line summary. Order items form a tree through
 * ParentId, with 0 marking a root. The summary walks that tree depth-first, the item panel builds
 * row controls from it, and removal cascades to descendants. Item changes go through
 * MutateItemsAsync, which rebuilds the tree and then marks the model dirty.
 */
using System.Collections;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Products;
using Galtaro.Data.Dto.Recurring;
using Galtaro.Shell.Presentation.Orders;
using Galtaro.Shell.Presentation.Products;

namespace Galtaro.Shell.Presentation.Recurring;

public sealed partial class RecurringEditorControl : UserControl
{
    /// <summary>
    /// Restores the payment config from the result of ClonePaymentConfig on _paymentSnapshot. The
    /// panel collapses even when there is no DTO or no snapshot; in that case nothing is restored.
    /// </summary>
    private async void CancelPayment_Click(object sender, EventArgs e)
    {
        var dto = await CurrentRecurringAsync();
        if (dto is not null && _paymentSnapshot is not null)
        {
            dto.PaymentConfig = RecurringEditorModel.ClonePaymentConfig(_paymentSnapshot);
            // Handlers that check _suppressDirty ignore these programmatic control changes. The
            // finally block clears the flag even if a setter throws; without it, later user
            // changes would be ignored by those handlers.
            _suppressDirty = true;
            try
            {
                var cfg = dto.PaymentConfig;
                if (cfg is not null)
                {
                    SelectComboById(PaymentAccountCombo, cfg.CustomerPaymentAccountId);
                    PayInvoiceCheck.IsChecked = cfg.PayExistingInvoice is not null;
                    RenderPayInvoice(cfg.PayExistingInvoice);
                }
            }
            finally { _suppressDirty = false; }
            // This runs after the flag is cleared. It reads only the DTO, not the controls.
            UpdatePaymentSummary(dto);
        }
        PaymentPanel.IsExpanded = false;
    }

    private async void CancelEvent_Click(object sender, EventArgs e)
    {
        var dto = await CurrentRecurringAsync();
        if (dto is not null && _eventSnapshot is not null)
        {
            dto.EventConfig = RecurringEditorModel.CloneEventConfig(_eventSnapshot);
            _suppressDirty = true;
            try
            {
                var cfg = dto.EventConfig;
                if (cfg is not null)
                {
                    SelectComboById(EventTypeCombo, cfg.EventTypeId);
                    EventStartTimePicker.Time = cfg.StartTime.ToTimeSpan();
                    EventDurationBox.Value = cfg.DurationMinutes;
                    // Nulling ItemsSource first makes the list re-read the roles even when
                    // cfg.Roles is the same collection instance.
                    EventRolesList.ItemsSource = null;
                    EventRolesList.ItemsSource = cfg.Roles;
                }
            }
            finally { _suppressDirty = false; }
            UpdateEventSummary(dto);
        }
        EventPanel.IsExpanded = false;
    }

    private void UpdateScheduleSummary(RecurringDto dto)
    {
        var freq = FormatFrequency(dto);
        // With no EndDate, the range is only the "Starts" part.
        var range = $"Starts {dto.StartDate:d}" + (dto.EndDate is { } end ? $" · ends {end:d}" : string.Empty);
        // When FormatFrequency returns an empty string, only the date range is shown.
        ScheduleSummaryText.Text = string.IsNullOrEmpty(freq) ? range : freq + " · " + range;
    }

    private void UpdateOrderSummary(RecurringDto dto)
    {
        var order = dto.OrderConfig;
        // A null order config and an empty item list both show "(no order)" and clear the item
        // header.
        var items = order?.Items ?? new List<RecurringOrderItemDto>();
        if (order is null || items.Count == 0)
        {
            OrderSummaryText.Text = "(no order)";
            OrderItemsHeader.ItemsSource = null;
            return;
        }
        // Discount acts as a fraction of the line. For example, Quantity 2, Price 10 and Discount
        // 0.25 give 2 × 10 × 0.75 = 15. The total sums every item, child items included.
        var total = items.Sum(i => i.Quantity * i.Price * (decimal.One - i.Discount));
        OrderSummaryText.Text = $"{items.Count} item{(items.Count == 1 ? string.Empty : "s")} · {total:C}";

        // Items are grouped by parent id so that Walk can find the children of any id. An item
        // whose ParentId is neither 0 nor another item's Id is counted in the total but never gets
        // a row.
        var byParent = items.GroupBy(i => i.ParentId).ToDictionary(g => g.Key, g => g.ToList());
        var rows = new List<OrderItemSummaryRow>();
        // Each item's row is added before its children's rows, so the list comes out in tree
        // display order, and Depth gives the indent level.
        void Walk(int parentId, int depth)
        {
            if (!byParent.TryGetValue(parentId, out var children)) return;
            foreach (var item in children)
            {
                var ext = item.Quantity * item.Price * (decimal.One - item.Discount);
                rows.Add(new OrderItemSummaryRow
                {
                    Depth = depth,
                    Description = string.IsNullOrWhiteSpace(item.Description)
                        ? $"Product #{item.ProductId}" : item.Description,
                    QtyText = item.Quantity.ToString("0.####"),
                    PriceText = item.Price.ToString("0.00"),
                    ExtText = ext.ToString("0.00"),
                });
                Walk(item.Id, depth + 1);
            }
        }
        Walk(0, 0);
        OrderItemsHeader.ItemsSource = rows;
    }

    private async void ScheduleExpander_Collapsed(Expander sender, ExpanderCollapsedEventArgs args)
    {
        var dto = await CurrentRecurringAsync();
        if (dto is not null)
            UpdateScheduleSummary(dto);
    }

    private async void OrderExpander_Collapsed(Expander sender, ExpanderCollapsedEventArgs args)
    {
        // The header is made visible before the await, so it shows the previous rows until the
        // summary is rebuilt.
        OrderItemsHeader.Visibility = Visibility.Visible;
        var dto = await CurrentRecurringAsync();
        if (dto is not null)
            UpdateOrderSummary(dto);
    }

    private async void PaymentExpander_Collapsed(Expander sender, ExpanderCollapsedEventArgs args)
    {
        var dto = await CurrentRecurringAsync();
        if (dto is not null)
            UpdatePaymentSummary(dto);
    }

    private async void EventExpander_Collapsed(Expander sender, ExpanderCollapsedEventArgs args)
    {
        var dto = await CurrentRecurringAsync();
        if (dto is not null)
            UpdateEventSummary(dto);
    }

    private void UpdatePaymentSummary(RecurringDto dto)
    {
        var cfg = dto.PaymentConfig;
        // The summary says "(no payment)" when the config is null, or when HasPayment is false and
        // no account id above 0 is set. An account id still produces a summary even when
        // HasPayment is false.
        if (cfg is null || (!dto.HasPayment && cfg.CustomerPaymentAccountId <= 0))
        {
            PaymentSummaryText.Text = "(no payment)";
            return;
        }
        var account = string.IsNullOrWhiteSpace(cfg.PaymentAccountName) ? "Account" : cfg.PaymentAccountName;
        var masked = string.IsNullOrWhiteSpace(cfg.AccountNumberMasked) ? string.Empty : " (" + cfg.AccountNumberMasked + ")";
        // The invoice part appears only for an invoice with an OrderId above 0.
        var invoice = cfg.PayExistingInvoice is { OrderId: > 0 } inv
            ? $" · pays #{inv.OrderId} {inv.PaymentAmount:C}" : string.Empty;
        PaymentSummaryText.Text = account + masked + invoice;
    }

    private void UpdateEventSummary(RecurringDto dto)
    {
        var cfg = dto.EventConfig;
        // This uses the same rule as the payment summary: an event type id above 0 still produces
        // a summary even when HasEvent is false.
        if (cfg is null || (!dto.HasEvent && cfg.EventTypeId <= 0))
        {
            EventSummaryText.Text = "(no event)";
            return;
        }
        var type = string.IsNullOrWhiteSpace(cfg.EventTypeName) ? "Event" : cfg.EventTypeName;
        // The text takes the form "Event · <short time> · 30 min" when the type name is blank.
        EventSummaryText.Text = $"{type} · {cfg.StartTime:t} · {cfg.DurationMinutes} min";
    }

    private static string FormatFrequency(RecurringDto r)
    {
        // A Frequency of 1 or less shows just the type name, or nothing when the name is blank.
        if (r.Frequency <= 1)
            return string.IsNullOrWhiteSpace(r.FrequencyTypeName) ? string.Empty : r.FrequencyTypeName;
        // Frequency 3 with type id 2 gives "Every 3 weeks". A type id outside 1–4 gives "Every 3
        // cycles".
        var unit = r.FrequencyTypeId switch { 1 => "day", 2 => "week", 3 => "month", 4 => "year", _ => null };
        return unit is null ? $"Every {r.Frequency} cycles" : $"Every {r.Frequency} {unit}s";
    }

    /// <summary>
    /// Selects the first item that implements IHasIntId and has a matching Id. A missing match, or
    /// an ItemsSource that is not enumerable, clears the selection.
    /// </summary>
    private static void SelectComboById(ComboBox combo, int id)
    {
        if (combo.ItemsSource is IEnumerable items)
        {
            foreach (var item in items)
            {
                if (item is IHasIntId entity && entity.Id == id) { combo.SelectedItem = item; return; }
            }
        }
        combo.SelectedItem = null;
    }

    private async Task LoadOrderRolesAsync(int orderTypeId)
    {
        // Without a RecurringEditorViewModel as DataContext, this does nothing.
        if (DataContext is RecurringEditorViewModel vm)
            await vm.Model.LoadOrderRolesAsync(orderTypeId);
    }

    /// <summary>
    /// Uses three passes. Every row must exist before linking, because a child can come before its
    /// parent in Items. With duplicate Ids, the last item wins. A child whose parent is missing is
    /// not shown.
    /// </summary>
    private void RebuildItemTree(RecurringOrderConfigDto order)
    {
        OrderItemsPanel.Children.Clear();
        var rows = new Dictionary<int, RecurringOrderItemRow>();
        foreach (var item in order.Items)
            rows[item.Id] = new RecurringOrderItemRow(item);
        foreach (var item in order.Items)
        {
            if (item.ParentId != 0
                && rows.TryGetValue(item.ParentId, out var parentRow)
                && rows.TryGetValue(item.Id, out var childRow))
                parentRow.Children.Add(childRow);
        }
        foreach (var item in order.Items)
        {
            // Only roots get a control; each root's DataContext row carries its linked children.
            if (item.ParentId == 0 && rows.TryGetValue(item.Id, out var root))
            {
                var ctrl = new RecurringOrderLineItemControl();
                ctrl.EditRequested += (_, row) => EditItemRowAsync(row);
                ctrl.RemoveRequested += OnItemRemove;
                ctrl.DataContext = root;
                OrderItemsPanel.Children.Add(ctrl);
            }
        }
    }

    private async void OrderTypeCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Ignores selection changes made while controls are being set programmatically.
        if (_suppressDirty) return;
        if (DataContext is not RecurringEditorViewModel vm) return;
        if (OrderTypeCombo.SelectedItem is not OrderTypeDto ot) return;
        var dto = await CurrentOrderConfigAsync();
        if (dto is null) return;
        dto.OrderTypeId = ot.Id;
        dto.OrderTypeName = ot.Name;
        // The model is marked dirty before the roles for the new order type are loaded.
        await vm.Model.MarkDirty();
        await vm.Model.LoadOrderRolesAsync(ot.Id);
    }

    private async void InventoryLocationCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_suppressDirty) return;
        if (DataContext is not RecurringEditorViewModel vm) return;
        if (InventoryLocationCombo.SelectedItem is not InventoryLocationDto loc) return;
        var dto = await CurrentOrderConfigAsync();
        if (dto is null) return;
        dto.InventoryLocationId = loc.Id;
        dto.InventoryLocationName = loc.Name;
        await vm.Model.MarkDirty();
    }

    private async void AddItem_Click(object sender, RoutedEventArgs e)
    {
        var config = await CurrentOrderConfigAsync();
        if (config is null) return;
        var product = await PickProductAsync();
        if (product is null) return;
        // Products added here always become root items, with parentId 0.
        config.Items.Add(NewItem(product, 0));
        await MutateItemsAsync(config);
    }

    private async void OnItemRemove(object? sender, RecurringOrderItemRow row)
    {
        var config = await CurrentOrderConfigAsync();
        if (config is null) return;
        // Repeats passes until one adds nothing, so descendants that come before their ancestor in
        // Items are still caught. For example, removing A adds child B on pass 1. Grandchild C, if
        // listed before B, is added on pass 2.
        var toRemove = new HashSet<int> { row.Dto.Id };
        bool grew;
        do
        {
            grew = false;
            foreach (var i in config.Items)
            {
                if (toRemove.Contains(i.ParentId) && toRemove.Add(i.Id))
                    grew = true;
            }
        } while (grew);
        // The whole subtree is removed in one call, and then the tree and the dirty state are
        // refreshed.
        config.Items.RemoveAll(i => toRemove.Contains(i.Id));
        await MutateItemsAsync(config);
    }

    private async Task MutateItemsAsync(RecurringOrderConfigDto config)
    {
        RebuildItemTree(config);
        if (DataContext is RecurringEditorViewModel vm)
            await vm.Model.MarkDirty();
    }

    /// <summary>
    /// Each new item takes the current _nextTempId, and the counter then decreases, so items added
    /// by this control get distinct ids. Description falls back to the product Name. Quantity
    /// starts at 1 and Discount at 0.
    /// </summary>
    private RecurringOrderItemDto NewItem(ProductSearchResultDto product, int parentId) =>
        new()
        {
            Id = _nextTempId--,
            ParentId = parentId,
            ProductId = product.Id,
            Description = string.IsNullOrWhiteSpace(product.Description) ? product.Name : product.Description,
            Quantity = decimal.One,
            Price = product.Price,
            Discount = decimal.Zero,
        };

    private async void AddEntity_Click(object sender, RoutedEventArgs e)
    {
        // Passing null opens the dialog for a new entity.
        await OpenEntityDialogAsync(null);
    }

    private async void EntityRow_Click(object sender, RoutedEventArgs e)
    {
        // Only a Button whose Tag is an entity DTO opens the dialog for editing.
        if (sender is Button { Tag: RecurringOrderEntityDto e1 })
            await OpenEntityDialogAsync(e1);
    }

    /// <summary>
    /// Null hides the panel and clears both texts. A config with OrderId 0 or less shows "No
    /// invoice chosen" but still shows the amount to two decimals.
    /// </summary>
    private void RenderPayInvoice(RecurringPayExistingInvoiceDto? inv)
    {
        if (inv is not null)
        {
            PayInvoicePanel.Visibility = Visibility.Visible;
            PayInvoiceOrderText.Text = inv.OrderId > 0
                ? $"Order #{inv.OrderId} · balance {inv.OrderBalance:C}"
                : "No invoice chosen";
            PayAmountBox.Text = inv.PaymentAmount.ToString("0.00");
            return;
        }
        PayInvoicePanel.Visibility = Visibility.Collapsed;
        PayInvoiceOrderText.Text = string.Empty;
        PayAmountBox.Text = string.Empty;
    }

    private async void AddEventRole_Click(object sender, RoutedEventArgs e)
    {
        // Passing null opens the dialog for a new role.
        await OpenEventRoleDialogAsync(null);
    }

    private async void EventRoleRow_Click(object sender, RoutedEventArgs e)
    {
        if (sender is Button { Tag: RecurringEventRoleDto r })
            await OpenEventRoleDialogAsync(r);
    }

    /// <summary>
    /// Setting ItemsSource to null first forces the list to show roles that were added or edited in
    /// place within the same collection.
    /// </summary>
    private void RefreshEventRoles(RecurringEventConfigDto ev)
    {
        EventRolesList.ItemsSource = null;
        EventRolesList.ItemsSource = ev.Roles;
    }
}
