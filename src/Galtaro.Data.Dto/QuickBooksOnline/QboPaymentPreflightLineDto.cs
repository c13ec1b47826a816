namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// One order's allocation on a customer payment, with the order's accounting status, as shown in the QBO import preview.
/// </summary>
public record QboPaymentPreflightLineDto(int PaymentOrderId, int OrderId, string OrderLabel, decimal Amount, string? OrderAccountingId, int OrderAccountingStatusId, string? OrderAccountingStatusMessage)
{
    /// <summary>Whether the order has no accounting id yet — it isn't in QBO, so the payment can't link to it.</summary>
    public bool OrderNotInQbo => string.IsNullOrEmpty(OrderAccountingId);

    /// <summary>How the order reads once applied to it: the order number once it exists, otherwise that it'll apply once the order is sent.</summary>
    public string OrderApplyLabel => OrderNotInQbo ? $"Will be applied to Order #{OrderId} once it's sent" : $"Order #{OrderId}";
}
