using Galtaro.Data.Dto.QuickBooksOnline;
using QuickBooksOnline.Presentation.Shared;

namespace QuickBooksOnline.Presentation.PaymentSend;

/// <summary>
/// One received payment waiting to be sent, with the orders it applies to, its preflight readiness
/// and send state.
/// </summary>
public sealed class PaymentSendPaymentRow : QboSendRowBase
{
	private bool _customerReady;
	private bool _allInvoicesReady;

	public PaymentSendPaymentRow(QboPaymentPreflightPaymentDto dto)
	{
		PaymentId = dto.PaymentId;
		CustomerName = dto.CustomerName;
		CustomerId = dto.CustomerId;
		PaymentDate = dto.PaymentDate;
		Total = dto.Total;
		PaymentMethodName = dto.PaymentMethodName;
		AccountingId = dto.AccountingId;
		AccountingStatusId = dto.AccountingStatusId;
		AccountingStatusMessage = dto.AccountingStatusMessage;
		HasUnsentInvoices = dto.HasUnsentInvoices;
		Lines = dto.Lines;
		CcFee = dto.CcFee;
		CcFeeBooked = dto.CcFeeBooked;
		_customerReady = dto.CustomerReady;
		_allInvoicesReady = dto.AllInvoicesReady;
	}

	public int PaymentId { get; }
	public string CustomerName { get; }
	public int CustomerId { get; }
	public DateTime PaymentDate { get; }
	public decimal Total { get; }
	public string PaymentMethodName { get; }
	public string AccountingId { get; }
	public override int AccountingStatusId { get; }
	public override string? AccountingStatusMessage { get; }
	public bool HasUnsentInvoices { get; }
	public IReadOnlyList<QboPaymentPreflightLineDto> Lines { get; }
	public decimal CcFee { get; }
	public bool CcFeeBooked { get; }
	public bool HasCcFee => CcFee != 0;

	public bool CustomerReady
	{
		get => _customerReady;
		set { if (SetField(ref _customerReady, value)) NotifyAttention(); }
	}

	public bool AllInvoicesReady
	{
		get => _allInvoicesReady;
		set { if (SetField(ref _allInvoicesReady, value)) NotifyAttention(); }
	}

	/// <summary>A payment can go once its customer is in QuickBooks; unsent invoices are applied after they are sent.</summary>
	public override bool NeedsAttention => !CustomerReady;

	public string AttentionTooltip => CustomerReady ? string.Empty : "Resolve customer before sending";
}
