/*
 * Admin row for a source under a promotion type, with dates, an inactive flag, quantity and cost.
 */
namespace Galtaro.Data.Dto.Maintenance;

public class SourceAdminDto : IHasIntId
{
	public int Id { get; set; }
	public int PromotionTypeId { get; set; }
	public string? PromotionTypeName { get; set; }

	public string Name { get; set; } = string.Empty;
	/// <summary>
	/// StartDate is set to today's local date when the object is created. EndDate stays null unless
	/// set.
	/// </summary>
	public DateOnly StartDate { get; set; } = DateOnly.FromDateTime(DateTime.Today);
	public DateOnly? EndDate { get; set; }
	public bool IsInactive { get; set; } = false;
	public int Quantity { get; set; } = 0;
	public decimal Cost { get; set; } = 0;
}
