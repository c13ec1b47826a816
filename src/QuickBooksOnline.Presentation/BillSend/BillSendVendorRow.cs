using Galtaro.Data.Dto.QuickBooksOnline;
using QuickBooksOnline.Presentation.Shared;

namespace QuickBooksOnline.Presentation.BillSend;

/// <summary>
/// A vendor the loaded bills reference, as preflight reports it; resolving it links or creates the
/// vendor in QuickBooks.
/// </summary>
public sealed class BillSendVendorRow : QboResolvableRowBase
{
	private string? _resolvedAccountingId;

	public BillSendVendorRow(QboBillPreflightVendorDto dto)
	{
		VendorId = dto.VendorId;
		Name = dto.Name;
		AccountingId = dto.AccountingId;
		NeedsCreate = dto.NeedsCreate;
		NeedsUpdate = dto.NeedsUpdate;
	}

	public int VendorId { get; }
	public string Name { get; }
	public string? AccountingId { get; }
	public bool NeedsCreate { get; }
	public bool NeedsUpdate { get; }

	public override int ResolveEntityId => VendorId;

	public override string StatusLabel => NeedsCreate ? "Not in QBO" : NeedsUpdate ? "Changed since last sync" : "Ready";

	/// <summary>The QuickBooks id the vendor was linked to by the last resolve.</summary>
	public string? ResolvedAccountingId
	{
		get => _resolvedAccountingId;
		set => SetField(ref _resolvedAccountingId, value);
	}
}
