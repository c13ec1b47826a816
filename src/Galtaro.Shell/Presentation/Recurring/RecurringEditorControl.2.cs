/*
 * Lets the user attach an existing invoice to a recurring record's payment configuration. The
 * click handler awaits the current recurring from the view model's model, picks an order for its
 * entity, and copies that order's id, total and balance into the payment config. It then renders
 * the invoice section and marks the model dirty.
 */
using Uno.Extensions.Navigation;
using Uno.Extensions.Reactive;
using Galtaro.Shell.Presentation.Shared;
using static Galtaro.Shell.Presentation.Recurring.RecurringEditorViewModel;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Bindings.Collections;
using Galtaro.Data.Dto.Orders;

namespace Galtaro.Shell.Presentation.Recurring;

public sealed partial class RecurringEditorControl
{
    private async Task<Galtaro.Data.Dto.Recurring.RecurringDto?> GetRecurringAsync()
    {
        // Yields null rather than throwing when the DataContext is not this view model.
        if (DataContext is not RecurringEditorViewModel vm) return null;
        return await vm.Model.Recurring;
    }

    private async Task<Galtaro.Data.Dto.Recurring.RecurringOrderConfigDto?> CurrentOrderConfigAsync()
    {
        if (DataContext is not RecurringEditorViewModel vm) return null;
        return (await vm.Model.Recurring)?.OrderConfig;
    }

    private async void PickInvoiceButton_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
    {
        var vm = DataContext as RecurringEditorViewModel;
        if (vm is null) return;
        var recurring = await vm.Model.Recurring;
        var config = recurring?.PaymentConfig;
        // Without a payment config there is nothing to attach to, so the picker never opens.
        if (config is null) return;
        var order = await PickInvoiceAsync(recurring!.EntityId);
        if (order is null) return;
        // Creates the section only when absent, so an existing payment amount survives re-picking.
        config.PayExistingInvoice ??= new();
        config.PayExistingInvoice.OrderId = order.Id;
        config.PayExistingInvoice.OrderTotal = order.Total;
        config.PayExistingInvoice.OrderBalance = order.Balance;
        // Keeps a positive amount already entered: amount 0 with balance 120 becomes 120, while
        // amount 50 stays 50.
        if (config.PayExistingInvoice.PaymentAmount <= 0)
        {
            config.PayExistingInvoice.PaymentAmount = order.Balance;
        }
        RenderPayInvoice(config.PayExistingInvoice);
        // Runs last because the config was edited in place.
        await vm.Model.MarkDirty(CancellationToken.None);
    }
}
