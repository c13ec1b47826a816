using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Threading;
using System.Threading.Tasks;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Commands;
using Galtaro.Data.Dto.QuickBooksOnline;

namespace QuickBooksOnline.Presentation.Cleanup;


// The bulk-action kinds surfaced per entity type; resolved to the
// closed BulkResolutionIntent enum.
public enum BulkActionKind
{
	/// <summary>
	/// Only this kind sets RequiresValue, so the bulk bar asks for a true or false choice before it
	/// applies.
	/// </summary>
	SetInactiveInQbo,      // Items only — value is true | false
	MarkAsArchivedInGaltaro,
	MarkAsSupersededInGaltaro,
	MarkAsRetiredInGaltaro,
	ResetToActiveActive,
	LinkToQbo              // customers only — per selected row, value = QBO ListID
}

// The cleanup screen's viewmodel.
public partial class CleanupViewModel : BindableViewModelBase
{
	/// <summary>
	/// Forwards the wrapped model's property changes under the same name, so bindings on this
	/// viewmodel refresh when the model's state moves.
	/// </summary>
	private void __Reactive_OnModelPropertyChanged(object sender, PropertyChangedEventArgs args)
	{
		base.RaisePropertyChanged(args.PropertyName);
	}

	/// <summary>
	/// The model is held as the base type's reactive model; this cast assumes it was built as a
	/// CleanupModel, and any other type throws here.
	/// </summary>
	public CleanupModel Model => (CleanupModel)__reactiveModel;
	/// <summary>
	/// The same collection the model appends to, so log rows show without copying.
	/// </summary>
	public ObservableCollection<ActivityEntry> ActivityEntries => Model.ActivityEntries;

	public bool HasActiveCompany { get => _hasActiveCompany.GetValue(); set => _hasActiveCompany.SetValue(value); }

	public CleanupStep CurrentStep { get => _currentStep.GetValue(); set => _currentStep.SetValue(value); }

	public bool ShowingInstructions { get => _showingInstructions.GetValue(); set => _showingInstructions.SetValue(value); }

	public bool IsFetching { get => _isFetching.GetValue(); set => _isFetching.SetValue(value); }

	public bool HasReport { get => _hasReport.GetValue(); set => _hasReport.SetValue(value); }

	public bool IsApplying { get => _isApplying.GetValue(); set => _isApplying.SetValue(value); }

	/// <summary>
	/// The DynamicDependency keeps CleanupRow's public properties from being trimmed, since the
	/// list binds to them by reflection.
	/// </summary>
	public IListFeed<CleanupRow> VisibleRows { [DynamicDependency(DynamicallyAccessedMemberTypes.PublicProperties, typeof(CleanupRow))] get; private set; }

	// One switch per match status slice — the Issues Filter buttons bind
	// to these (toggle-style: visible = included).
	public BindableMatchStatusFilterViewModel Filter { [DynamicDependency(DynamicallyAccessedMemberTypes.PublicProperties, typeof(BindableMatchStatusFilterViewModel))] get; private set; }

	// The Match Quality Filter.
	public MatchQualityFilter QualityFilter { get => _qualityFilter.GetValue(); set => _qualityFilter.SetValue(value); }

	// The Search row's text.
	public string SearchText { get => _searchText.GetValue(); set => _searchText.SetValue(value); }

	// The active entity-type bucket the cleanup screen shows — one type at a
	// time. Written from the switcher selector; `VisibleRows`
	// and `FilteredCount` rebuild off it.
	public CleanupEntityType ActiveEntityType { get => _activeEntityType.GetValue(); set => _activeEntityType.SetValue(value); }

	// The entity-type switcher's destinations.
	public IListFeed<CleanupEntityType> AvailableEntityTypes { [DynamicDependency(DynamicallyAccessedMemberTypes.PublicProperties, typeof(CleanupEntityType))] get; private set; }

	// The entity-type switcher shows only when the result set holds more than
	// one type.
	public bool ShowEntityTypeSelector { get => _showEntityTypeSelector.GetValue(); set => _showEntityTypeSelector.SetValue(value); }

	// Count of visible rows (decided + enabled filters) on which the
	// blanket bulk resolve can actually do something. Bound to the Resolve
	// All button's label.
	public int VisibleResolveCount { get => _visibleResolveCount.GetValue(); set => _visibleResolveCount.SetValue(value); }

	// The active type's surfaced bulk actions.
	public IReadOnlyList<BulkActionDef> BulkActions { get => _bulkActions.GetValue(); set => _bulkActions.SetValue(value); }

	// Whether the bulk-actions group is shown — hidden when this type has no
	// surfaced actions.
	public bool HasBulkActions { get => _hasBulkActions.GetValue(); set => _hasBulkActions.SetValue(value); }

	// The selection possesses one or more bulk operations capable of committing a bulk change; take action button should be available
	public bool CanBulkResolve { get => _canBulkResolve.GetValue(); set => _canBulkResolve.SetValue(value); }

	// The positional row-window paging contract.
	public uint CurrentPage { get => _currentPage.GetValue(); set => _currentPage.SetValue(value); }

	/// <summary>
	/// Paging works on row positions: with PageSize 50, page 2 covers rows 100 to 149 of the
	/// filtered set, counting the first page as 0.
	/// </summary>
	public uint PageSize { get => _pageSize.GetValue(); set => _pageSize.SetValue(value); }

	/// <summary>
	/// The total after status, quality and search filters, not the raw total; the pager's page
	/// count comes from this.
	/// </summary>
	public uint FilteredCount { get => _filteredCount.GetValue(); set => _filteredCount.SetValue(value); }

	// Queue roster bars — row counts per match status.
	public int CountMatched { get => _countMatched.GetValue(); set => _countMatched.SetValue(value); }
	/// <summary>
	/// One count per MatchStatus slice, all held on the viewmodel; a new status needs a matching
	/// count here.
	/// </summary>
	public int CountMismatched { get => _countMismatched.GetValue(); set => _countMismatched.SetValue(value); }
	public int CountNeedsLink { get => _countNeedsLink.GetValue(); set => _countNeedsLink.SetValue(value); }
	public int CountAmbiguous { get => _countAmbiguous.GetValue(); set => _countAmbiguous.SetValue(value); }
	public int CountStaleLink { get => _countStaleLink.GetValue(); set => _countStaleLink.SetValue(value); }
	public int CountInactiveInQbo { get => _countInactiveInQbo.GetValue(); set => _countInactiveInQbo.SetValue(value); }
	public int CountNotInQbo { get => _countNotInQbo.GetValue(); set => _countNotInQbo.SetValue(value); }
	public int CountNotInGaltaro { get => _countNotInGaltaro.GetValue(); set => _countNotInGaltaro.SetValue(value); }

	// The screen layout split; `ShowWorkArea` (the queue screen)
	// is the fallthrough.
	public bool ShowWarning { get => _showWarning.GetValue(); set => _showWarning.SetValue(value); }

	/// <summary>
	/// Shown when none of the warning, no-company or report screens applies.
	/// </summary>
	public bool ShowWorkArea { get => _showWorkArea.GetValue(); set => _showWorkArea.SetValue(value); }

	/// <summary>
	/// Shown when no company is connected; see HasActiveCompany.
	/// </summary>
	public bool ShowNoCompany { get => _showNoCompany.GetValue(); set => _showNoCompany.SetValue(value); }

	/// <summary>
	/// Pairs with HasReport and the report views.
	/// </summary>
	public bool ShowReport { get => _showReport.GetValue(); set => _showReport.SetValue(value); }

	// The "waiting" treatment — the queue area paints as waiting
	// chrome, not as a live empty queue.
	public bool ShowWaitingPlaceholder { get => _showWaitingPlaceholder.GetValue(); set => _showWaitingPlaceholder.SetValue(value); }

	// Whether Resolve All can run.
	public bool CanResolveAll { get => _canResolveAll.GetValue(); set => _canResolveAll.SetValue(value); }

	// Confirms the Warning screen.
	public IAsyncCommand ConfirmWarningAsync { get; private set; }

	/// <summary>
	/// Shows the screen's instruction text; ShowingInstructions tracks when it is open.
	/// </summary>
	public IAsyncCommand ShowInstructionsAsync { get; private set; }

	/// <summary>
	/// Opens the invoices page; ShowingInvoices tracks when it is open.
	/// </summary>
	public IAsyncCommand ShowInvoicesAsync { get; private set; }

	/// <summary>
	/// Switches the one shown entity type; the visible rows, counts and bulk actions all follow
	/// ActiveEntityType.
	/// </summary>
	public IAsyncCommand SetActiveEntityTypeAsync { get; private set; }

	// The Invoices side: the invoices page, the read-only
	// three-check report (sequence break / link error / duplicate), the
	// explicit clear-stale-links fix, and the break summary backing the
	// queue's INVOICES status strip.
	public bool ShowingInvoices { get => _showingInvoices.GetValue(); set => _showingInvoices.SetValue(value); }

	/// <summary>
	/// Set while an invoice sweep runs.
	/// </summary>
	public bool IsCheckingInvoices { get => _isCheckingInvoices.GetValue(); set => _isCheckingInvoices.SetValue(value); }

	public string InvoiceSummary { get => _invoiceSummary.GetValue(); set => _invoiceSummary.SetValue(value); }

	public bool HasInvoiceBreak { get => _hasInvoiceBreak.GetValue(); set => _hasInvoiceBreak.SetValue(value); }

	// True when the report has rows that the Clear Stale Links op would
	// operate on.
	public bool HasClearableInvoices { get => _hasClearableInvoices.GetValue(); set => _hasClearableInvoices.SetValue(value); }

	// The three invoice sweeps run as cancellable AsyncCommands.
	public IAsyncCommand CheckInvoiceSequenceAsync { get; private set; }

	/// <summary>
	/// Reads only; changes nothing.
	/// </summary>
	public IAsyncCommand VerifyInvoiceLinksAsync { get; private set; }

	/// <summary>
	/// Changes data; run only when HasClearableInvoices shows there are rows to clear.
	/// </summary>
	public IAsyncCommand ClearStaleInvoiceLinksAsync { get; private set; }

	// The Items side: the Items area and home of the empty
	// startDate repair.
	public bool IsItemsArea { get => _isItemsArea.GetValue(); set => _isItemsArea.SetValue(value); }

	/// <summary>
	/// Set while the start-date repair runs.
	/// </summary>
	public bool IsRepairingStartDates { get => _isRepairingStartDates.GetValue(); set => _isRepairingStartDates.SetValue(value); }

	public string StartDateSummary { get => _startDateSummary.GetValue(); set => _startDateSummary.SetValue(value); }

	/// <summary>
	/// Whether any items had an empty start date to repair.
	/// </summary>
	public bool HasStartDateRepairs { get => _hasStartDateRepairs.GetValue(); set => _hasStartDateRepairs.SetValue(value); }

	public IAsyncCommand RepairItemStartDatesAsync { get; private set; }

	// Recounts FilteredCount for the paging control.
	public IAsyncCommand RefreshVisibleCountAsync { get; private set; }

	// Toggle one status slice on or off.
	public ValueTask ToggleFilterAsync(MatchStatus status, bool enabled, CancellationToken ct = default) => Model.ToggleFilterAsync(status, enabled, ct);

	// Turn every status slice on or off.
	public IAsyncCommand SetAllFiltersAsync { get; private set; }

	// Show only the given status slice.
	public IAsyncCommand SetSoleFilterAsync { get; private set; }

	/// <summary>
	/// Applies a new Match Quality Filter; the visible rows and counts rebuild.
	/// </summary>
	public IAsyncCommand SetQualityFilterAsync { get; private set; }

	/// <summary>
	/// Search goes through a command, not only through the SearchText setter.
	/// </summary>
	public IAsyncCommand SetSearchTextAsync { get; private set; }

	// The main queue's per-row resolve.
	public IAsyncCommand ResolveRowAsync { get; private set; }

	// Refreshes the active type's bulk actions.
	public IAsyncCommand GetCurrentBulkActionsAsync { get; private set; }

	// Customer Relation Gate: the relation row's search over all Galtaro
	// Customers (spec §R1). A thin forwarder, so tests and the row's panel drive it through
	// the VM.
	public Task<IReadOnlyList<QboCustomerGaltaroCandidateDto>> SearchGaltaroCustomersAsync(CleanupRow row, string query) => Model.SearchGaltaroCustomersAsync(row, query);

	// Confirm-and-relate: bind the picked Galtaro Customer to the account's QBO ListID
	// (spec §R2/§R3).
	public Task LinkSearchResultAsync(CleanupRow row, QboCustomerGaltaroCandidateDto candidate, CancellationToken ct = default) => Model.LinkSearchResultAsync(row, candidate, ct);

	// Resolves one row with the given option.
	public Task ResolveRowOptionAsync(CleanupRow row, ResolveOption option, CancellationToken ct = default) => Model.ResolveRowOptionAsync(row, option, ct);

	/// <summary>
	/// Applies one BulkActionDef to the selected rows; CanBulkResolve gates it.
	/// </summary>
	public IAsyncCommand ResolveBulkAsync { get; private set; }

	// A deliberate whole-slice refresh — the bar's circular-refresh button.
	public IAsyncCommand RefreshSliceAsync { get; private set; }

	/// <summary>
	/// Despite the name, this member is a command, not a string.
	/// </summary>
	public IAsyncCommand ProductStatusName { get; private set; }

	// Appends to the activity log.
	internal ActivityEntry AddActivity(string text)
	{
		return Model.AddActivity(text);
	}

	/// <summary>
	/// Pass a status to pick the row's icon; the one-argument form leaves it to the model.
	/// </summary>
	internal ActivityEntry AddActivity(string text, ActivityEntryStatus status)
	{
		return Model.AddActivity(text, status);
	}

	// Return the app to its first-run screen.
	public IAsyncCommand ResetAsync { get; private set; }
}
