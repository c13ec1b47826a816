using Galtaro.Data.Dto.QuickBooksOnline;
using QuickBooksOnline.Presentation.Shared;

namespace QuickBooksOnline.Presentation.InvoiceSend;

/// <summary>
/// One tax authority of a tax code, with the QuickBooks tax agency it reports to. The agency picker
/// of the row offers QuickBooks' own agencies.
/// </summary>
public sealed class InvoiceSendTaxAuthorityRow : QboRowBase
{
	private int? _agencyId;
	private IReadOnlyList<QboTaxAgencyDto> _agencies = Array.Empty<QboTaxAgencyDto>();

	public InvoiceSendTaxAuthorityRow(QboTaxAuthorityDto dto)
	{
		TaxAuthorityId = dto.TaxAuthorityId;
		Name = dto.Name;
		Rate = dto.Rate;
		RateAccountingId = dto.RateAccountingId;
		TaxAuthorityCompanyId = dto.TaxAuthorityCompanyId;
		_agencyId = dto.HasAgency ? dto.AgencyId : null;
	}

	public int TaxAuthorityId { get; }
	public string Name { get; }
	public decimal Rate { get; }
	public string? RateAccountingId { get; }

	/// <summary>The company mapping row the agency is stored on; zero when there is none.</summary>
	public int TaxAuthorityCompanyId { get; }

	public bool HasAgency => _agencyId.HasValue;

	/// <summary>The QuickBooks agency id as the agency list spells it, or null when none is assigned.</summary>
	public string? AgencySelectedId => _agencyId?.ToString(System.Globalization.CultureInfo.InvariantCulture);

	public QboTaxAgencyDto? SelectedAgency => _agencies.FirstOrDefault(a => a.Id == AgencySelectedId);

	public IReadOnlyList<QboTaxAgencyDto> Agencies => _agencies;

	public void SetAgencySource(IReadOnlyList<QboTaxAgencyDto> agencies)
	{
		_agencies = agencies;
		OnPropertyChanged(nameof(Agencies));
		OnPropertyChanged(nameof(SelectedAgency));
	}

	/// <summary>Shows an agency the server has just stored for this authority.</summary>
	public void ApplyAgency(int qboTaxAgencyId)
	{
		_agencyId = qboTaxAgencyId;
		OnPropertyChanged(nameof(HasAgency));
		OnPropertyChanged(nameof(AgencySelectedId));
		OnPropertyChanged(nameof(SelectedAgency));
	}
}
