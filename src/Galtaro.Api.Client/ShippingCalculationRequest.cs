using Galtaro.Data.Dto.ConsumerActions.Models;

namespace Galtaro.Api.Client;

/// <summary>
/// One battery plan to quote shipping for: the plan product, its start date and how it is delivered.
/// </summary>
public class ShippingCalculationRequest
{
    public int PlanProductId { get; set; }
    public DateOnly StartDate { get; set; }
    public BatteryDeliveryMethodEnum BatteryDeliveryMethod { get; set; }
}
