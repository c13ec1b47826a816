/*
 * Provides the recurring editor's invoice and product pickers, the change handlers that copy edits
 * into the record, and section saving. Each handler reads the view model from DataContext, changes
 * the object returned by vm.Model.Recurring in place, then calls MarkDirty. While _suppressDirty
 * is set, the handlers leave the record alone. Saving calls SaveAsync and then refreshes the error
 * banner. Only when no error message remains does it refresh the summaries, collapse the section
 * and raise Saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.Extensions.DependencyInjection;
using Uno.Extensions.Navigation.UI;
using Uno.Extensions.Reactive;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Products;
using Galtaro.Data.Dto.Recurring;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Shell.Presentation.Products;
using Galtaro.Shell.Services;
using Galtaro.Shell.Helpers;

namespace Galtaro.Shell.Presentation.Recurring;

public sealed partial class RecurringEditorControl : UserControl
{
    private async Task<OrderListItemDto?> PickInvoiceAsync(int entityId)
    {
        // Falls back to the global service locator when the control has no region service
        // provider.
        var client = (Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider)
                     .GetRequiredService<IGaltaroClient>();

        IReadOnlyList<OrderListItemDto> orders = Array.Empty<OrderListItemDto>();
        try
        {
            // Only the first page of at most 200 orders is loaded.
            var page = await client.GaltaroTenant.Order.GetOrdersForEntityAsync(entityId, page: 1, pageSize: 200);
            // Orders with a zero or negative balance are dropped, so only invoices that still owe
            // money can be picked.
            orders = page.Items.Where(o => o.Balance > 0).ToList();
        }
        catch (Exception ex)
        {
            // On failure the message goes to the model's ErrorMessage, and the dialog still opens
            // with an empty list.
            if (DataContext is RecurringEditorViewModel vm)
                await vm.Model.ErrorMessage.UpdateAsync(_ => ex.Message, CancellationToken.None);
        }

        var dialog = new RecurringInvoicePickerDialog(orders) { XamlRoot = XamlRoot };
        var result = await dialog.ShowAsync();
        // Any close other than the primary button returns null.
        return result == ContentDialogResult.Primary ? dialog.Selected : null;
    }

    private async Task<ProductSearchResultDto?> PickProductAsync()
    {
        var picker = new Galtaro.Shell.Presentation.Products.ProductPickerControl
        {
            Width = 360,
            Height = 420
        };

        var dialog = new ContentDialog
        {
            XamlRoot = XamlRoot,
            Title = "Add product",
            Content = picker,
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Close
        };

        ContentDialogStyleHelper.ApplyDefaultStyle(dialog);

        ProductSearchResultDto? chosen = null;
        // Choosing a product stores it and closes the dialog. Closing with Cancel leaves chosen
        // null.
        picker.ProductChosen += (_, product) =>
        {
            chosen = product;
            dialog.Hide();
        };

        await dialog.ShowAsync();
        return chosen;
    }

    private async void ToggleDirtyAsync(object sender, RoutedEventArgs e)
    {
        // While this flag is set, control changes don't alter the record or mark it dirty.
        if (_suppressDirty) return;
        if (DataContext is not RecurringEditorViewModel vm) return;

        var current = await vm.Model.Recurring;
        var pc = current?.PaymentConfig;
        if (pc is null) return;

        // IsChecked may be null, and that counts as unchecked.
        var on = PayInvoiceCheck!.IsChecked == true;
        if (on)
        {
            // Rechecking keeps any existing invoice settings and creates an empty one only when
            // none exists.
            pc.PayExistingInvoice ??= new RecurringPayExistingInvoiceDto();
        }
        else
        {
            pc.PayExistingInvoice = null;
        }

        // Redraws the pay-invoice controls so they match the new state, which may be null.
        RenderPayInvoice(pc.PayExistingInvoice);
        await vm.Model.MarkDirty(CancellationToken.None);
    }

    private async void AccountChangedAsync(object sender, SelectionChangedEventArgs e)
    {
        if (_suppressDirty) return;
        if (DataContext is not RecurringEditorViewModel vm) return;
        if (PaymentAccountCombo!.SelectedItem is not PaymentAccountOptionDto account) return;

        var current = await vm.Model.Recurring;
        var pc = current?.PaymentConfig;
        if (pc is null) return;

        // Id, name and masked number are all copied from the chosen option so the record stays
        // consistent with it.
        pc.CustomerPaymentAccountId = account.Id;
        pc.PaymentAccountName = account.Name;
        pc.AccountNumberMasked = account.AccountNumberMasked;
        await vm.Model.MarkDirty(CancellationToken.None);
    }

    private async void MarkDirtyAsync(object sender, RoutedEventArgs e)
    {
        if (_suppressDirty) return;
        if (DataContext is not RecurringEditorViewModel vm) return;

        var current = await vm.Model.Recurring;
        if (current is null) return;

        // Only the date part is kept. A null date leaves StartDate unchanged.
        if (StartField.Date is { } d)
            current.StartDate = DateOnly.FromDateTime(d.Date);

        await vm.Model.MarkDirty(CancellationToken.None);
    }

    private async Task SaveAndCollapseAsync(Expander section)
    {
        if (DataContext is not RecurringEditorViewModel vm) return;
        await vm.Model.SaveAsync(CancellationToken.None);
        await UpdateErrorBanner(vm);

        var latest = await vm.Model.ErrorMessage;
        // A null or empty error message after saving means the save succeeded. Otherwise the
        // section stays open.
        if (string.IsNullOrEmpty(latest))
        {
            var current = await vm.Model.Recurring;
            if (current is not null)
            {
                UpdateScheduleSummary(current);
                UpdateOrderSummary(current);
                UpdatePaymentSummary(current);
                UpdateEventSummary(current);
            }
            section.IsExpanded = false;
            Saved?.Invoke(this, EventArgs.Empty);
        }
    }

    private async Task UpdateErrorBanner(RecurringEditorViewModel vm)
    {
        var text = await vm.Model.ErrorMessage;
        // A null message clears the banner text and closes the banner.
        ErrorBanner.Message = text ?? string.Empty;
        ErrorBanner.IsOpen = !string.IsNullOrEmpty(text);
    }
}
