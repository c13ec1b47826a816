/*
 * Describes one maintenance item for customer equipment: its next service date, an optional last
 * service date, a schedule number, an inactive flag and a list of past service entries.
 * SkuSubLabel is the only computed member.
 */
using System.Text.Json.Serialization;

namespace Galtaro.Data.Dto.Entities;

public class EquipmentMaintenanceDto {
	public int CustomerEquipmentMaintenanceId { get; set; }
	public string Description { get; set; } = string.Empty;
	public string Sku { get; set; } = string.Empty;
	public DateOnly NextServiceDate { get; set; }
	public int Schedule { get; set; }
	/// <summary>
	/// System.Text.Json skips this property. It returns Sku only when Sku is not blank and, after
	/// trimming and ignoring case, differs from Description. For example, Sku "AB1" with
	/// Description " ab1 " gives an empty string, while Description "Filter" gives "AB1". The
	/// untrimmed Sku is what gets returned.
	/// </summary>
	[JsonIgnore]
	public string SkuSubLabel =>
		!string.IsNullOrWhiteSpace(Sku)
		&& !string.Equals(Sku.Trim(), Description?.Trim(), StringComparison.OrdinalIgnoreCase)
			? Sku
			: string.Empty;

	public bool IsInactive { get; set; }
	public DateOnly? LastServiceDate { get; set; }
	public List<EquipmentServiceHistoryDto> ServiceHistory { get; set; } = [];
}

public class EquipmentServiceHistoryDto {
	public int OrderId { get; set; }
	public string Sku { get; set; } = string.Empty;
	public string Description { get; set; } = string.Empty;
	public DateOnly ServiceDate { get; set; }
	public bool IsDefinitive { get; set; }
}
