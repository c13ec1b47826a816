/*
 * Percentage multiplier for one price plan at one price level, with optional display names.
 */
namespace Galtaro.Data.Dto.Maintenance;

public class PriceMultiplierAdminDto : IHasIntId
{
	public int Id { get; set; }
	public int PricePlanId { get; set; }
	public string? PricePlanName { get; set; }
	public int PriceLevelId { get; set; }
	public string? PriceLevelName { get; set; }

	public decimal MultiplierPercent { get; set; }
}
