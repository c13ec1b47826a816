namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>One authority within a tax code (e.g. city 4.712 + county 2.0 under
/// a "Fresno County Tax" code). <see cref="HasAgency"/> = a QBO TaxAgency is
/// registered for this authority; <see cref="RateAccountingId"/> is the QBO
/// TaxRate if already reconciled by auth id.</summary>
public record QboTaxAuthorityDto(
	int TaxAuthorityId,
	string Name,
	decimal Rate,
	bool HasAgency,
	string? RateAccountingId,
	int TaxAuthorityCompanyId = 0,
	int? AgencyId = null
);
