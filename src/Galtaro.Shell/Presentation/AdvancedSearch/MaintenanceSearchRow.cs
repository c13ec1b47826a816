using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using Microsoft.UI.Xaml;
using Galtaro.Data.Dto.Products.Search;

namespace Galtaro.Shell.Presentation.AdvancedSearch;

/// <summary>
/// A presentation-friendly wrapper around <see cref="AdvancedMaintenanceSearchRowDto"/>.
/// Bag types are resolved against the shared type cache, and dates are pre-formatted for
/// display. The raw DTO stays available via <see cref="Source"/> so the Custom-column
/// setting can bind to any of its properties.
/// </summary>
[DynamicallyAccessedMembers(DynamicallyAccessedMemberTypes.PublicProperties)]
public sealed class MaintenanceSearchRow
{
	/// <summary>Fixed number of address bands.</summary>
	public const int AddressSlotCount = 6;

	/// <summary>
	/// Band k maps to address slot k; SetValue uses OrderSearchRow.AddressComponent as the index,
	/// so both row types share one component layout.
	/// </summary>
	private readonly SearchBandValue[] _addressBands = new SearchBandValue[AddressSlotCount];

	/// <summary>Raw DTO for Custom-column bindings that reach beyond the curated properties.</summary>
	public AdvancedMaintenanceSearchRowDto Source { get; private init; } = new AdvancedMaintenanceSearchRowDto();

	/// <summary>Entity tags, one per line (tooltip).</summary>
	public string TagsDisplay { get; private set; } = string.Empty;

	/// <summary>The first resolved tag alone (cell — the tooltip carries the rest).</summary>
	public string Tags { get; private set; } = string.Empty;

	/// <summary>Creates a row with all address bands empty.</summary>
	public MaintenanceSearchRow()
	{
		// Every band is created up front so Band0..Band5 are never null, even when fewer address
		// slots are configured; unconfigured bands stay empty.
		_addressBands[0] = new SearchBandValue();
		_addressBands[1] = new SearchBandValue();
		_addressBands[2] = new SearchBandValue();
		_addressBands[3] = new SearchBandValue();
		_addressBands[4] = new SearchBandValue();
		_addressBands[5] = new SearchBandValue();
	}

	/// <summary>Address band 0.</summary>
	public SearchBandValue Band0 => _addressBands[0];

	/// <summary>Address band 1.</summary>
	public SearchBandValue Band1 => _addressBands[1];

	/// <summary>Address band 2.</summary>
	public SearchBandValue Band2 => _addressBands[2];

	/// <summary>Address band 3.</summary>
	public SearchBandValue Band3 => _addressBands[3];

	/// <summary>Address band 4.</summary>
	public SearchBandValue Band4 => _addressBands[4];

	/// <summary>Address band 5.</summary>
	public SearchBandValue Band5 => _addressBands[5];

	/// <summary>Entity id — the entity-level jump target for the Customer column.</summary>
	public int EntityId => Source.CustomerEntityId;

	/// <summary>Customer.</summary>
	public string Customer => Source.CustomerFileAs;

	/// <summary>Territory.</summary>
	public string Territory => Source.CustomerTerritory ?? string.Empty;

	/// <summary>County.</summary>
	public string County => Source.CustomerCounty ?? string.Empty;

	/// <summary>Order number.</summary>
	public int OrderId => Source.OrderId;

	/// <summary>'#'-prefixed order number.</summary>
	public string OrderNumber => $"#{Source.OrderId}";

	/// <summary>Order number (sort value).</summary>
	public int OrderNumberValue => Source.OrderId;

	/// <summary>Order date, formatted.</summary>
	public string OrderDate => FormatDate(Source.OrderDate);

	/// <summary>Order date (sort value).</summary>
	public DateTime? OrderDateValue => ToDateTime(Source.OrderDate);

	/// <summary>Installed date, formatted.</summary>
	public string InstalledDate => FormatDate(Source.InstalledDate);

	/// <summary>Installed date (sort value).</summary>
	public DateTime? InstalledDateValue => ToDateTime(Source.InstalledDate);

	/// <summary>
	/// SKU and description as one column value — the two are always shown together, and a
	/// row whose <c>ProductDescription</c> is blank renders as the bare SKU with no
	/// trailing dash.
	/// </summary>
	public string Product => string.Join(" — ",
		new[] { Source.Sku?.Trim(), Source.ProductDescription?.Trim() }
			.Where(s => !string.IsNullOrWhiteSpace(s))
			.Distinct(StringComparer.OrdinalIgnoreCase));

	/// <summary>Serial number.</summary>
	public string SerialNumber => Source.SerialNumber ?? string.Empty;

	/// <summary>Service SKU and description as one dash-joined column value.</summary>
	public string Service => string.Join(" — ",
		new[] { Source.ServiceSku?.Trim(), Source.ServiceDescription?.Trim() }
			.Where(s => !string.IsNullOrWhiteSpace(s))
			.Distinct(StringComparer.OrdinalIgnoreCase));

	/// <summary>Months between services: <c>"N months"</c>, singular <c>"1 month"</c>.</summary>
	public string Every
	{
		// Null ScheduleMonths shows blank, while EveryValue sorts it as 0; 1 gives "1 month", 3
		// gives "3 months", and 0 gives "0 months".
		get => Source.ScheduleMonths is { } n ? (n == 1 ? "1 month" : $"{n} months") : string.Empty;
	}

	/// <summary>Every-months count (sort value).</summary>
	public int EveryValue => Source.ScheduleMonths ?? 0;

	/// <summary>Next service date, formatted.</summary>
	public string NextService => FormatDate(Source.NextServiceDate);

	/// <summary>Next service date (sort value).</summary>
	public DateTime? NextServiceValue => ToDateTime(Source.NextServiceDate);

	/// <summary>"Inactive" or "Active".</summary>
	public string Status => Source.IsInactive ? "Inactive" : "Active";

	/// <summary>
	/// Builds a maintenance-search row, resolving the tag ids against the supplied name
	/// resolver (the shared type cache).
	/// </summary>
	public static MaintenanceSearchRow From(AdvancedMaintenanceSearchRowDto dto, Func<string, int, string> resolveName)
		=> From(dto, Array.Empty<int>(), Array.Empty<GridLength>(), resolveName);

	/// <summary>
	/// Builds a maintenance-search row and flattens its customer address set into the
	/// address bands. Band <c>k</c> carries the addresses of the type in slot <c>k</c>.
	/// </summary>
	public static MaintenanceSearchRow From(AdvancedMaintenanceSearchRowDto dto, IReadOnlyList<int> addressSlots, IReadOnlyList<GridLength> bandWidths, Func<string, int, string> resolveName)
	{
		// Source is init-only, so it can be set only here; the tag and band steps below read from
		// the same dto.
		var row = new MaintenanceSearchRow { Source = dto };

		// Tags whose names resolve blank are dropped before Join, so Tags is the first tag that
		// resolves, not the first id.
		var tags = dto.CustomerTagIds.Select(id => resolveName("EntityTagDto", id))
			.Where(s => !string.IsNullOrWhiteSpace(s)).ToList();
		(row.TagsDisplay, row.Tags) = Join(tags);

		// Slots beyond AddressSlotCount are ignored, and bands past addressSlots.Count keep their
		// empty values; 8 slots fill bands 0 through 5 only.
		for (var k = 0; k < addressSlots.Count && k < AddressSlotCount; k++)
		{
			var typeId = addressSlots[k];
			// Several addresses can share a type, so each component becomes one line per address;
			// ToList stops the filter running again for each component.
			var typed = dto.CustomerAddresses.Where(a => a.AddressTypeId == typeId).ToList();
			var band = row._addressBands[k];
			band.SetValue((int)OrderSearchRow.AddressComponent.Street, JoinLines(typed.Select(AddressFormat.Street)));
			// City and State are trimmed here, while Street and PostalCode go through
			// AddressFormat; JoinLines then drops the blank ones.
			band.SetValue((int)OrderSearchRow.AddressComponent.City, JoinLines(typed.Select(a => a.City?.Trim() ?? string.Empty)));
			band.SetValue((int)OrderSearchRow.AddressComponent.State, JoinLines(typed.Select(a => a.State?.Trim() ?? string.Empty)));
			band.SetValue((int)OrderSearchRow.AddressComponent.PostalCode, JoinLines(typed.Select(AddressFormat.PostalCode)));
			// Widths are set only on the bands that get filled.
			band.SetWidths(bandWidths);
		}
		return row;
	}

	/// <summary>
	/// The "d" format follows the current culture, so this text can change with the user's locale;
	/// sort by OrderDateValue and the other Value properties instead.
	/// </summary>
	private static string FormatDate(DateOnly? d) => d.HasValue ? d.Value.ToString("d", CultureInfo.CurrentCulture) : string.Empty;

	/// <summary>
	/// Midnight is used so dates compare by day alone when sorted.
	/// </summary>
	private static DateTime? ToDateTime(DateOnly? d) => d.HasValue ? d.Value.ToDateTime(TimeOnly.MinValue) : null;

	private static string Money(decimal v) => v.ToString("C2", CultureInfo.CurrentCulture);

	/// <summary>
	/// Display holds every value, one per line, for the tooltip; First is the cell text; an empty
	/// list gives two empty strings.
	/// </summary>
	private static (string Display, string First) Join(IReadOnlyList<string> values)
		=> values.Count == 0
			? (string.Empty, string.Empty)
			: (string.Join(Environment.NewLine, values), values[0]);

	/// <summary>The text the Customer cell's entity jump navigates with.</summary>
	public string EntityJumpText => Customer;

	/// <summary>The text the Order cell's order jump navigates with.</summary>
	public string OrderJumpText => OrderNumber;

	// Joins the non-blank values, one per line.
	private static string JoinLines(IEnumerable<string> values)
	{
		// Blank values are dropped so an address with no city adds no empty line.
		var list = values.Where(v => !string.IsNullOrWhiteSpace(v)).ToList();
		return list.Count == 0 ? string.Empty : string.Join(Environment.NewLine, list);
	}
}
