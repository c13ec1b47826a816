/*
 * Data for renewing battery plans: names, shipping address, tax, shipping and card fee settings,
 * the plan list and saved payment accounts. Names, EntityId and PaymentAccounts are init-only,
 * while address, pricing and Plans stay settable after construction.
 */
using System.Collections.Generic;
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Data.Dto.ConsumerActions.Models;

public record RenewBatteryPlanModelDto
{
    public string CompanyName { get; init; } = string.Empty;
    public int EntityId { get; init; }
    public string ConsumerName { get; init; } = string.Empty;
    public string Address { get; set; } = string.Empty;
    public string City { get; set; }  = string.Empty;
    public string State { get; set; } = string.Empty;
    public string PostalCode { get; set; } = string.Empty;
    public decimal TaxRate { get; set; } = 0.0m;
    public decimal Shipping { get; set; } = 0.0m;
    public bool IsShippingTaxable { get; set; } = false;
    public decimal CCFeePercent {get; set; } = 0.0m;
    public IReadOnlyList<RenewBatteryPlanDto> Plans { get; set; } = Array.Empty<RenewBatteryPlanDto>();
    public IReadOnlyList<CustomerPaymentAccountDto> PaymentAccounts { get; init; } = Array.Empty<CustomerPaymentAccountDto>();
}
