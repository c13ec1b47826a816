/*
 * Order payment terms: days until due as a short, plus discount percent, discount days, discount
 * and charge values.
 */
namespace Galtaro.Data.Dto.Maintenance;

public class OrderTermAdminDto : IHasIntId
{
	public int Id { get; set; }
	public string Name { get; set; } = string.Empty;

	public short DueDays { get; set; }
	public decimal DiscountPercent { get; set; }
	public int DiscountDays { get; set; }
	public decimal Discount { get; set; }
	public decimal Charge { get; set; }
}
