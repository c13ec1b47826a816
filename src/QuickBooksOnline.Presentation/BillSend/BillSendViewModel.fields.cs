/*
 * Declares the state slots of the bill send view model: the untyped model reference, one nullable
 * Bindable per bound value, and eleven list feeds typed by the rows and account DTOs they carry.
 * The ConnectionViewModel in this document follows the same pattern. There, each Bindable wraps a
 * Property of a model feed, registered under the bound property's name.
 */
namespace QuickBooksOnline.Presentation.BillSend;

// The fields of the generated BillSendViewModel that its constructor (BillSendViewModel.cs) fills and its
// bindable section (BillSendViewModel.Bindables.cs) reads.
public partial class BillSendViewModel
{
	/// <summary>
	/// EditorBrowsable Never hides the field from editor completion. Because it is typed object, a
	/// typed accessor must cast it, as ConnectionViewModel.Model does for its model.
	/// </summary>
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	protected object? __reactiveModel;


	/// <summary>
	/// Each Bindable's type argument is the type its bound property reads and writes, such as bool
	/// for the busy, connection and resolving flags and string for the search text and tab labels.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool>? _hasActiveCompany;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool>? _isBusy;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool>? _notConnected;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string>? _errorMessage;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string>? _billSearchText;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::QuickBooksOnline.Presentation.Shared.QboSendRowFilter>? _billRowFilter;
	/// <summary>
	/// The paging values are uint, so a page number or page size can't go negative.
	/// _filteredBillCount is uint to match them, while the vendor, item and bill counts below are
	/// int.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<uint>? _billCurrentPage;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<uint>? _billPageSize;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<uint>? _filteredBillCount;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<int>? _vendorCount;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<int>? _itemCount;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<int>? _billCount;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool>? _hasVendors;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool>? _hasItems;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool>? _hasBills;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string>? _vendorsTabLabel;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string>? _itemsTabLabel;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string>? _billsTabLabel;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string>? _apAccountId;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string>? _apAccountName;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool>? _isResolvingVendors;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool>? _isResolvingItems;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool>? _isSending;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool>? _hasLoaded;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool>? _showBadge;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<string>? _lastSendSummary;
	/// <summary>
	/// Nullable&lt;Guid&gt; lets the bound job id be null when there is no job id to show.
	/// </summary>
	private global::Uno.Extensions.Reactive.Bindings.Bindable<global::System.Nullable<global::System.Guid>>? _currentJobId;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool>? _hasNoInventoryAssetAccount;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<int>? _loadTake;
	private global::Uno.Extensions.Reactive.Bindings.Bindable<bool>? _sendCompleted;

	/// <summary>
	/// Vendor rows and item rows each have one list feed, bill rows have three, and QboAccountDto
	/// lists have six. Feeds that share an element type differ only by field name, so the list a
	/// field carries can't be read from its type alone.
	/// </summary>
	private global::Uno.Extensions.Reactive.IListFeed<global::QuickBooksOnline.Presentation.BillSend.BillSendVendorRow>? aaq;
	private global::Uno.Extensions.Reactive.IListFeed<global::QuickBooksOnline.Presentation.Shared.QboItemRow>? aar;
	private global::Uno.Extensions.Reactive.IListFeed<global::QuickBooksOnline.Presentation.BillSend.BillSendBillRow>? aas;
	private global::Uno.Extensions.Reactive.IListFeed<global::QuickBooksOnline.Presentation.BillSend.BillSendBillRow>? aat;
	private global::Uno.Extensions.Reactive.IListFeed<global::QuickBooksOnline.Presentation.BillSend.BillSendBillRow>? aau;
	private global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto>? aav;
	private global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto>? aaw;
	private global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto>? aax;
	private global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto>? aay;
	private global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto>? aaz;
	private global::Uno.Extensions.Reactive.IListFeed<global::Galtaro.Data.Dto.QuickBooksOnline.QboAccountDto>? aba;
}
