using System;
using System.ComponentModel;
using Microsoft.UI.Xaml;
using Galtaro.Data.Dto.Payments;
using Galtaro.Data.Dto.Recurring;

namespace Galtaro.Shell.Presentation.RecurringProcess;

/// <summary>MVUX-mutable row for <see cref="RecurringProcessView"/>.</summary>
public sealed class PaymentQueueRow : INotifyPropertyChanged
{
	private string _chargeResult = string.Empty;
	private string _account;
	private string _modeBadge = string.Empty;

	public event PropertyChangedEventHandler? PropertyChanged;

	public PaymentQueueRow(RecurringPaymentQueueItemDto d)
	{
		this.QueueId = d.QueueId;
		this.OrderId = d.OrderId;
		this.EntityId = d.EntityId;
		// A default DateTime from the DTO is treated as no date, so the grid shows an empty cell
		// rather than year one.
		this.QueuedDate = d.QueuedDate == default ? null : d.QueuedDate;
		this.Customer = string.IsNullOrWhiteSpace(d.EntityName) ? "(unnamed)" : d.EntityName;
		// The masked number wins over the account name. Last4("4111111111111111") gives "**1111"
		// and Last4("12") gives "**12".
		this._account = Last4(d.AccountNumberMasked ?? d.PaymentAccountName);
		this.AmountValue = d.Amount;
		this.Status = string.IsNullOrWhiteSpace(d.StatusText) ? "Pending" : d.StatusText;
	}

	public int QueueId { get; }
	public int OrderId { get; }
	public string OrderDisplay => OrderId > 0 ? $"#{OrderId}" : "—";
	public int EntityId { get; }
	public DateTime? QueuedDate { get; }
	public string Customer { get; }
	public decimal AmountValue { get; }
	public string Status { get; }

	public string ChargeResult
	{
		get => _chargeResult;
		// Setting an equal value raises nothing.
		private set { if (_chargeResult == value) return; _chargeResult = value; Raise(); }
	}

	/// <summary>Per-row update from a charge line.</summary>
	public void ApplyResult(RecurringPaymentChargeLineDto line)
		=> ChargeResult = line.Approved
			? "Approved" + (line.PaymentId is { } pid && pid > 0 ? $" #{pid}" : string.Empty)
			: "Declined" + (string.IsNullOrWhiteSpace(line.Message) ? string.Empty : " — " + line.Message);

	// ---- Per-row pay context (set from the card-choice modal) ----

	/// <summary>Chosen existing account, or null when a new card was entered.</summary>
	public int? ChosenAccountId { get; private set; }

	/// <summary>Keyed card data when a new card was entered, else null.</summary>
	public PaymentProcessCreditCardKeyed? NewCard { get; private set; }

	/// <summary>Update the customer's recurring-payment setup on success.</summary>
	public bool UpdateRecurring { get; private set; }

	public string Account
	{
		get => _account;
		private set { _account = value; Raise(); }
	}

	/// <summary>"update setup" / "one-time" badge for the grid (empty when no choice yet).</summary>
	public string ModeBadge
	{
		get => _modeBadge;
		// ModeBadgeVisibility is computed from _modeBadge and has no setter, so it must be raised
		// here or the badge never shows or hides.
		private set { _modeBadge = value; Raise(); Raise(nameof(ModeBadgeVisibility)); }
	}

	public Visibility ModeBadgeVisibility
		=> string.IsNullOrEmpty(_modeBadge) ? Visibility.Collapsed : Visibility.Visible;

	public void ApplyCardChoice(PaymentAccountOptionDto acct, bool updateRecurring)
	{
		ChosenAccountId = acct.Id;
		// An existing account and a new card are mutually exclusive, so each Apply method clears
		// the other's field.
		NewCard = null;
		UpdateRecurring = updateRecurring;
		Account = Last4(acct.AccountNumberMasked ?? acct.Name);
		ModeBadge = updateRecurring ? "update setup" : "one-time";
	}

	public void ApplyNewCard(PaymentProcessCreditCardKeyed keyed, bool updateRecurring)
	{
		ChosenAccountId = null;
		NewCard = keyed;
		UpdateRecurring = updateRecurring;
		Account = Last4(keyed.CreditCardNumber);
		// KeepOnFile decides the badge first. updateRecurring only changes the text when the card
		// is kept, though it is stored either way.
		ModeBadge = keyed.KeepOnFile
			? (updateRecurring ? "new · update setup" : "new · saved")
			: "new · one-time";
	}

	private void Raise([System.Runtime.CompilerServices.CallerMemberName] string? name = null)
		=> PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));

	/// <summary>
	/// Last4 rendering for a masked or plain card number: "**" + actual last-4 digits
	/// (or fewer if the source string is shorter than 4 chars).
	/// </summary>
	private static string Last4(string? a)
		=> string.IsNullOrEmpty(a)
			? "—"
			: "**" + (a.Length >= 4 ? a.Substring(a.Length - 4) : a);
}
