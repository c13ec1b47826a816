namespace Galtaro.Common.Payments;

/// <summary>
/// Handles payment transaction execution for the CardPointe Gateway API.
/// This interface abstracts payment operations so other processors can be
/// supported by creating additional implementations.
/// </summary>
public interface IPaymentProcessor
{
    /// <summary>
    /// Performs a sale transaction using manually entered card data.
    /// </summary>
    /// <param name="orderNumber">Unique order identifier.</param>
    /// <param name="amount">Transaction amount in dollars.</param>
    /// <param name="cardNumber">Card number (no dashes or spaces).</param>
    /// <param name="expirationDate">Card expiration as MonthYear.</param>
    /// <param name="cardHolderName">Name as it appears on the card.</param>
    /// <param name="avsStreetAddress">Billing street address for AVS.</param>
    /// <param name="avsZipcode">Billing ZIP code for AVS.</param>
    /// <param name="cvCode">Three or four digit security code.</param>
    /// <param name="cardFee">Convenience/processing fee surcharge added to the transaction amount.</param>
    /// <returns>Transaction status containing result details.</returns>
    Task<PaymentTransactionStatus> SaleAsync(
        string orderNumber,
        decimal amount,
        string cardNumber,
        MonthYear expirationDate,
        string cardHolderName,
        string avsStreetAddress,
        string avsZipcode,
        string cvCode,
        decimal cardFee = 0);

    /// <summary>
    /// Performs a sale transaction from a card swipe (track data).
    /// </summary>
    /// <param name="orderNumber">Unique order identifier.</param>
    /// <param name="amount">Transaction amount in dollars.</param>
    /// <param name="trackData">Magnetic stripe track 1 or 2 data.</param>
    /// <returns>Transaction status containing result details.</returns>
    Task<PaymentTransactionStatus> SaleAsync(
        string orderNumber,
        decimal amount,
        string trackData);

    /// <summary>
    /// Performs a refund by manually entering card data.
    /// </summary>
    Task<PaymentTransactionStatus> RefundAsync(
        string orderNumber,
        decimal amount,
        string cardNumber,
        MonthYear expirationDate,
        string cardHolderName);

    /// <summary>
    /// Performs a refund by card swipe (track data).
    /// </summary>
    Task<PaymentTransactionStatus> RefundAsync(
        string orderNumber,
        decimal amount,
        string trackData);

    /// <summary>
    /// Refunds against a specific prior transaction.
    /// </summary>
    Task<PaymentTransactionStatus> RefundAsync(
        string orderNumber,
        string referenceNumber,
        decimal amount,
        string cardHolderName);

    /// <summary>
    /// Voids (cancels) a transaction before batch settlement.
    /// </summary>
    /// <param name="orderNumber">Order number.</param>
    /// <param name="referenceNumber">CardPointe transaction reference number.</param>
    /// <returns>Transaction status containing result details.</returns>
    Task<PaymentTransactionStatus> VoidAsync(
        string orderNumber,
        string referenceNumber);
}
