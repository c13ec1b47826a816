using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.Linq;
using Microsoft.UI.Xaml;
using Galtaro.Data.Dto.Orders.Search;

namespace Galtaro.Shell.Presentation.AdvancedSearch;

/// <summary>
/// A presentation-friendly wrapper around <see cref="AdvancedOrderSearchRowDto"/>. Bag type
/// ids are resolved against the shared type cache, and dates/money are pre-formatted.
/// </summary>
[DynamicallyAccessedMembers(DynamicallyAccessedMemberTypes.PublicProperties)]
public sealed class OrderSearchRow
{
	/// <summary>Fixed number of role slots.</summary>
	public const int RoleSlotCount = 12;

	/// <summary>Fixed number of address bands.</summary>
	public const int AddressSlotCount = 6;

	/// <summary>
	/// _role[k] is the first name in _roleValues[k]; From sets both together so R{k} and RD{k}
	/// always agree.
	/// </summary>
	private readonly string[] _role = new string[RoleSlotCount];
	private readonly List<string>[] _roleValues = new List<string>[RoleSlotCount];

	/// <summary>
	/// Bands come from the fixed AddressSlotCount; Band0..Band5 assume exactly six.
	/// </summary>
	private readonly SearchBandValue[] _bands = new SearchBandValue[AddressSlotCount];

	/// <summary>The raw row DTO.</summary>
	public AdvancedOrderSearchRowDto Source { get; private init; } = new AdvancedOrderSearchRowDto();

	/// <summary>The customer's source, with its code in parentheses.</summary>
	public string CustomerSource { get; private set; } = string.Empty;

	/// <summary>Entity tags, one per line (tooltip).</summary>
	public string TagsDisplay { get; private set; } = string.Empty;

	/// <summary>The first resolved tag alone (cell — the tooltip carries the rest).</summary>
	public string Tags { get; private set; } = string.Empty;

	/// <summary>Order type — the DTO's name first, the shared name cache second.</summary>
	public string OrderType { get; private set; } = string.Empty;

	/// <summary>Order status — resolved against the shared type cache.</summary>
	public string OrderStatus { get; private set; } = string.Empty;

	/// <summary>Order category — resolved against the shared type cache.</summary>
	public string OrderCategory { get; private set; } = string.Empty;

	/// <summary>Source promotion.</summary>
	public string SourcePromotion { get; private set; } = string.Empty;

	/// <summary>Creates a row with empty role slots and address bands.</summary>
	public OrderSearchRow()
	{
		// Every slot starts empty so the R, RD and Band properties are never null, even when From
		// fills fewer slots.
		for (var k = 0; k < RoleSlotCount; k++)
		{
			_role[k] = string.Empty;
			_roleValues[k] = new List<string>();
		}
		for (var k = 0; k < AddressSlotCount; k++)
		{
			_bands[k] = new SearchBandValue();
		}
	}

	/// <summary>Entity id — the entity-level jump target for the Customer column.</summary>
	public int EntityId => Source.CustomerEntityId;

	/// <summary>Order id — the order-level jump target for the Order column.</summary>
	public int OrderId => Source.Id;

	/// <summary>Customer.</summary>
	public string Customer => Source.CustomerFileAs;

	/// <summary>The customer's full name (tooltip).</summary>
	public string CustomerFullName => Source.CustomerFullName ?? string.Empty;

	/// <summary>Territory.</summary>
	public string Territory => Source.CustomerTerritory ?? string.Empty;

	/// <summary>County.</summary>
	public string County => Source.CustomerCounty ?? string.Empty;

	/// <summary>Order number.</summary>
	public string OrderNumber => $"#{Source.Id}";

	/// <summary>Order number (sort value).</summary>
	public int OrderNumberValue => Source.Id;

	/// <summary>Order date, formatted.</summary>
	public string OrderDate => FormatDate(Source.OrderDate);

	/// <summary>Order date (sort value).</summary>
	public DateTime? OrderDateValue => ToDateTime(Source.OrderDate);

	/// <summary>Installed date, formatted.</summary>
	public string InstalledDate => FormatDate(Source.InstalledDate);

	/// <summary>Installed date (sort value).</summary>
	public DateTime? InstalledDateValue => ToDateTime(Source.InstalledDate);

	/// <summary>Taxable amount, formatted as currency.</summary>
	public string Taxable => Money(Source.TaxableTotal);

	/// <summary>Taxable amount (sort value).</summary>
	public decimal TaxableValue => Source.TaxableTotal;

	/// <summary>Non-taxable amount, formatted as currency.</summary>
	public string NonTaxable => Money(Source.NonTaxableTotal);

	/// <summary>Non-taxable amount (sort value).</summary>
	public decimal NonTaxableValue => Source.NonTaxableTotal;

	/// <summary>Subtotal, formatted as currency.</summary>
	public string SubTotal => Money(Source.SubTotal);

	/// <summary>Subtotal (sort value).</summary>
	public decimal SubTotalValue => Source.SubTotal;

	/// <summary>Tax total, formatted as currency.</summary>
	public string TaxTotal => Money(Source.TaxTotal);

	/// <summary>Tax total (sort value).</summary>
	public decimal TaxTotalValue => Source.TaxTotal;

	/// <summary>Total, formatted as currency.</summary>
	public string Total => Money(Source.Total);

	/// <summary>Total (sort value).</summary>
	public decimal TotalValue => Source.Total;

	/// <summary>Balance, formatted as currency.</summary>
	public string Balance => Money(Source.Balance);

	/// <summary>Balance (sort value).</summary>
	public decimal BalanceValue => Source.Balance;

	/// <summary>Role 0 names, one per line.</summary>
	public string RD0 => JoinValues(_roleValues[0]);

	/// <summary>Role 1 names, one per line.</summary>
	public string RD1 => JoinValues(_roleValues[1]);

	/// <summary>Role 2 names, one per line.</summary>
	public string RD2 => JoinValues(_roleValues[2]);

	/// <summary>Role 3 names, one per line.</summary>
	public string RD3 => JoinValues(_roleValues[3]);

	/// <summary>Role 4 names, one per line.</summary>
	public string RD4 => JoinValues(_roleValues[4]);

	/// <summary>Role 5 names, one per line.</summary>
	public string RD5 => JoinValues(_roleValues[5]);

	/// <summary>Role 6 names, one per line.</summary>
	public string RD6 => JoinValues(_roleValues[6]);

	/// <summary>Role 7 names, one per line.</summary>
	public string RD7 => JoinValues(_roleValues[7]);

	/// <summary>Role 8 names, one per line.</summary>
	public string RD8 => JoinValues(_roleValues[8]);

	/// <summary>Role 9 names, one per line.</summary>
	public string RD9 => JoinValues(_roleValues[9]);

	/// <summary>Role 10 names, one per line.</summary>
	public string RD10 => JoinValues(_roleValues[10]);

	/// <summary>Role 11 names, one per line.</summary>
	public string RD11 => JoinValues(_roleValues[11]);

	/// <summary>Role 0 primary name.</summary>
	public string R0 => _role[0];

	/// <summary>Role 1 primary name.</summary>
	public string R1 => _role[1];

	/// <summary>Role 2 primary name.</summary>
	public string R2 => _role[2];

	/// <summary>Role 3 primary name.</summary>
	public string R3 => _role[3];

	/// <summary>Role 4 primary name.</summary>
	public string R4 => _role[4];

	/// <summary>Role 5 primary name.</summary>
	public string R5 => _role[5];

	/// <summary>Role 6 primary name.</summary>
	public string R6 => _role[6];

	/// <summary>Role 7 primary name.</summary>
	public string R7 => _role[7];

	/// <summary>Role 8 primary name.</summary>
	public string R8 => _role[8];

	/// <summary>Role 9 primary name.</summary>
	public string R9 => _role[9];

	/// <summary>Role 10 primary name.</summary>
	public string R10 => _role[10];

	/// <summary>Role 11 primary name.</summary>
	public string R11 => _role[11];

	/// <summary>Address band 0.</summary>
	public SearchBandValue Band0 => _bands[0];

	/// <summary>Address band 1.</summary>
	public SearchBandValue Band1 => _bands[1];

	/// <summary>Address band 2.</summary>
	public SearchBandValue Band2 => _bands[2];

	/// <summary>Address band 3.</summary>
	public SearchBandValue Band3 => _bands[3];

	/// <summary>Address band 4.</summary>
	public SearchBandValue Band4 => _bands[4];

	/// <summary>Address band 5.</summary>
	public SearchBandValue Band5 => _bands[5];

	/// <summary>Binding path of the role slot's all-names property.</summary>
	public static string RoleDisplayPath(int slot) => $"RD{slot}";

	/// <summary>Binding path of the role slot's primary-name property.</summary>
	public static string RoleOperationPath(int slot) => $"R{slot}";

	/// <summary>
	/// Builds an order-search row from its DTO, filling the address bands from the given
	/// address-type slots and the role columns from the given role slots.
	/// </summary>
	public static OrderSearchRow From(AdvancedOrderSearchRowDto dto, IReadOnlyList<int> roleSlots, IReadOnlyList<int> addressSlots, IReadOnlyList<GridLength> bandWidths, Func<string, int, string> resolveName)
	{
		// Starts from the core row so tags, source and type names are set before the slot columns
		// are added.
		var row = From(dto, resolveName);

		// Slots beyond AddressSlotCount are ignored; bands with no configured slot stay empty.
		for (var k = 0; k < addressSlots.Count && k < AddressSlotCount; k++)
		{
			var typeId = addressSlots[k];
			// All addresses of this slot's type go into one band, one line per address for each
			// component.
			var typed = dto.CustomerAddresses.Where(a => a.AddressTypeId == typeId).ToList();
			var band = row._bands[k];
			// Blank values are removed before JoinValues, which does not filter them itself.
			band.SetValue((int)AddressComponent.Street, JoinValues(typed.Select(AddressFormat.Street).Where(v => !string.IsNullOrWhiteSpace(v)).ToList()));
			band.SetValue((int)AddressComponent.City, JoinValues(typed.Select(a => a.City?.Trim() ?? string.Empty).Where(v => v.Length > 0).ToList()));
			band.SetValue((int)AddressComponent.State, JoinValues(typed.Select(a => a.State?.Trim() ?? string.Empty).Where(v => v.Length > 0).ToList()));
			band.SetValue((int)AddressComponent.PostalCode, JoinValues(typed.Select(AddressFormat.PostalCode).Where(v => !string.IsNullOrWhiteSpace(v)).ToList()));
			// Widths are applied only to the bands filled here.
			band.SetWidths(bandWidths);
		}

		// Role slots work like address slots: index k feeds RD{k} and R{k}, and slots beyond
		// RoleSlotCount are ignored.
		for (var k = 0; k < roleSlots.Count && k < RoleSlotCount; k++)
		{
			var roleId = roleSlots[k];
			// Only role entities with a positive EntityId and a non-blank FileAs are kept, in DTO
			// order, so the primary name is the first valid entry.
			var values = dto.RoleEntities
				.Where(re => re.OrderRoleId == roleId && re.EntityId > 0 && !string.IsNullOrWhiteSpace(re.FileAs))
				.Select(re => re.FileAs)
				.ToList();
			row._roleValues[k] = values;
			// A role with no valid entities shows blank in both its cell and its tooltip.
			row._role[k] = values.Count == 0 ? string.Empty : values[0];
		}

		return row;
	}

	/// <summary>Core order fields only — no role or address columns.</summary>
	public static OrderSearchRow From(AdvancedOrderSearchRowDto dto, Func<string, int, string> resolveName)
	{
		// Source can only be set by the initializer, so each From overload builds its row here.
		var row = new OrderSearchRow { Source = dto };

		var tags = dto.CustomerTagIds.Select(id => resolveName("EntityTagDto", id))
			.Where(s => !string.IsNullOrWhiteSpace(s)).ToList();
		// Blank tag names are already dropped, so the tooltip has no empty lines and Tags is the
		// first tag that resolves.
		row.TagsDisplay = tags.Count == 0 ? string.Empty : string.Join(Environment.NewLine, tags);
		row.Tags = tags.Count == 0 ? string.Empty : tags[0];

		// Customer Source shows its code as "Name (Code)".
		var source = dto.CustomerSource;
		// A blank code leaves the source as it is; a blank source with a code "X" gives "(X)", and
		// a source "Web" with "X" gives "Web (X)".
		if (!string.IsNullOrWhiteSpace(dto.CustomerSourceCode))
		{
			source = string.IsNullOrWhiteSpace(source) ? "(" + dto.CustomerSourceCode + ")" : source + " (" + dto.CustomerSourceCode + ")";
		}
		// CustomerSource may be null when no code is set, so fall back to empty.
		row.CustomerSource = source ?? string.Empty;

		// A non-empty DTO name wins over the cache; an empty one falls back to the cache using
		// OrderTypeId.
		row.OrderType = string.IsNullOrEmpty(dto.OrderTypeName)
			? resolveName("OrderTypeDto", dto.OrderTypeId)
			: dto.OrderTypeName;
		// These three come from the cache alone, and the result is stored as returned.
		row.OrderStatus = resolveName("OrderStatusDto", dto.OrderStatusId);
		row.OrderCategory = resolveName("OrderCategoryDto", dto.OrderCategoryId);
		row.SourcePromotion = resolveName("PromotionDto", dto.PromotionId);

		return row;
	}

	private static string FormatDate(DateOnly? d) => d.HasValue ? d.Value.ToString("d", CultureInfo.CurrentCulture) : string.Empty;

	private static DateTime? ToDateTime(DateOnly? d) => d.HasValue ? d.Value.ToDateTime(TimeOnly.MinValue) : null;

	private static string Money(decimal v) => v.ToString("C2", CultureInfo.CurrentCulture);

	/// <summary>
	/// Callers must pass lists already free of blanks; nothing is filtered here.
	/// </summary>
	private static string JoinValues(IReadOnlyList<string> values) => values.Count == 0 ? string.Empty : string.Join(Environment.NewLine, values);

	private static string First(IReadOnlyList<string> values) => values.Count == 0 ? string.Empty : values[0];

	/// <summary>
	/// Which subfield of an address a band value holds.
	/// </summary>
	public enum AddressComponent
	{
		/// <summary>
		/// The band index comes from this order: reordering the members moves every band's
		/// subfields in both row types.
		/// </summary>
		Street,
		City,
		State,
		PostalCode,
	}

	/// <summary>The text the Customer cell's entity jump navigates with.</summary>
	public string EntityJumpText => Customer;

	/// <summary>The text the Order cell's order jump navigates with.</summary>
	public string OrderJumpText => OrderNumber;
}
