/*
 * Request body for renewing battery plans: the entity, tax rate, shipping, card fee and total, a
 * payment payload, and the chosen plans, each with its new start date and delivery method.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.ConsumerActions.Actions;
using Galtaro.Data.Dto.ConsumerActions.Enums;
using Galtaro.Data.Dto.Payments;

namespace Galtaro.Data.Dto.ConsumerActions.Models
{
    public record RenewBatteryPlanPostRequestDto
    {
        public int EntityId { get; init; }
        public decimal TaxRate { get; set; } = 0.0m;
        public decimal Shipping { get; set; } = 0.0m;
        public decimal CCFee { get; set; } = 0.0m;
        public decimal Total { get; set; }
        /// <summary>
        /// The interface type is read and written through PaymentPayloadConverter; when no value is
        /// given, it defaults to a new PaymentProcessCash.
        /// </summary>
        [JsonConverter(typeof(PaymentPayloadConverter))]
        public IPaymentPayload PaymentPayload { get; set; } = new PaymentProcessCash();
        /// <summary>
        /// Defaults to an empty array, so an absent list never reads as null.
        /// </summary>
        public IReadOnlyList<SelectedRenewBatteryPlanDto> Plans { get; set; } = Array.Empty<SelectedRenewBatteryPlanDto>();
    }

    public record SelectedRenewBatteryPlanDto
    {
        public int PlanId { get; init; }
        public DateOnly NewStartDate { get; init; }
        public BatteryDeliveryMethodEnum DeliveryMethod { get; init; }
    }
}
