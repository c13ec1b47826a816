using System;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Navigation;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.CommissionProcessing;

public sealed partial class CommissionProcessingControl
{
	/// <summary>
	/// Static, so this and the next field are shared by every instance of the control.
	/// </summary>
	static CommissionLineDto? _selectedLine;
	static bool _alwaysOnTopPriorState;
	bool _flippingWindow;

	void RenderEmployeeSource()
		{
			RenderEmployeeSourceCore();
		}

	void RenderEmployeeSourceCore()
		{
			var data = _store?.Data;
			// With no store there is nothing to bind; the picker keeps whatever it last showed.
			if (data is null) return;

			// Sorted by name ignoring case, so "adams" and "Baker" sort as a, b.
			var employees = data
				.OrderBy(e => e!.EmployeeName, StringComparer.OrdinalIgnoreCase)
				.ToList();

			_hydrating = true;
			EmployeePicker.ItemsSource = employees;
			EmployeePicker.DataContext = EmployeeSessions.CommissionHostSlot;

			// Reselects the slot's employee by id ignoring case; an empty or missing id, or no
			// match, clears the selection.
			var restoring = EmployeeSessions.CommissionHostSlot?.EmployeeId;
			var match = restoring is { Length: > 0 }
				? employees.FirstOrDefault(e => string.Equals(e!.EmployeeId, restoring, StringComparison.OrdinalIgnoreCase))
				: null;
			EmployeePicker.SelectedItem = match;
			_hydrating = false;
		}

	// ---------------- part 3: render / load / open / summary ----------------

	/// <summary>
	/// Repaint the work surface from <see cref="SearchState"/> -- the Ready segment and its layout
	/// decisions are pure UI state that changes without any network traffic. The Processed segment
	/// is owned by <see cref="LoadAndRenderProcessed"/> so a pull that lands while the user is on
	/// another segment stashes into the store without yanking the panel away.
	/// </summary>
	void RenderWorkSurface()
		{
			// Selection changes raised while the picker is being rehydrated must not trigger a
			// render or a Processed fetch.
			if (_hydrating) return;

			switch (SearchState.Segment)
			{
				case CommissionSourceSegment.Processed:
					// Only a first-ever (or refresh-cleared) Processed view needs a fetch; otherwise
					// this is a pure local re-render and must NOT re-hit the server.
					if (!SearchState.ProcessedLoaded) _ = LoadAndRenderProcessed();
					else RenderProcessedCore();
					break;
				default: RenderReadyCore(); break;
			}
		}

	// ---------------- Ready segment ----------------

	void RenderReadyCore()
		{
			ReadyList.Visibility = Visibility.Visible;
			ReadyEmpty.Visibility = Visibility.Collapsed;

			var store = _store;
			// The previous checked-line bindings are released before the new ready set is bound in
			// their place.
			Release(_boundReady);

			// Defensive: an ungrouped detail page lets a redefinition's two candidates into the
			// store together. The current duplicate-grouped definition makes this unreachable,
			// but the "two checkboxes per property" bug came from exactly this defect -- never
			// let collided rows reach the UI, whatever the definition does.
			var dedup = CommissionSearchFlow.DeDuplicateForDisplay(SearchState.Lines);
			if (dedup.DuplicateLineIndexes.Count > 0)
			{
				LogService.Warn($"CommissionProcessing: dropped {dedup.DuplicateLineIndexes.Count} duplicate line(s) ('{dedup.ExampleTitleIndex}') before display -- the list definition/detail page likely isn't grouping a redefinition's contributions");
			}

			var readyGroup = CommissionSearchFlow.ReadySetFor(dedup.Lines);
			var rebound = CommissionSearchFlow.BindCheckedLines(readyGroup, store);
			_boundReady = rebound.Registered;

			var indexes = CommissionSearchFlow.FilteredLineIndexes(dedup.Lines, store, SearchState.FilterText);
			ReadyList.ItemsSource = indexes;
			// Counts use the raw line list, so duplicates dropped above still count toward the
			// total; with 12 lines and 5 shown it reads "5 of 12 lines".
			ReadySummary.Text = SearchState.Lines.Count == 0
				? string.Empty
				: $"{indexes.Count} of {SearchState.Lines.Count} lines";

			ReadyTotals.Visibility = Visibility.Collapsed;
			SyncHeaderCheckbox(indexes.Count);
			SyncSelectionGlyphs();

			// Checked lines hidden by the filter stay in the batch; with 7 ready and 4 of them shown
			// this notes 3 out of view.
			var hidden = readyGroup.Length - indexes.Count(i => readyGroup.Contains(dedup.Lines.ElementAt(i)));
			HiddenCheckedNote.Text = hidden > 0
				? $"{CommissionSearchFlow.FormatCount(hidden, "checked line")} filtered out of view but still in the batch."
				: string.Empty;
			HiddenCheckedNote.Visibility = hidden > 0 ? Visibility.Visible : Visibility.Collapsed;

			if (SearchState.Lines.Count == 0)
			{
				// A first search puts up the full shell loader; re-searching the same scope
				// dims the existing work surface instead (SearchBusy in CommissionSearchState).
				// Either way watch the client's signal so no completion path can strand the
				// loader up.
				SearchBusyOverlay.Visibility = SearchState.SearchBusy ? Visibility.Visible : Visibility.Collapsed;
				// Called on every empty render; WatchSearchBusyStart returns early if already
				// watching, so the handler is attached only once.
				WatchSearchBusyStart();
				if (SearchState.SearchBusy)
				{
					const string Pulling = "Pulling commissions...";
					const string Next = "Next: open the lines you want evaluated";
					const string NextDim = "Next: search again to refresh this list";
					if (SearchState.SourceMode == CommissionSourceMode.DirectToProcessed)
					{
						// A positive expected total adds "0 of N"; zero or no total leaves the
						// count out.
						Prompt(SearchState.SearchBusyTotalCount is int dtpTotal && dtpTotal > 0
							? $"{Pulling} 0 of {dtpTotal}. {NextDim}"
							: $"{Pulling} {NextDim}");
					}
					else
					{
						Prompt(SearchState.SearchBusyTotalCount is int searchTotal && searchTotal > 0
							? $"{Pulling} 0 of {searchTotal}. {Next}"
							: $"{Pulling} {Next}");
					}
				}
				else
				{
					Prompt("Set a pay period above and search. This screen won't pull anything until you do -- it never connects for you.");
				}
			}
			else if (indexes.Count == 0)
			{
				SearchBusyOverlay.Visibility = Visibility.Collapsed;
				Prompt("Nothing here matches that filter.");
			}
			else
			{
				SearchBusyOverlay.Visibility = Visibility.Collapsed;
				Workspace.Visibility = Visibility.Collapsed;
				ReadyList.Visibility = Visibility.Visible;
			}

			if (SearchState.LastFlush is { } flush)
			{
				var warn = CommissionSearchFlow.OutcomeWarning(flush.Outcome);
				if (!string.IsNullOrEmpty(warn)) ShowWarning(warn);
			}
		}

	/// <summary>
	/// Pull the employee's published (Ready) commission lines over the SAME detail definition the
	/// Processed segment uses, so the work surface's line schema
	/// (Invoice No/Customer, Location/Type, Qt/Hrs, Amt) is that definition's cells.
	/// </summary>
	async Task<bool> PullReadyLinesCore()
		{
			var criteria = ActiveCriteria();
			// Non-numeric or blank text means no expectation (0), which sends the pull down the
			// single-result path.
			var expectation = int.TryParse(SearchState.ExpectationText, out var count) ? count : 0;
			var results = SelectedSearchResults();
			// Results the user picked take priority; then an expected count; otherwise one search
			// for the active criteria.
			var searchResults = results is { Length: > 0 }
				? results
				: expectation > 0
					? CommissionSearchFlow.ReadyDialogResultsFor(criteria, expectation)
					: [CommissionSearchFlow.ReadySearchResultFor(criteria)];

			var batch = await DataService.CommissionClient.PullLines(
				searchResults,
				clearLocalBeforeFetch: SearchState.ReplaceLocal);
			// Stored only after the pull returns, so a thrown pull leaves the earlier results and
			// expectation in place.
			CommissionSearchState.Results = searchResults;
			CommissionSearchState.ExpectedLines = expectation;
			// Partial or other non-failed outcomes still count as success.
			return batch.Outcome != CommissionFetchOutcome.Failed;
		}

	void WatchSearchBusyStart()
		{
			// With no client there is nothing to watch, and the flag stays false so a later call
			// can try again.
			if (_busyWatching || DataService.CommissionClient is null) return;
			_busyWatching = true;

			// Static handler + weak wrapper: the client is throwaway, so a direct `+=` would pin
			// every stale bar here and fire its handler on the next client's busy-end.
			DataService.CommissionClient.BusyChanged += WatchHandler.Bind(this);
		}

	void WatchSearchBusyEnd()
		{
			if (!_busyWatching) return;
			_busyWatching = false;
			DataService.CommissionClient.BusyChanged -= WatchHandler;
		}

	/// <summary>
	/// Clamps the elapsed-seconds multiplier the busy prompt shows when no per-call estimate is
	/// in flight (the inter-call gap right after a tick lands): 1 for the first 20 s, then 2,
	/// then 3.
	/// </summary>
	internal static int ElapsedEstimateMultiplier(int seconds)
		{
			const int Cap = 3;
			// Negative seconds are treated as zero, so the result is always 1 to 3.
			if (seconds < 0) seconds = 0;
			// 0-19 s gives 1, 20-39 s gives 2, 40 s and above caps at 3.
			var fromTime = seconds / 20 + 1;
			return fromTime > Cap ? Cap : fromTime;
		}
}
