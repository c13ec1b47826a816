/*
 * Wraps one bill from the bill preflight for the send list. Most values are fixed copies from the
 * DTO. The vendor and items readiness flags can change after construction, and a change recomputes
 * whether the row needs attention.
 */
using Galtaro.Data.Dto.QuickBooksOnline;
using QuickBooksOnline.Presentation.Shared;

namespace QuickBooksOnline.Presentation.BillSend;

/// <summary>
/// One packing slip (bill) waiting to be sent, with its preflight readiness and send state.
/// </summary>
public sealed class BillSendBillRow : QboSendRowBase
{
	private bool _vendorReady;
	private bool _itemsReady;

	/// <summary>
	/// Writes the readiness backing fields directly, so neither SetField nor NotifyAttention runs
	/// while the row is being built.
	/// </summary>
	public BillSendBillRow(QboBillPreflightBillDto dto)
	{
		PackingSlipId = dto.PackingSlipId;
		VendorName = dto.VendorName;
		VendorId = dto.VendorId;
		BillDate = dto.BillDate;
		Total = dto.Total;
		BillIdentifier = dto.BillIdentifier;
		AccountingId = dto.AccountingId;
		AccountingStatusId = dto.AccountingStatusId;
		AccountingStatusMessage = dto.AccountingStatusMessage;
		ShippingProblem = dto.ShippingProblem;
		Details = dto.Details;
		_vendorReady = dto.VendorReady;
		_itemsReady = dto.ItemsReady;
	}

	public int PackingSlipId { get; }
	public string VendorName { get; }
	public int VendorId { get; }
	public DateTime BillDate { get; }
	public decimal Total { get; }
	public string BillIdentifier { get; }
	public string? AccountingId { get; }
	public override int AccountingStatusId { get; }
	public override string? AccountingStatusMessage { get; }
	public string? ShippingProblem { get; }
	/// <summary>
	/// Whitespace-only text counts as no problem, the same as null or empty.
	/// </summary>
	public bool HasShippingProblem => !string.IsNullOrWhiteSpace(ShippingProblem);
	public IReadOnlyList<QboBillPreflightDetailDto> Details { get; }

	public bool VendorReady
	{
		get => _vendorReady;
		// NotifyAttention runs only when SetField reports that the value changed, so assigning the
		// same value again raises nothing.
		set { if (SetField(ref _vendorReady, value)) NotifyAttention(); }
	}

	public bool ItemsReady
	{
		get => _itemsReady;
		set { if (SetField(ref _itemsReady, value)) NotifyAttention(); }
	}

	public override bool NeedsAttention => !VendorReady || !ItemsReady;

	public string AttentionTooltip
	{
		get
		{
			var issues = new List<string>();
			if (!VendorReady) issues.Add("vendor");
			if (!ItemsReady) issues.Add("items");
			// With the vendor not ready and the items ready, the tip reads "Resolve vendor before
			// sending". With both false it reads "Resolve vendor, items before sending". With both
			// ready it is empty.
			return issues.Count > 0 ? $"Resolve {string.Join(", ", issues)} before sending" : string.Empty;
		}
	}
}
