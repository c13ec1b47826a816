/*
 * Lists an order's payments in a bound collection and lets the user add, edit, void, refund and
 * delete them and switch each payment's accounting send flag. LoadOrder is the single way the list
 * is filled; add, edit, void, refund and delete all pass the order they get back to LoadOrder when
 * one comes back, then raise OrderChanged so the host can refresh. The API client is resolved on
 * the first Loaded event, so every handler returns without acting until then. The set of
 * forced-refund ids carries state between clicks on the same payment's action button.
 */
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Uno.Extensions.Navigation.UI;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Orders;
using Galtaro.Data.Dto.Payments;
using Galtaro.Data.Dto.QuickBooksOnline;
using Galtaro.Data.Dto.Security;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Permissions;

namespace Galtaro.Shell.Presentation.Orders;

public sealed partial class OrderPaymentsTabControl : UserControl
{
    /// <summary>
    /// Bound as ItemsSource in the constructor; LoadOrder clears and refills this same instance so
    /// the binding never has to be reset.
    /// </summary>
    private readonly ObservableCollection<OrderPaymentDto> _payments = new();
    /// <summary>
    /// Ids whose void returned RequiresRefund; only added to and checked here, never cleared, so a
    /// marked payment stays in refund mode for the control's lifetime even after reloads.
    /// </summary>
    private readonly System.Collections.Generic.HashSet<int> _forceRefundPaymentIds = new();
    /// <summary>
    /// Null until OnLoaded runs; each handler checks it before calling the server.
    /// </summary>
    private IGaltaroClient? _client;
    private OrderInformationDto? _currentOrder;

    public OrderPaymentsTabControl()
    {
        InitializeComponent();
        PaymentsList.ItemsSource = _payments;
        Loaded += OnLoaded;
    }

    public event EventHandler<OrderInformationDto>? OrderChanged;

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Unsubscribing keeps the service lookup to the first load even if the control is loaded
        // again later.
        Loaded -= OnLoaded;
        // Prefers the provider attached to this element by navigation and falls back to the global
        // locator.
        _client = (this.GetServiceProvider() ?? ServiceLocator.ServiceProvider).GetRequiredService<IGaltaroClient>();
    }

    /// <summary>
    /// A null order clears the list and returns before touching the add button's enabled state.
    /// </summary>
    public void LoadOrder(OrderInformationDto? order)
    {
        _currentOrder = order;
        _payments.Clear();

        if (order is null)
        {
            return;
        }

        foreach (var payment in order.Payments)
        {
            // The saved flag is not serialized: the server's value is the baseline the toggle compares with.
            payment.PersistedSendToAccounting = payment.SendToAccounting;
            _payments.Add(payment);
        }

        AddPaymentButton.IsEnabled = order is not null;
    }

    private void AddPaymentButton_Click(object sender, RoutedEventArgs e)
    {
        SafeUi.FireAndForget(async () =>
        {
            if (_client is null || _currentOrder is null)
            {
                return;
            }

            var dialog = new OrderAddPaymentDialog { XamlRoot = XamlRoot };
            // The dialog receives the current order before it is shown; its UpdatedOrder is read
            // only after a Primary result.
            await dialog.LoadAsync(_currentOrder);

            if (await dialog.ShowAsync() != ContentDialogResult.Primary)
            {
                return;
            }

            var updatedOrder = dialog.UpdatedOrder;
            // A Primary result without an updated order leaves the list and the host untouched.
            if (updatedOrder is null)
            {
                return;
            }

            LoadOrder(updatedOrder);
            OrderChanged?.Invoke(this, updatedOrder);
        }, null);
    }

    private async void PaymentAction_Click(object sender, RoutedEventArgs e)
    {
        if (_client is null || _currentOrder is null)
        {
            return;
        }

        // The payment id comes from the button's Tag; clicks from anything else are ignored.
        if (sender is not Button { Tag: int paymentId } button)
        {
            return;
        }

        // Void is picked only when the row allows it and the id is not marked; for example payment
        // 42 with CanVoid true first voids, and if the server answers RequiresRefund, 42 is added
        // to the set so the next click asks to refund instead.
        var isVoid = button.DataContext is OrderPaymentDto { CanVoid: true } && !_forceRefundPaymentIds.Contains(paymentId);
        var confirm = new ContentDialog
        {
            Title = isVoid ? "Void payment?" : "Refund payment?",
            Content = isVoid
                ? "This voids the card charge with the processor and restores the order balance."
                : "This refunds the card charge with the processor and records a negative payment.",
            PrimaryButtonText = isVoid ? "Void" : "Refund",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = XamlRoot
        };
        ContentDialogStyleHelper.ApplyDefaultStyle(confirm);

        if (await confirm.ShowAsync() != ContentDialogResult.Primary)
        {
            return;
        }

        // Disabled during the server call to stop a second submission; each failure path
        // re-enables it, while on success it stays disabled and the list is reloaded.
        button.IsEnabled = false;

        try
        {
            if (isVoid)
            {
                var voidResult = await _client.GaltaroTenant.Payment.VoidPaymentAsync(paymentId);
                // Checked before Success so a settled payment switches the button to refund mode
                // instead of being reported as a plain failure.
                if (voidResult.RequiresRefund)
                {
                    await ShowMessageAsync("Cannot void", voidResult.Message ?? "The payment is already settled. Refund it instead.");
                    _forceRefundPaymentIds.Add(paymentId);
                    button.Content = "Refund";
                    button.IsEnabled = true;
                    return;
                }

                if (!voidResult.Success)
                {
                    await ShowMessageAsync("Void failed", voidResult.Message ?? "The payment could not be voided.");
                    button.IsEnabled = true;
                    return;
                }
            }
            else
            {
                var refundResult = await _client.GaltaroTenant.Payment.RefundPaymentAsync(paymentId);
                if (!refundResult.Success)
                {
                    await ShowMessageAsync("Refund failed", refundResult.Message ?? "The refund was declined.");
                    button.IsEnabled = true;
                    return;
                }
            }

            // Void and refund results carry no order, so the order is fetched again to show new
            // balances and payment rows.
            var updatedOrder = await _client.GaltaroTenant.Order.GetOrderAsync(_currentOrder.Id);
            if (updatedOrder is not null)
            {
                LoadOrder(updatedOrder);
                OrderChanged?.Invoke(this, updatedOrder);
            }
        }
        catch (Exception ex)
        {
            // Any thrown error, including from the refetch, is shown and the button is re-enabled
            // so the user can retry.
            await ShowMessageAsync("Error", ex.Message);
            button.IsEnabled = true;
        }
    }

    private void Row_Click(object sender, RoutedEventArgs e)
    {
        SafeUi.FireAndForget(async () =>
        {
            if (_client is null || _currentOrder is null)
            {
                return;
            }

            if (sender is not FrameworkElement element)
            {
                return;
            }

            // Only rows flagged ShowDelete open for editing; other rows ignore clicks.
            if (element.DataContext is not OrderPaymentDto { ShowDelete: true } payment)
            {
                return;
            }

            var permissions = ServiceLocator.GetService<IPermissionService>();
            // A missing permission service counts as no permission, because the null-conditional
            // result is compared with true.
            if (permissions?.HasPermission(PermissionEnum.PaymentsEdit) != true)
            {
                return;
            }

            var dialog = new OrderAddPaymentDialog { XamlRoot = XamlRoot };
            await dialog.LoadForEditAsync(_currentOrder, payment);

            if (await dialog.ShowAsync() != ContentDialogResult.Primary)
            {
                return;
            }

            var updatedOrder = dialog.UpdatedOrder;
            if (updatedOrder is null)
            {
                return;
            }

            LoadOrder(updatedOrder);
            OrderChanged?.Invoke(this, updatedOrder);
        }, null);
    }

    private async void DeletePayment_Click(object sender, RoutedEventArgs e)
    {
        if (_client is null || _currentOrder is null)
        {
            return;
        }

        if (sender is not HyperlinkButton { Tag: int paymentId } link)
        {
            return;
        }

        var confirm = new ContentDialog
        {
            Title = "Delete payment?",
            Content = "This removes the payment from the order and restores the balance.",
            PrimaryButtonText = "Delete",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Close,
            XamlRoot = XamlRoot
        };
        ContentDialogStyleHelper.ApplyDefaultStyle(confirm);

        if (await confirm.ShowAsync() != ContentDialogResult.Primary)
        {
            return;
        }

        link.IsEnabled = false;

        try
        {
            // The delete call returns the updated order itself, so no separate fetch is needed as
            // in the void and refund path.
            var updatedOrder = await _client.GaltaroTenant.Order.DeleteOrderPaymentAsync(_currentOrder.Id, paymentId);
            if (updatedOrder is not null)
            {
                LoadOrder(updatedOrder);
                OrderChanged?.Invoke(this, updatedOrder);
            }
        }
        catch (Exception exception)
        {
            await ShowMessageAsync("Error", exception.Message);
            link.IsEnabled = true;
        }
    }

    private void SendToggleArea_PointerPressed(object sender, PointerRoutedEventArgs e)
    {
        // Marking the press handled stops it from being routed up to the enclosing row.
        e.Handled = true;
    }

    private async void SendToggle_Toggled(object sender, RoutedEventArgs e)
    {
        if (_client is null || _currentOrder is null)
        {
            return;
        }

        if (sender is not ToggleSwitch toggle)
        {
            return;
        }

        if (toggle.DataContext is not OrderPaymentDto payment)
        {
            return;
        }

        // Toggled also fires when IsOn is set back from code, as in the catch below; when the
        // value already equals the saved baseline nothing is sent, which makes that rollback a
        // no-op.
        if (payment.SendToAccounting == payment.PersistedSendToAccounting)
        {
            return;
        }

        // Captured before the await so the request and the new baseline use the same value.
        var desired = payment.SendToAccounting;
        toggle.IsEnabled = false;

        try
        {
            await _client.GaltaroTenant.QuickBooksOnline.SetPaymentSendFlagAsync(
                new QboSetPaymentSendFlagRequestDto(_currentOrder.CompanyId, new[] { payment.PaymentId }, desired));
            // The baseline moves only after the server accepts the change.
            payment.PersistedSendToAccounting = desired;
        }
        catch (Exception exception)
        {
            // Restores both the DTO and the switch to the last saved value, so the next Toggled
            // sees no difference and sends nothing.
            payment.SendToAccounting = payment.PersistedSendToAccounting;
            toggle.IsOn = payment.PersistedSendToAccounting;
            await ShowMessageAsync("Couldn't update accounting flag", exception.Message);
        }
        finally
        {
            // Re-enabled whether the update succeeded or failed.
            toggle.IsEnabled = true;
        }
    }

    /// <summary>
    /// Callers await this so their next step, such as re-enabling a button, runs after the message
    /// is dismissed.
    /// </summary>
    private async Task ShowMessageAsync(string title, string message)
    {
        var dialog = new ContentDialog
        {
            Title = title,
            Content = message,
            CloseButtonText = "OK",
            XamlRoot = XamlRoot
        };
        ContentDialogStyleHelper.ApplyDefaultStyle(dialog);
        await dialog.ShowAsync();
    }
}
