using System.Linq;

using Galtaro.Data.Dto.Taxes;

namespace Galtaro.Shell.Presentation.Administration;

/// <summary>
/// Row wrapper for one region's recorded change dates, with the display
/// text computed here; the grid stays dumb.
/// </summary>
public sealed class SalesTaxStateRow(TaxRegionChangeDto dto)
{
	/// <summary>
	/// Kept as given; every computed property below reads from it, so the texts are only as current
	/// as this object.
	/// </summary>
	public TaxRegionChangeDto Dto { get; } = dto;

	public string Region => Dto.Region;

	/// <summary>
	/// Change date in force: the latest recorded date on or before today.
	/// InForce is the client's own read of the server's date list, never a
	/// stored flag.
	/// </summary>
	public TaxRegionChangeDateDto? InForce =>
		Dto.Dates
			.Where(d => d.EffectiveDate <= DateOnly.FromDateTime(DateTime.Today))
			.OrderByDescending(d => d.EffectiveDate)
			.ThenByDescending(d => d.Id)
			.FirstOrDefault();

	/// <summary>
	/// A region without sales tax says so before the in-force date is looked at, so its dates are
	/// never shown.
	/// </summary>
	public string CurrentText =>
		Dto.NoSalesTax
			? "No sales tax"
			: InForce switch
			{
				{ Source: "Rollout" } d => $"Rollout {d.EffectiveDate:M/d/yyyy}",
				TaxRegionChangeDateDto d => $"Changed {d.EffectiveDate:M/d/yyyy}",
				null => "No change recorded"
			};

	/// <summary>
	/// The next change is added only when the server gives one; the source label is always shown
	/// for taxed regions.
	/// </summary>
	public string SubText =>
		Dto.NoSalesTax
			? "Not tracked"
			: (Dto.NextChangeDate is { } d
				? $"Next {d:M/d/yyyy} · {(Dto.IsSst ? "SST files" : "Avalara tables")}"
				: (Dto.IsSst ? "SST files" : "Avalara tables"));

	public string Summary
	{
		get
		{
			var basis = Dto.NoSalesTax
				? "No general sales tax; no dates are added automatically."
				: Dto.IsSst
					? $"Streamlined Sales Tax state: dates come from its published files ({Dto.SstRateFile ?? "not read yet"}{(Dto.SstBoundaryFile is null ? "" : ", " + Dto.SstBoundaryFile)})."
					: "Compared month to month in Avalara's per-ZIP rate tables: a month whose rates differ is recorded as a change (quarter starts if that feed stops).";

			var inForceText = Dto.NoSalesTax
				? ""
				: InForce switch
				{
					{ Source: "Rollout" } f => $"No change since rollout on {f.EffectiveDate:M/d/yyyy}: lookups made since then are reused (at most 12 months).",
					TaxRegionChangeDateDto f => $"Last changed {f.EffectiveDate:M/d/yyyy}: lookups made since then are reused (at most 12 months).",
					null => "No change in force yet: lookups are reused from this quarter."
				};

			var nextText = Dto.NextChangeDate is { } c ? $" Next change {c:M/d/yyyy}." : "";

			// Trim drops the leading space when both in-force and next texts are empty, as for a
			// no-tax region.
			return (inForceText + nextText + " " + basis).Trim();
		}
	}
}

/// <summary>
/// One recorded change date rendered as text, with the in-force state
/// supplied by the caller.
/// </summary>
public sealed class SalesTaxDateRow(TaxRegionChangeDateDto dto, bool inForce)
{
	public int Id => dto.Id;

	public string DateText => dto.EffectiveDate.ToString("M/d/yyyy");

	/// <summary>
	/// "In effect" comes from the caller, so only a date not in force is sorted by today: later is
	/// Upcoming, today or earlier is Superseded.
	/// </summary>
	public string StateText =>
		inForce
			? "In effect"
			: (dto.EffectiveDate > DateOnly.FromDateTime(DateTime.Today)
				? "Upcoming"
				: "Superseded");

	public string SourceText =>
		dto.Source switch
		{
			"SstFiles" => "SST files",
			"Avalara" => "Avalara tables",
			"Quarterly" => "Quarter start",
			"Manual" => "Added by hand",
			"Rollout" => "Rollout",
			_ => dto.Source
		};

	public string NoteText =>
		string.IsNullOrWhiteSpace(dto.Note)
			? $"Recorded {dto.CreateTime:g}"
			: $"{dto.Note} · recorded {dto.CreateTime:g}";
}
