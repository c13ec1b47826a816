namespace Galtaro.Data.Dto.Payments
{
    public class PaymentProcessResultDto
    {
        public int PaymentId { get; set; }
        public bool Approved { get; set; }
        /// <summary>
        /// Starts empty rather than null, so callers can show it without a null check.
        /// </summary>
        public string ProcessorResult { get; set; } = string.Empty;
        /// <summary>
        /// Null is distinct from zero here: no saved account id was returned.
        /// </summary>
        public int? SavedPaymentAccountId { get; set; }

        /// <summary>
        /// The service-fee amount charged on top of the payment, carried back so
        /// the Web controller can fold it into the QuickBooks sync payload
        /// without re-deriving it from <c>CompanyPaymentProcessorAccount</c>
        /// (which may have changed between AuthCapture and the follow-up sync).
        /// Zero when no fee applied.
        /// </summary>
        public decimal CcFee { get; set; }
    }
}
