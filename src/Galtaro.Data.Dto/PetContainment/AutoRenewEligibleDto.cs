/*
 * One entity due for auto-renewal, with its plans, the default card on file, and the subtotal,
 * shipping, tax and total amounts.
 */
namespace Galtaro.Data.Dto.PetContainment;

public class AutoRenewEligibleDto
{
    public int EntityId { get; set; }
    public string Name { get; set; } = string.Empty;
    public List<AutoRenewPlanDto> Plans { get; set; } = new();
    public int CompanyId { get; set; }
    public bool HasCardOnFile { get; set; }
    public int DefaultPaymentAccountId { get; set; }
    public string? CardMasked { get; set; }
    public DateOnly? CardExpiration { get; set; }
    public decimal SubTotal { get; set; }
    public decimal Shipping { get; set; }
    /// <summary>
    /// Nullable, unlike the other amounts, so a missing tax estimate stays distinct from zero tax.
    /// </summary>
    public decimal? EstimatedTax { get; set; }
    public decimal Total { get; set; }
    public int ExistingOrderId { get; set; }
}
