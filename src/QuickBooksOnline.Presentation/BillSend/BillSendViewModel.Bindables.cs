/*
 * Exposes the state and actions of a bill-sending screen to UI bindings by forwarding to a
 * BillSendModel. Plain values such as flags, counts, tab labels, search text and paging numbers
 * read and write through per-property fields using GetValue and SetValue. Lists are published as
 * nullable IListFeed properties that only this class can assign. Commands and helper methods hand
 * work to the model. Change notices raised on the model are passed back out under the same
 * property name, so a binding to this view model refreshes when the model reports a change.
 */
namespace QuickBooksOnline.Presentation.BillSend;

public partial class BillSendViewModel : global::Uno.Extensions.Reactive.Bindings.BindableViewModelBase
{
	/// <summary>
	/// Handles the PropertyChanged event from the ReactiveModel to notify using RaisePropertyChanged
	/// </summary>
	private void __Reactive_OnModelPropertyChanged(
		object? sender,
		global::System.ComponentModel.PropertyChangedEventArgs args
	)
	{
		// The name is passed on unchanged, including null or empty, which under the
		// INotifyPropertyChanged convention tells listeners that every property may have changed.
		this.RaisePropertyChanged(args.PropertyName);
	}
	/// <summary>
	/// The cast runs on every access. A null __reactiveModel yields a null Model, so members such
	/// as ActivityEntries then throw NullReferenceException. A model of another type throws
	/// InvalidCastException.
	/// </summary>
	public BillSendModel Model => (BillSendModel)__reactiveModel!;

	/// <summary>
	/// The model's collection is handed out without a copy, so entries added through AddActivity
	/// below show up in any list bound to this property.
	/// </summary>
	public global::System.Collections.ObjectModel.ObservableCollection<global::QuickBooksOnline.Presentation.Cleanup.ActivityEntry> ActivityEntries => Model.ActivityEntries;
	/// <summary>
	/// The "!" only silences the nullable warning. If _hasActiveCompany has not been assigned yet,
	/// both get and set throw NullReferenceException. The same holds for every property built on
	/// this pattern.
	/// </summary>
	public bool HasActiveCompany
	{
		get => _hasActiveCompany!.GetValue();
		set => _hasActiveCompany!.SetValue(value);
	}

	public bool IsBusy
	{
		get => _isBusy!.GetValue();
		set => _isBusy!.SetValue(value);
	}

	public bool NotConnected
	{
		get => _notConnected!.GetValue();
		set => _notConnected!.SetValue(value);
	}

	public string ErrorMessage
	{
		get => _errorMessage!.GetValue();
		set => _errorMessage!.SetValue(value);
	}

	/// <summary>
	/// The DynamicDependency attribute tells the trimmer to keep the public properties of
	/// BillSendVendorRow, which bindings reach by reflection rather than by direct code references.
	/// Without it, a trimmed build could drop row properties that the UI shows.
	/// </summary>
	public global::Uno.Extensions.Reactive.IListFeed<global::QuickBooksOnline.Presentation.BillSend.BillSendVendorRow>? VendorRows
	{
		[global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::QuickBooksOnline.Presentation.BillSend.BillSendVendorRow))]
		get => aaq;
		private set => aaq = value;
	}

	public global::Uno.Extensions.Reactive.IListFeed<global::QuickBooksOnline.Presentation.Shared.QboItemRow>? ItemRows
	{
		[global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::QuickBooksOnline.Presentation.Shared.QboItemRow))]
		get => aar;
		private set => aar = value;
	}

	/// <summary>
	/// BillRows, FilteredBillRows and PagedFilteredBillRows are separate feeds of the same row
	/// type, each with its own backing member. A change to one does not replace the others here.
	/// </summary>
	public global::Uno.Extensions.Reactive.IListFeed<global::QuickBooksOnline.Presentation.BillSend.BillSendBillRow>? BillRows
	{
		[global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::QuickBooksOnline.Presentation.BillSend.BillSendBillRow))]
		get => aas;
		private set => aas = value;
	}

	/// <summary>
	/// BillSearchText and BillRowFilter can be set one at a time through these setters, or together
	/// through SetBillFilterAsync further down.
	/// </summary>
	public string BillSearchText
	{
		get => _billSearchText!.GetValue();
		set => _billSearchText!.SetValue(value);
	}

	public global::QuickBooksOnline.Presentation.Shared.QboSendRowFilter BillRowFilter
	{
		get => _billRowFilter!.GetValue();
		set => _billRowFilter!.SetValue(value);
	}

	public global::Uno.Extensions.Reactive.IListFeed<global::QuickBooksOnline.Presentation.BillSend.BillSendBillRow>? FilteredBillRows
	{
		[global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::QuickBooksOnline.Presentation.BillSend.BillSendBillRow))]
		get => aat;
		private set => aat = value;
	}

	/// <summary>
	/// Paging values are unsigned, so a negative page or size cannot be stored. Assigning an int
	/// requires an explicit cast, and a cast from -1 becomes 4294967295 rather than an error.
	/// </summary>
	public uint BillCurrentPage
	{
		get => _billCurrentPage!.GetValue();
		set => _billCurrentPage!.SetValue(value);
	}

	public uint BillPageSize
	{
		get => _billPageSize!.GetValue();
		set => _billPageSize!.SetValue(value);
	}

	/// <summary>
	/// FilteredBillCount is a uint, while the counts below are int. Comparing or subtracting across
	/// the two types needs a cast, for example (int)FilteredBillCount - BillCount.
	/// </summary>
	public uint FilteredBillCount
	{
		get => _filteredBillCount!.GetValue();
		set => _filteredBillCount!.SetValue(value);
	}

	public global::Uno.Extensions.Reactive.IListFeed<global::QuickBooksOnline.Presentation.BillSend.BillSendBillRow>? PagedFilteredBillRows
	{
		[global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::QuickBooksOnline.Presentation.BillSend.BillSendBillRow))]
		get => aau;
		private set => aau = value;
	}

	public int VendorCount
	{
		get => _vendorCount!.GetValue();
		set => _vendorCount!.SetValue(value);
	}

	public int ItemCount
	{
		get => _itemCount!.GetValue();
		set => _itemCount!.SetValue(value);
	}

	public int BillCount
	{
		get => _billCount!.GetValue();
		set => _billCount!.SetValue(value);
	}

	public bool HasVendors
	{
		get => _hasVendors!.GetValue();
		set => _hasVendors!.SetValue(value);
	}

	public bool HasItems
	{
		get => _hasItems!.GetValue();
		set => _hasItems!.SetValue(value);
	}

	public bool HasBills
	{
		get => _hasBills!.GetValue();
		set => _hasBills!.SetValue(value);
	}

	public string VendorsTabLabel
	{
		get => _vendorsTabLabel!.GetValue();
		set => _vendorsTabLabel!.SetValue(value);
	}

	public string ItemsTabLabel
	{
		get => _itemsTabLabel!.GetValue();
		set => _itemsTabLabel!.SetValue(value);
	}

	public string BillsTabLabel
	{
		get => _billsTabLabel!.GetValue();
		set => _billsTabLabel!.SetValue(value);
	}

	public global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto>? ApAccounts
	{
		[global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto))]
		get => aav;
		private set => aav = value;
	}

	/// <summary>
	/// "value!" only silences the nullable warning. A null assigned here still reaches SetValue as
	/// null.
	/// </summary>
	public string? ApAccountId
	{
		get => _apAccountId!.GetValue();
		set => _apAccountId!.SetValue(value!);
	}

	public string? ApAccountName
	{
		get => _apAccountName!.GetValue();
		set => _apAccountName!.SetValue(value!);
	}

	public bool IsResolvingVendors
	{
		get => _isResolvingVendors!.GetValue();
		set => _isResolvingVendors!.SetValue(value);
	}

	public bool IsResolvingItems
	{
		get => _isResolvingItems!.GetValue();
		set => _isResolvingItems!.SetValue(value);
	}

	public bool IsSending
	{
		get => _isSending!.GetValue();
		set => _isSending!.SetValue(value);
	}

	public bool HasLoaded
	{
		get => _hasLoaded!.GetValue();
		set => _hasLoaded!.SetValue(value);
	}

	public bool ShowBadge
	{
		get => _showBadge!.GetValue();
		set => _showBadge!.SetValue(value);
	}

	public string? LastSendSummary
	{
		get => _lastSendSummary!.GetValue();
		set => _lastSendSummary!.SetValue(value!);
	}

	/// <summary>
	/// Guid? is a nullable value type, so null is passed to SetValue without any "!" suppression.
	/// </summary>
	public global::System.Guid? CurrentJobId
	{
		get => _currentJobId!.GetValue();
		set => _currentJobId!.SetValue(value);
	}

	public global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto>? Accounts
	{
		[global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto))]
		get => aaw;
		private set => aaw = value;
	}

	public global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto>? IncomeAccounts
	{
		[global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto))]
		get => aax;
		private set => aax = value;
	}

	public global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto>? CogsAccounts
	{
		[global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto))]
		get => aay;
		private set => aay = value;
	}

	public global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto>? AssetAccounts
	{
		[global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto))]
		get => aaz;
		private set => aaz = value;
	}

	/// <summary>
	/// The name and type say only that this is a bool stored like the flags above; nothing in this
	/// class sets or reads it.
	/// </summary>
	public bool HasNoInventoryAssetAccount
	{
		get => _hasNoInventoryAssetAccount!.GetValue();
		set => _hasNoInventoryAssetAccount!.SetValue(value);
	}

	public global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto>? ExpenseAccounts
	{
		[global::System.Diagnostics.CodeAnalysis.DynamicDependencyAttribute(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties, typeof(global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto))]
		get => aba;
		private set => aba = value;
	}

	/// <summary>
	/// LoadTake is an int with no range check here. Zero or negative values are stored as given.
	/// </summary>
	public int LoadTake
	{
		get => _loadTake!.GetValue();
		set => _loadTake!.SetValue(value);
	}

	public bool SendCompleted
	{
		get => _sendCompleted!.GetValue();
		set => _sendCompleted!.SetValue(value);
	}

	/// <summary>
	/// The setter is private, so only this class can assign the command. Until it does, the
	/// property is null and a binding to it has nothing to run.
	/// </summary>
	public global::Uno.Extensions.Reactive.IAsyncCommand SetLoadTakeAsync { get; private set; }

	public global::Uno.Extensions.Reactive.IAsyncCommand LoadNextBatchAsync { get; private set; }

	public global::Uno.Extensions.Reactive.IAsyncCommand RefreshAsync { get; private set; }

	public global::Uno.Extensions.Reactive.IAsyncCommand ShowNotConnectedAsync { get; private set; }

	public global::Uno.Extensions.Reactive.IAsyncCommand ShowUnsupportedAsync { get; private set; }

	public global::Uno.Extensions.Reactive.IAsyncCommand ResetAsync { get; private set; }

	public global::Uno.Extensions.Reactive.IAsyncCommand ResolveVendorRowAsync { get; private set; }

	public global::Uno.Extensions.Reactive.IAsyncCommand ResolveVendorsAsync { get; private set; }

	public global::Uno.Extensions.Reactive.IAsyncCommand ResolveItemsAsync { get; private set; }

	public global::Uno.Extensions.Reactive.IAsyncCommand SaveItemAccountsAsync { get; private set; }

	/// <summary>
	/// The method returns the model's ValueTask unchanged. A ValueTask should be awaited only once
	/// and not stored for later reuse. The token defaults to none, so the call cannot be cancelled
	/// unless a token is passed.
	/// </summary>
	public global::System.Threading.Tasks.ValueTask SetBillFilterAsync(string text, global::QuickBooksOnline.Presentation.Shared.QboSendRowFilter filter, global::System.Threading.CancellationToken ct = default)
		=> Model.SetBillFilterAsync(text, filter, ct);

	/// <summary>
	/// Unlike SetBillFilterAsync, this returns a Task, which can be awaited more than once. The
	/// same rows list reference is passed to the model without a copy.
	/// </summary>
	public global::System.Threading.Tasks.Task SetBillSendFlagAsync(global::System.Collections.Generic.IReadOnlyList<global::QuickBooksOnline.Presentation.BillSend.BillSendBillRow> rows, bool send, global::System.Threading.CancellationToken ct = default)
		=> Model.SetBillSendFlagAsync(rows, send, ct);

	public global::Uno.Extensions.Reactive.IAsyncCommand SendOneBillRowAsync { get; private set; }

	public global::Uno.Extensions.Reactive.IAsyncCommand SetApAccountAsync { get; private set; }

	/// <summary>
	/// The internal overloads forward straight to the model and return the ActivityEntry it
	/// produces. The one-argument form leaves the status to the model, and the second passes an
	/// explicit ActivityEntryStatus.
	/// </summary>
	internal global::QuickBooksOnline.Presentation.Cleanup.ActivityEntry AddActivity(string text) => Model.AddActivity(text);
	internal global::QuickBooksOnline.Presentation.Cleanup.ActivityEntry AddActivity(string text, global::QuickBooksOnline.Presentation.Cleanup.ActivityEntryStatus status) => Model.AddActivity(text, status);
}
