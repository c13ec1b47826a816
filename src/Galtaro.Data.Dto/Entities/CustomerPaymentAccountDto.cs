/*
 * Carries one stored payment account of an entity: masked and full account numbers, routing
 * number, expiration, default flag and an optional payment method record, all settable without
 * checks.
 */
using Galtaro.Data.Dto.Payments;

namespace Galtaro.Data.Dto.Entities
{
    public sealed record CustomerPaymentAccountDto
    {
        public int Id { get; set; }

        public int EntityId { get; set; }

        public int PaymentMethodId { get; set; }

        public string? Name { get; set; }

        public string? AccountNumberMasked { get; set; }

        public string? AccountNumber { get; set; }

        public string? RoutingNumber { get; set; }

        public bool IsDefault { get; set; }

        /// <summary>
        /// DateOnly is not nullable, so an unset expiration reads as DateOnly.MinValue, not null.
        /// </summary>
        public DateOnly ExpirationDate { get; set; }

        public PaymentMethodDto? PaymentMethod { get; set; }

        public bool CcFeeApplies { get; set; }
    }
}
