using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Accounting.Enums;
using Galtaro.Data.Dto.Payments;

namespace Galtaro.Data.Dto.Orders
{
    public partial class OrderPaymentDto
    {
        public int PaymentId { get; set; }

        /// <summary>
        /// Starts as a new instance, so the property is never null on a fresh DTO.
        /// </summary>
        public PaymentMethodDto PaymentMethod { get; set; } = new();

        public int OrderId { get; set; }

        public decimal Amount { get; set; }

        public string? CardNumberMasked { get; set; }

        /// <summary>
        /// DateOnly here, whereas PaymentInformation.PaymentDate is a DateTime.
        /// </summary>
        public DateOnly PaymentDate { get; set; }

        public int PaymentCategoryId { get; set; }

        /// <summary>
        /// Read-only denormalized name, populated by the search repo. Not used on writes.
        /// </summary>
        public string? CategoryName { get; set; }

        /// <summary>
        /// Auth number for card payments, populated by the search repo. Not used on writes.
        /// </summary>
        public string? AuthNumber { get; set; }

        /// <summary>
        /// Entered reference number (ACH reference, etc.). Not used on writes.
        /// </summary>
        public string? ReferenceNumber { get; set; }

        /// <summary>
        /// The check number the user typed for Check payments. Not used on writes.
        /// </summary>
        public string? CheckNumber { get; set; }

        /// <summary>
        /// Card payments offer void or refund only while Amount is above zero.
        /// </summary>
        public bool IsCreditCard { get; set; }

        public bool IsManualCard { get; set; }

        /// <summary>
        /// Set by search: true when the payment can still be voided rather than refunded.
        /// </summary>
        public bool CanVoid { get; set; }

        /// <summary>
        /// Once voided, a payment loses its edit, delete and void/refund actions.
        /// </summary>
        public bool IsVoided { get; set; }

        /// <summary>
        /// Row-level send-to-accounting intent. True means hand this payment to
        /// accounting; false holds it back.
        /// </summary>
        public bool SendToAccounting { get; set; }

        /// <summary>
        /// Computed, never persisted: true when this payment is applied across more than
        /// one order in its company.
        /// </summary>
        [JsonIgnore]
        public bool SpansMultipleOrders => CompanyOrderCount > 1;

        /// <summary>
        /// Saved SendToAccounting value. Not serialized. Normally mirrors
        /// SendToAccounting; differs once the checkbox has been toggled but not yet saved.
        /// </summary>
        [JsonIgnore]
        public bool PersistedSendToAccounting { get; set; }

        /// <summary>
        /// Shown after the label with a colon unless it is blank or "Ok" in any casing. With status
        /// Ok and no HasAccountingRecord the label is empty, so neither ShowAccountingFailure nor
        /// ShowAccountingStatus is true.
        /// </summary>
        public string? AccountingStatusMessage { get; set; }

        public string? AccountingId { get; set; }

        public DateTime? BatchIdentifier { get; set; }

        /// <summary>
        /// Plain-English name for <see cref="AccountingStatusEnum"/>. Display-only, never persisted.
        /// </summary>
        [JsonIgnore]
        public string AccountingStatusLabel => (AccountingStatusEnum)AccountingStatusId switch
        {
            AccountingStatusEnum.Ok => HasAccountingRecord ? "Sent to QuickBooks" : string.Empty,
            AccountingStatusEnum.ConfirmedMatch => "Matched in QuickBooks",
            AccountingStatusEnum.Unapplied => "Sent to QuickBooks, not yet applied to an invoice",
            AccountingStatusEnum.Pending => "Send pending",
            AccountingStatusEnum.Failed => "Send failed",
            AccountingStatusEnum.Ignored => "Ignored by accounting",
            _ => string.Empty,
        };

        /// <summary>
        /// True when the payment's send to accounting failed. Drives the red badge
        /// and the Re-send action.
        /// </summary>
        [JsonIgnore]
        public bool IsAccountingFailed => AccountingStatusId == (int)AccountingStatusEnum.Failed;

        /// <summary>
        /// The full status line shown under the badge, including the reason when one
        /// was recorded (e.g. "Send failed: waiting for the customer's QuickBooks link").
        /// </summary>
        [JsonIgnore]
        public string AccountingStatusDisplay =>
            !string.IsNullOrWhiteSpace(AccountingStatusMessage) && !string.Equals(AccountingStatusMessage, "Ok", StringComparison.OrdinalIgnoreCase)
                ? $"{AccountingStatusLabel}: {AccountingStatusMessage}"
                : AccountingStatusLabel;

        /// <summary>
        /// Computed, never persisted: true for a failed payment that has a status label
        /// to show (red badge, Re-send).
        /// </summary>
        [JsonIgnore]
        public bool ShowAccountingFailure => IsAccountingFailed && AccountingStatusLabel.Length > 0;

        /// <summary>
        /// Computed, never persisted: true for any payment that is not failed and has
        /// a status label to show, split off from <see cref="ShowAccountingFailure"/>.
        /// </summary>
        [JsonIgnore]
        public bool ShowAccountingStatus => !IsAccountingFailed && AccountingStatusLabel.Length > 0;

        /// <summary>
        /// Computed, never persisted: the hover text for each row's send-to-accounting
        /// checkbox. When this payment is split across more than one order in its
        /// company, the text says the checkbox applies to all of those orders.
        /// </summary>
        [JsonIgnore]
        public string SendToggleTooltip => SpansMultipleOrders
            ? $"Send this payment to QuickBooks. It is split across {CompanyOrderCount} orders in this company, " +
                 "so this applies to all of them, not just this order."
            : "Send this payment to QuickBooks. Switch it off to hold it back.";

        /// <summary>
        /// Computed, never persisted: the grid's small secondary line. A check
        /// number is preferred over a reference number because it identifies the
        /// specific check, with ref as the fallback for ACH/wire.
        /// </summary>
        [JsonIgnore]
        public string DetailDisplay
        {
            get
            {
                // Only the first non-blank of check, reference and auth number is shown, and
                // whitespace-only values are skipped. For example, CheckNumber "1042" with a
                // reference also set gives "Check #1042".
                var refInfo = !string.IsNullOrWhiteSpace(CheckNumber) ? $"Check #{CheckNumber}"
                    : !string.IsNullOrWhiteSpace(ReferenceNumber) ? $"Ref: {ReferenceNumber}"
                    : !string.IsNullOrWhiteSpace(AuthNumber) ? $"Auth: {AuthNumber}" : string.Empty;

                // A waived fee is appended after " · " or stands alone. This gives "Auth: 5521 ·
                // Card fee waived", or just "Card fee waived" when no number is set.
                return CcFeeWaived
                    ? (refInfo.Length > 0 ? $"{refInfo} · Card fee waived" : "Card fee waived")
                    : refInfo;
            }
        }

        /// <summary>
        /// The payment's total, used as the base of <see cref="ChargedDisplay"/>.
        /// </summary>
        public decimal PaymentTotal { get; set; }

        /// <summary>
        /// Computed, never persisted: true when this payment has a non-zero card fee
        /// that is not waived.
        /// </summary>
        [JsonIgnore]
        public bool HasCcFee => !CcFeeWaived && CcFee is { } fee && fee != 0m;

        /// <summary>
        /// Plain negation of HasCcFee: true when the fee is null, zero or waived.
        /// </summary>
        [JsonIgnore]
        public bool HasNoCcFee => !HasCcFee;

        /// <summary>
        /// Computed, never persisted: the amount applied to the order, without the card
        /// fee, formatted with two decimals.
        /// </summary>
        [JsonIgnore]
        public string AppliedDisplay => Amount.ToString("0.00");

        /// <summary>
        /// Computed, never persisted: "Fee" plus the applied rate as a percentage
        /// ("Fee (2.93%)") when one applies.
        /// </summary>
        [JsonIgnore]
        public string CcFeeLabel =>
            CcFeeRate is { } r && r != 0m ? $"Fee ({r:0.##%})" : "Fee";

        /// <summary>
        /// Computed, never persisted: the card fee formatted with two decimals.
        /// </summary>
        [JsonIgnore]
        public string CcFeeAmountDisplay => CcFee.GetValueOrDefault().ToString("0.00");

        /// <summary>
        /// Computed, never persisted: the amount charged to the customer, the payment
        /// total plus the card fee.
        /// </summary>
        [JsonIgnore]
        public string ChargedDisplay => (PaymentTotal + CcFee.GetValueOrDefault()).ToString("0.00");

        /// <summary>
        /// Null and 0 both count as no fee in HasCcFee, and both format as "0.00". ChargedDisplay
        /// adds the fee to PaymentTotal while AppliedDisplay shows Amount, so the two figures can
        /// differ. For example, PaymentTotal 100 with a fee of 2.93 shows charged "102.93".
        /// </summary>
        public decimal? CcFee { get; set; }

        /// <summary>
        /// A fraction, not a percent: the "%" format multiplies by 100, so 0.0293 shows "Fee
        /// (2.93%)" and 0.025 shows "Fee (2.5%)". Null or zero leaves the label as "Fee".
        /// </summary>
        public decimal? CcFeeRate { get; set; }

        /// <summary>
        /// True when this payment's card fee is waived. Distinct from
        /// <see cref="CcFee"/> == 0, so a stored fee that was switched off this time
        /// is not erased.
        /// </summary>
        public bool CcFeeWaived { get; set; }

        /// <summary>
        /// Computed, never persisted: true for a card payment that is not voided and has
        /// a positive amount, so it can be voided or refunded.
        /// </summary>
        [JsonIgnore]
        public bool ShowVoidRefund => IsCreditCard && !IsVoided && Amount > 0m;

        /// <summary>
        /// Any card payment is read-only here and is changed through void or refund when
        /// ShowVoidRefund allows.
        /// </summary>
        [JsonIgnore]
        public bool IsEditable => !IsCreditCard && !IsVoided;
        /// <summary>
        /// Manual card payments can be deleted while not voided, even though IsEditable is false
        /// for them. Other card payments never show delete.
        /// </summary>
        [JsonIgnore]
        public bool ShowDelete => IsEditable || (IsManualCard && !IsVoided);

        /// <summary>
        /// Computed, never persisted: true when a deletable row already has an accounting
        /// record, so the grid can warn that removing it also touches QuickBooks.
        /// </summary>
        [JsonIgnore]
        public bool DeleteNeedsAccountingWarning => ShowDelete && HasAccountingRecord;

        /// <summary>
        /// Computed, never persisted: "Void" when the payment can still be voided,
        /// "Refund" otherwise.
        /// </summary>
        [JsonIgnore]
        public string VoidRefundLabel => CanVoid ? "Void" : "Refund";

        /// <summary>
        /// Defaults to 1 so a payment whose count was not filled reads as single-order.
        /// SpansMultipleOrders and the split tooltip need 2 or more; for example, 3 gives "split
        /// across 3 orders".
        /// </summary>
        public int CompanyOrderCount { get; set; } = 1;

        /// <summary>
        /// Defaults to -1 so a payment with no accounting result yet doesn't read as sent.
        /// </summary>
        public int AccountingStatusId { get; set; } = -1;
    }
}
