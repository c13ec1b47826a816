/*
 * One renewable battery plan with its current and new date ranges, product, SKU, price and
 * delivery method.
 */
using System;

namespace Galtaro.Data.Dto.ConsumerActions.Models
{
    public record RenewBatteryPlanDto
    {
        public int PlanId { get; init; }
        /// <summary>
        /// DeliveryMethod and Price use set rather than init, so they can change after construction
        /// while the other members stay fixed.
        /// </summary>
        public BatteryDeliveryMethodEnum DeliveryMethod { get; set; }
        public int OrderId { get; init; }
        public string PetName { get; init; } = string.Empty;
        public DateOnly StartDate { get; init; }
        public DateOnly EndDate { get; init; }
        public DateOnly NewStartDate { get; init; }
        public DateOnly NewEndDate { get; init; }
        public int ProductId { get; init; }
        public string Sku { get; init; } = string.Empty;
        public decimal Price { get; set; }
        public string Description { get; init; } = string.Empty;
    }
}
