/*
 * Describes a tax code resolved before invoice sync, deriving its combined rate and agency
 * coverage from its authorities.
 */
namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>Resolved tax-code entry on an invoice-preflight entity.</summary>
public record QboInvoicePreflightTaxCodeDto(
	int TaxCodeId,
	string Name,
	string? AccountingId,
	bool NeedsCreate,
	int TaxCodeCompanyId,
	IReadOnlyList<QboTaxAuthorityDto> Authorities,
	string? SuggestedAgencyId = null
)
{
	/// <summary>
	/// Sums authority rates, so 4.712 plus 2.0 gives 6.712; an empty list gives 0.
	/// </summary>
	public decimal EffectiveRate => Authorities.Sum(a => a.Rate);
	/// <summary>
	/// True when any authority lacks an agency; false for an empty list.
	/// </summary>
	public bool HasUnmappedAgency => Authorities.Any(a => !a.HasAgency);
}
