/*
 * Gives bindings plain properties over the view model's state: every getter and setter here stores
 * nothing of its own and only reads or writes the matching Bindable field declared in another part
 * of the class, while the async commands are exposed as properties that start unset.
 */
using Uno.Extensions.Reactive;

namespace QuickBooksOnline.Presentation.PaymentSend;

// The bindable section of the generated PaymentSendViewModel: the properties over the Bindable fields and the
// command properties over what PaymentSendViewModel.cs declares and fills.
public partial class PaymentSendViewModel
{
	/// <summary>
	/// Casts the stored model reference on every read, so a reference of another type throws
	/// InvalidCastException, while a null one comes back as null in spite of the ! operator.
	/// </summary>
	public PaymentSendModel Model => (PaymentSendModel)__reactiveModel!;

	/// <summary>
	/// Reads through Model on every get and keeps no copy here, so the view sees only the model's
	/// own collection and its change notifications.
	/// </summary>
	public global::System.Collections.ObjectModel.ObservableCollection<global::QuickBooksOnline.Presentation.Cleanup.ActivityEntry> ActivityEntries => Model.ActivityEntries;

	public bool HasActiveCompany
	{
		// Every property below follows this pattern: the value lives in the Bindable field and
		// nothing is stored in this class.
		get => _hasActiveCompany.GetValue();
		set => _hasActiveCompany.SetValue(value);
	}

	public bool IsBusy
	{
		get => _isBusy.GetValue();
		set => _isBusy.SetValue(value);
	}

	public bool NotConnected
	{
		get => _notConnected.GetValue();
		set => _notConnected.SetValue(value);
	}

	public string? ErrorMessage
	{
		get => _errorMessage.GetValue();
		set => _errorMessage.SetValue(value);
	}

	public string? PaymentSearchText
	{
		get => _paymentSearchText.GetValue();
		set => _paymentSearchText.SetValue(value);
	}

	public global::QuickBooksOnline.Presentation.Shared.QboSendRowFilter PaymentRowFilter
	{
		get => _paymentRowFilter.GetValue();
		set => _paymentRowFilter.SetValue(value);
	}

	/// <summary>
	/// Page number and page size are uint, so no negative value can reach these setters.
	/// </summary>
	public uint PaymentCurrentPage
	{
		get => _paymentCurrentPage.GetValue();
		set => _paymentCurrentPage.SetValue(value);
	}

	public uint PaymentPageSize
	{
		get => _paymentPageSize.GetValue();
		set => _paymentPageSize.SetValue(value);
	}

	public uint FilteredPaymentCount
	{
		get => _filteredPaymentCount.GetValue();
		set => _filteredPaymentCount.SetValue(value);
	}

	public int CustomerCount
	{
		get => _customerCount.GetValue();
		set => _customerCount.SetValue(value);
	}

	public int CandidateCount
	{
		get => _candidateCount.GetValue();
		set => _candidateCount.SetValue(value);
	}

	public bool HasCustomers
	{
		get => _hasCustomers.GetValue();
		set => _hasCustomers.SetValue(value);
	}

	public string? CustomersTabLabel
	{
		get => _customersTabLabel.GetValue();
		set => _customersTabLabel.SetValue(value);
	}

	public string? PaymentsTabLabel
	{
		get => _paymentsTabLabel.GetValue();
		set => _paymentsTabLabel.SetValue(value);
	}

	public bool IsResolvingCustomers
	{
		get => _isResolvingCustomers.GetValue();
		set => _isResolvingCustomers.SetValue(value);
	}

	public bool IsSending
	{
		get => _isSending.GetValue();
		set => _isSending.SetValue(value);
	}

	public bool HasLoaded
	{
		get => _hasLoaded.GetValue();
		set => _hasLoaded.SetValue(value);
	}

	public bool ShowBadge
	{
		get => _showBadge.GetValue();
		set => _showBadge.SetValue(value);
	}

	public string? LastSendSummary
	{
		get => _lastSendSummary.GetValue();
		set => _lastSendSummary.SetValue(value);
	}

	/// <summary>
	/// Nullable, so a binding can tell the no-value state apart from any real Guid.
	/// </summary>
	public global::System.Guid? CurrentJobId
	{
		get => _currentJobId.GetValue();
		set => _currentJobId.SetValue(value);
	}

	public int LoadTake
	{
		get => _loadTake.GetValue();
		set => _loadTake.SetValue(value);
	}

	public bool SendCompleted
	{
		get => _sendCompleted.GetValue();
		set => _sendCompleted.SetValue(value);
	}

	/// <summary>
	/// Each command is null behind default! until PaymentSendViewModel.cs assigns it through the
	/// private setter, and a binding that reads it before then gets null.
	/// </summary>
	public IAsyncCommand SetLoadTakeAsync { get; private set; } = default!;

	public IAsyncCommand LoadNextBatchAsync { get; private set; } = default!;

	public IAsyncCommand RefreshAsync { get; private set; } = default!;

	public IAsyncCommand ShowNotConnectedAsync { get; private set; } = default!;

	public IAsyncCommand ResetAsync { get; private set; } = default!;

	public IAsyncCommand ResolveCustomersAsync { get; private set; } = default!;

	public IAsyncCommand SendOnePaymentRowAsync { get; private set; } = default!;

	public IAsyncCommand SendPaymentsAsync { get; private set; } = default!;
}
