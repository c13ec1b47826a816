using Galtaro.Data.Dto.QuickBooksOnline;
using QuickBooksOnline.Presentation.Shared;

namespace QuickBooksOnline.Presentation.InvoiceSend;

/// <summary>
/// A tax code the loaded invoices use, as preflight reports it; resolving it links or creates the
/// tax code in QuickBooks, which needs every authority to have a tax agency.
/// </summary>
public sealed class InvoiceSendTaxCodeRow : QboResolvableRowBase
{
	private string? _accountingId;
	private bool _needsCreate;

	public InvoiceSendTaxCodeRow(QboInvoicePreflightTaxCodeDto dto)
	{
		TaxCodeId = dto.TaxCodeId;
		Name = dto.Name;
		TaxCodeCompanyId = dto.TaxCodeCompanyId;
		SuggestedAgencyId = dto.SuggestedAgencyId;
		_accountingId = dto.AccountingId;
		_needsCreate = dto.NeedsCreate;
		Authorities = dto.Authorities.Select(a => new InvoiceSendTaxAuthorityRow(a)).ToList();
		foreach (var authority in Authorities)
		{
			authority.PropertyChanged += (_, e) =>
			{
				if (e.PropertyName == nameof(InvoiceSendTaxAuthorityRow.HasAgency))
				{
					OnPropertyChanged(nameof(HasUnmappedAgency));
				}
			};
		}
	}

	public int TaxCodeId { get; }
	public string Name { get; }
	public int TaxCodeCompanyId { get; }
	public string? SuggestedAgencyId { get; }
	public IReadOnlyList<InvoiceSendTaxAuthorityRow> Authorities { get; }

	public decimal EffectiveRate => Authorities.Sum(a => a.Rate);

	public bool HasUnmappedAgency => Authorities.Any(a => !a.HasAgency);

	public override int ResolveEntityId => TaxCodeCompanyId;

	public override string StatusLabel =>
		NeedsCreate ? HasUnmappedAgency ? "Not in QBO (needs a tax agency)" : "Not in QBO" : "Ready";

	public string? AccountingId
	{
		get => _accountingId;
		private set => SetField(ref _accountingId, value);
	}

	public bool NeedsCreate
	{
		get => _needsCreate;
		private set
		{
			if (SetField(ref _needsCreate, value))
			{
				OnPropertyChanged(nameof(StatusLabel));
				NotifyStatus();
			}
		}
	}

	/// <summary>The tax code already exists in QuickBooks: it is linked, not created.</summary>
	public void MarkFoundInQbo(string qboTaxCodeId)
	{
		AccountingId = qboTaxCodeId;
		NeedsCreate = false;
	}

	/// <summary>The QuickBooks agencies every authority's picker offers.</summary>
	public void SetAgencySource(IReadOnlyList<QboTaxAgencyDto> agencies)
	{
		foreach (var authority in Authorities)
		{
			authority.SetAgencySource(agencies);
		}
	}
}
