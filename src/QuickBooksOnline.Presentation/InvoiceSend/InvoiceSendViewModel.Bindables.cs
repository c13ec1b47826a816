namespace QuickBooksOnline.Presentation.InvoiceSend;

public partial class InvoiceSendViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	/// <summary>
	/// Every model change is raised again under the same name, so a binding on this view model
	/// refreshes whenever the model raises that property.
	/// </summary>
	private void __Reactive_OnModelPropertyChanged(object? sender, global::System.ComponentModel.PropertyChangedEventArgs args) => RaisePropertyChanged(args.PropertyName);

	/// <summary>
	/// Cast on every read. Until __Reactive_UpdateModel first runs, __reactiveModel is null, so
	/// Model is null and every member that goes through it throws NullReferenceException.
	/// </summary>
	public global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendModel Model => (global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendModel)__reactiveModel;

	/// <summary>
	/// Read through Model on every get, so after a model swap this returns the new model's
	/// collection. Bindings pick it up from the empty-name PropertyChanged raised by
	/// __Reactive_UpdateModel.
	/// </summary>
	public global::System.Collections.ObjectModel.ObservableCollection<global::QuickBooksOnline.Presentation.Cleanup.ActivityEntry> ActivityEntries => Model.ActivityEntries;

	/// <summary>
	/// Each value property reads and writes only through its backing field's GetValue and SetValue;
	/// nothing is stored on the view model itself.
	/// </summary>
	public bool HasActiveCompany
	{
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

	/// <summary>
	/// DynamicDependency keeps the row type's public properties from being trimmed away, because
	/// bindings reach them by reflection. The private setter means only this class assigns the
	/// feed.
	/// </summary>
	public global::Uno.Extensions.Reactive.IListFeed<global::QuickBooksOnline.Presentation.Shared.QboCustomerRow> CustomerRows {
		[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::QuickBooksOnline.Presentation.Shared.QboCustomerRow))]
		get;
		private set;
	}

	public global::Uno.Extensions.Reactive.IListFeed<global::QuickBooksOnline.Presentation.Shared.QboItemRow> ItemRows {
		[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::QuickBooksOnline.Presentation.Shared.QboItemRow))]
		get;
		private set;
	}

	public global::Uno.Extensions.Reactive.IListFeed<global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendTaxCodeRow> TaxCodeRows {
		[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendTaxCodeRow))]
		get;
		private set;
	}

	public global::Uno.Extensions.Reactive.IListFeed<global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendInvoiceRow> InvoiceRows {
		[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendInvoiceRow))]
		get;
		private set;
	}

	public string InvoiceSearchText
	{
		get => _invoiceSearchText.GetValue();
		set => _invoiceSearchText.SetValue(value);
	}

	public global::QuickBooksOnline.Presentation.Shared.QboSendRowFilter InvoiceRowFilter
	{
		get => _invoiceRowFilter.GetValue();
		set => _invoiceRowFilter.SetValue(value);
	}

	/// <summary>
	/// Same row type and trimming rule as InvoiceRows. Keep the DynamicDependency type in step with
	/// the feed's element type if either changes.
	/// </summary>
	public global::Uno.Extensions.Reactive.IListFeed<global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendInvoiceRow> FilteredInvoiceRows {
		[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendInvoiceRow))]
		get;
		private set;
	}

	/// <summary>
	/// Page number, page size and filtered count are unsigned, so a binding can never push a
	/// negative value into them.
	/// </summary>
	public uint InvoiceCurrentPage
	{
		get => _invoiceCurrentPage.GetValue();
		set => _invoiceCurrentPage.SetValue(value);
	}

	public uint InvoicePageSize
	{
		get => _invoicePageSize.GetValue();
		set => _invoicePageSize.SetValue(value);
	}

	public uint FilteredInvoiceCount
	{
		get => _filteredInvoiceCount.GetValue();
		set => _filteredInvoiceCount.SetValue(value);
	}

	public global::Uno.Extensions.Reactive.IListFeed<global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendInvoiceRow> PagedFilteredInvoiceRows {
		[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendInvoiceRow))]
		get;
		private set;
	}

	/// <summary>
	/// The per-list counts are signed int, unlike the unsigned invoice paging values, so they
	/// cannot be assigned to each other without a cast.
	/// </summary>
	public int CustomerCount
	{
		get => _customerCount.GetValue();
		set => _customerCount.SetValue(value);
	}

	public int ItemCount
	{
		get => _itemCount.GetValue();
		set => _itemCount.SetValue(value);
	}

	public int TaxCodeCount
	{
		get => _taxCodeCount.GetValue();
		set => _taxCodeCount.SetValue(value);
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

	public bool HasItems
	{
		get => _hasItems.GetValue();
		set => _hasItems.SetValue(value);
	}

	public bool HasTaxCodes
	{
		get => _hasTaxCodes.GetValue();
		set => _hasTaxCodes.SetValue(value);
	}

	public string CustomersTabLabel
	{
		get => _customersTabLabel.GetValue();
		set => _customersTabLabel.SetValue(value);
	}

	public string ItemsTabLabel
	{
		get => _itemsTabLabel.GetValue();
		set => _itemsTabLabel.SetValue(value);
	}

	public string TaxCodesTabLabel
	{
		get => _taxCodesTabLabel.GetValue();
		set => _taxCodesTabLabel.SetValue(value);
	}

	public string InvoicesTabLabel
	{
		get => _invoicesTabLabel.GetValue();
		set => _invoicesTabLabel.SetValue(value);
	}

	/// <summary>
	/// All the account feeds share QboAccountDto and need the same DynamicDependency so its
	/// properties survive trimming.
	/// </summary>
	public global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto> ArAccounts {
		[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto))]
		get;
		private set;
	}

	public string? ArAccountId
	{
		get => _arAccountId.GetValue();
		set => _arAccountId.SetValue(value);
	}

	public string? ArAccountName
	{
		get => _arAccountName.GetValue();
		set => _arAccountName.SetValue(value);
	}

	public global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.QuickBooksOnline.QboTaxAgencyDto> TaxAgencies {
		[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.QuickBooksOnline.QboTaxAgencyDto))]
		get;
		private set;
	}

	public bool IsResolvingCustomers
	{
		get => _isResolvingCustomers.GetValue();
		set => _isResolvingCustomers.SetValue(value);
	}

	public bool IsResolvingItems
	{
		get => _isResolvingItems.GetValue();
		set => _isResolvingItems.SetValue(value);
	}

	public bool IsResolvingTaxCodes
	{
		get => _isResolvingTaxCodes.GetValue();
		set => _isResolvingTaxCodes.SetValue(value);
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

	public global::System.Guid? CurrentJobId
	{
		get => _currentJobId.GetValue();
		set => _currentJobId.SetValue(value);
	}

	public global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto> Accounts {
		[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto))]
		get;
		private set;
	}

	public global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto> IncomeAccounts {
		[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto))]
		get;
		private set;
	}

	public global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto> CogsAccounts {
		[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto))]
		get;
		private set;
	}

	public global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto> AssetAccounts {
		[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto))]
		get;
		private set;
	}

	public bool HasNoInventoryAssetAccount
	{
		get => _hasNoInventoryAssetAccount.GetValue();
		set => _hasNoInventoryAssetAccount.SetValue(value);
	}

	public global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto> ExpenseAccounts {
		[global::System.Diagnostics.CodeAnalysis.DynamicDependency(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto))]
		get;
		private set;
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
	/// Commands start as null! and are assigned after construction. A read before that returns null
	/// despite the non-nullable type.
	/// </summary>
	public global::Uno.Extensions.Reactive.IAsyncCommand SetLoadTakeAsync { get; private set; } = null!;

	public global::Uno.Extensions.Reactive.IAsyncCommand LoadNextBatchAsync { get; private set; } = null!;

	public global::Uno.Extensions.Reactive.IAsyncCommand RefreshAsync { get; private set; } = null!;

	public global::Uno.Extensions.Reactive.IAsyncCommand ShowNotConnectedAsync { get; private set; } = null!;

	public global::Uno.Extensions.Reactive.IAsyncCommand ResetAsync { get; private set; } = null!;

	public global::Uno.Extensions.Reactive.IAsyncCommand ResolveCustomersAsync { get; private set; } = null!;

	public global::Uno.Extensions.Reactive.IAsyncCommand ResolveItemsAsync { get; private set; } = null!;

	public global::Uno.Extensions.Reactive.IAsyncCommand SaveItemAccountsAsync { get; private set; } = null!;

	public global::Uno.Extensions.Reactive.IAsyncCommand ResolveTaxCodesAsync { get; private set; } = null!;

	/// <summary>
	/// Forwarded to Model at call time, so the call goes to whichever model is current and throws
	/// if none has been set. The token is passed through unchanged.
	/// </summary>
	public global::System.Threading.Tasks.ValueTask SetInvoiceFilterAsync(
		string? text,
		global::QuickBooksOnline.Presentation.Shared.QboSendRowFilter filter,
		global::System.Threading.CancellationToken ct = default)
		=> Model.SetInvoiceFilterAsync(text, filter, ct);

	/// <summary>
	/// The rows list is handed straight to the model; the same send flag applies to every row in
	/// it.
	/// </summary>
	public global::System.Threading.Tasks.Task SetInvoiceSendFlagAsync(
		global::System.Collections.Generic.IReadOnlyList<global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendInvoiceRow> rows,
		bool send,
		global::System.Threading.CancellationToken ct = default)
		=> Model.SetInvoiceSendFlagAsync(rows, send, ct);

	public global::Uno.Extensions.Reactive.IAsyncCommand SendOneInvoiceRowAsync { get; private set; } = null!;

	public global::Uno.Extensions.Reactive.IAsyncCommand SendInvoicesAsync { get; private set; } = null!;

	public global::Uno.Extensions.Reactive.IAsyncCommand SetArAccountAsync { get; private set; } = null!;

	public global::System.Threading.Tasks.Task SetTaxAgencyAsync(
		global::System.Collections.Generic.IReadOnlyList<global::QuickBooksOnline.Presentation.InvoiceSend.InvoiceSendTaxAuthorityRow> authorities,
		global::Galtaro.Data.Dto.QuickBooksOnline.QboTaxAgencyDto agency,
		global::System.Threading.CancellationToken ct = default)
		=> Model.SetTaxAgencyAsync(authorities, agency, ct);

	public global::Uno.Extensions.Reactive.IAsyncCommand RenameCustomerAsync { get; private set; } = null!;

	/// <summary>
	/// Internal, so only code in this assembly can add activity entries; both overloads go to the
	/// current model.
	/// </summary>
	internal global::QuickBooksOnline.Presentation.Cleanup.ActivityEntry AddActivity(string text) => Model.AddActivity(text);

	internal global::QuickBooksOnline.Presentation.Cleanup.ActivityEntry AddActivity(string text, global::QuickBooksOnline.Presentation.Cleanup.ActivityEntryStatus status) => Model.AddActivity(text, status);
}
