/*
 * Admin row pricing battery shipping for a quantity, which defaults to 1.
 */
using System.Globalization;
using System.Text.Json.Serialization;

namespace Galtaro.Data.Dto.Maintenance;

public class BatteryShippingTierAdminDto : IHasIntId
{
	public int Id { get; set; }
	public int Quantity { get; set; } = 1;

	public decimal Price { get; set; }

	/// <summary>
	/// Display-only US-dollar text, so 12.5 becomes $12.50; not written to JSON.
	/// </summary>
	[JsonIgnore]
	public string PriceText => Price.ToString("C2", CultureInfo.GetCultureInfo("en-US"));
}
