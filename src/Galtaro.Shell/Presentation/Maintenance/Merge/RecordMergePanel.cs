using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Navigation.UI;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Merge;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Maintenance.Merge;

/// <summary>
/// The merge of one kind of record, as a panel you can drop into a dialog or anywhere else.
/// Pick two, see what moves, confirm, done.
/// </summary>
public sealed partial class RecordMergePanel : UserControl
{
	private readonly IGaltaroClient _client;

	private RecordMergeKind _kind;
	private string _noun = "record";
	private RecordMergePreviewDto _preview;
	private bool _confirming;
	private bool _busy;
	private bool _swapping;
	private int _previewVersion;

	public RecordMergePanel()
	{
		InitializeComponent();
		// The navigation region's provider is preferred; the global locator covers hosts outside a
		// region, such as a plain dialog.
		var services = Uno.Extensions.Navigation.UI.Region.GetServiceProvider(this)
			?? ServiceLocator.ServiceProvider;
		_client = services.GetRequiredService<IGaltaroClient>();
	}

	/// <summary>
	/// True once a merge has happened (or an undo has), so the host can refresh whatever it
	/// was showing.
	/// </summary>
	public bool Changed { get; private set; }

	/// <summary>
	/// Raised right after a merge completes or is undone, so the host can refresh whatever
	/// it was showing without waiting for the dialog to close. Host pattern: subscribe,
	/// check <see cref="Changed"/> on demand.
	/// </summary>
	public event EventHandler MergesChanged;

	/// <summary>
	/// Raised when a merge finishes, is undone, fails, or the primary-button state changes
	/// (picks, target swap). Consumers owning their own confirm UI (or any surface showing
	/// <see cref="PrimaryText"/>) subscribe rather than re-polling.
	/// </summary>
	public event EventHandler StateChanged;

	/// <summary>The primary button's label, for a caller's own confirm UI.</summary>
	public string PrimaryText => _confirming ? "Yes, merge" : "Merge";

	/// <summary>Whether <see cref="PrimaryText"/>'s action is currently runnable.</summary>
	public bool CanPrimary => !_busy && _preview is { CanMerge: true };

	/// <summary>
	/// Show the merge actions strip below the pickers. Off when a host (the merge dialog)
	/// supplies its own commit button, so there are not two of them.
	/// </summary>
	public bool ShowInlineActions
	{
		get => InlineActions.Visibility == Visibility.Visible;
		set => InlineActions.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
	}

	/// <summary>Show the past-merges expander along the bottom edge.</summary>
	public bool ShowHistory
	{
		get => HistoryExpander.Visibility == Visibility.Visible;
		set => HistoryExpander.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
	}

	/// <summary>The noun for one record of this kind, lower-case, as it reads in prose.</summary>
	public static string Noun(RecordMergeKind kind)
	{
		return kind switch
		{
			RecordMergeKind.ContactType => "contact type",
			RecordMergeKind.EventType => "event type",
			RecordMergeKind.EventStatus => "event status",
			_ => "record",
		};
	}

	/// <summary>What it is that refers to these records, for the plain-English intro.</summary>
	private static string Refers(RecordMergeKind kind)
	{
		return kind switch
		{
			RecordMergeKind.ContactType => "phone numbers, emails and the scheduler's contact settings",
			RecordMergeKind.EventType => "events, recurring events, event filters, calendars, maintenance schedules and settings",
			RecordMergeKind.EventStatus => "events, calendars, activity types, the statuses each event type allows, and settings",
			_ => "",
		};
	}

	public static string Capitalize(string s)
	{
		// An empty string is returned as is; culture-invariant upper-casing keeps the first letter
		// stable across locales.
		return s.Length == 0 ? s : char.ToUpperInvariant(s[0]) + s[1..];
	}

	/// <summary>
	/// Load this panel for one kind of record, ready to pick. <paramref name="candidates"/>
	/// are fetched by whoever owns this panel, since only it knows how to hit the right
	/// dropdown endpoint. <paramref name="sourceId"/> preselects the duplicate: merge this
	/// one, into something else.
	/// </summary>
	public void Load(RecordMergeKind kind, IReadOnlyList<RecordMergeCandidate> candidates, int? sourceId = null)
	{
		_kind = kind;
		_noun = Noun(kind);
		TargetLabel.Text = $"{Capitalize(_noun)} to keep";
		IntroText.Text = $"Everything that refers to the duplicate ({Refers(kind)}) moves to the {_noun} you keep. " +
						 $"The duplicate is then retired. A merge can be undone from Past merges below.";

		// Candidates with an Id of zero or less are dropped. Sorting ignores case in the current
		// culture, so the two lists read the same way the user types.
		var sorted = candidates.Where(c => c.Id > 0)
			.OrderBy(c => c.Display, StringComparer.CurrentCultureIgnoreCase)
			.ToList();
		// While set, Pick_SelectionChanged skips its refresh, so filling both lists and
		// preselecting fires one preview at the end rather than one per assignment.
		_swapping = true;
		SourceCombo.ItemsSource = sorted;
		// The target gets its own copy of the list, so removing the retired record after a merge
		// rebuilds each list independently.
		TargetCombo.ItemsSource = sorted.ToList();
		SourceCombo.PlaceholderText = TargetCombo.PlaceholderText = $"Pick a {_noun}…";
		// Null when sourceId is null or not among the candidates, which leaves the source
		// unpicked.
		SourceCombo.SelectedItem = sorted.FirstOrDefault(c => c.Id == sourceId);
		TargetCombo.SelectedItem = null;
		_swapping = false;

		ResultBar.IsOpen = false;
		HistoryList.Children.Clear();
		HistoryExpander.IsExpanded = false;
		_ = RefreshPreviewAsync();
	}

	/// <summary>Put the caret where the work starts. Used when a dialog opens straight at this merge.</summary>
	public void FocusFirst()
	{
		TargetCombo.Focus(FocusState.Programmatic);
	}

	private RecordMergeCandidate Source => SourceCombo.SelectedItem as RecordMergeCandidate;
	private RecordMergeCandidate Target => TargetCombo.SelectedItem as RecordMergeCandidate;

	private void Pick_SelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		if (!_swapping)
		{
			_ = RefreshPreviewAsync();
		}
	}

	/// <summary>Keep what was the source, onto what was the target. Backwards from this way around is the classic mistake.</summary>
	private void Swap_Click(object sender, RoutedEventArgs e)
	{
		var previousSource = Source;
		var previousTarget = Target;
		// Both selections change before any refresh. Without the flag, the first assignment would
		// preview a half-swapped pair, for example the same record on both sides.
		_swapping = true;
		SourceCombo.SelectedItem = previousTarget;
		TargetCombo.SelectedItem = previousSource;
		_swapping = false;
		_ = RefreshPreviewAsync();
	}

	private RecordMergeRequest Request => (Source == null || Target == null) ? null : new RecordMergeRequest
	{
		Kind = _kind,
		SourceId = Source.Id,
		TargetId = Target.Id,
	};

	/// <summary>
	/// Recount what a merge would move, for the pair currently picked, via the preview endpoint.
	/// Bumps the version first, so a slow preview cannot land on top of one started since.
	/// </summary>
	private async Task RefreshPreviewAsync()
	{
		// Any change of pick drops a pending confirmation and the old count, so Yes, merge can
		// never act on a pair the user has not just previewed.
		_confirming = false;
		ConfirmBar.IsOpen = false;
		_preview = null;
		UpdatePrimary();

		var request = Request;
		if (request == null)
		{
			PreviewPanel.Visibility = Visibility.Collapsed;
			return;
		}

		// The version is taken only after the null-request check, so clearing a pick does not bump
		// it. A preview still in flight for the earlier pair can then land and reopen the panel
		// and enable Merge.
		var version = ++_previewVersion;
		SetSpinner(true);
		try
		{
			var preview = await _client.GaltaroTenant.Merge.PreviewMergeAsync(request);
			if (version != _previewVersion)
			{
				return; // A later pick has landed since; this count is about the wrong pair.
			}
			_preview = preview;
			RenderPreview(preview);
		}
		catch (Exception ex)
		{
			if (version != _previewVersion)
			{
				return;
			}
			ShowResult(InfoBarSeverity.Error, "Couldn't preview the merge", ex.Message);
			PreviewPanel.Visibility = Visibility.Collapsed;
		}
		finally
		{
			// Only the newest preview hides the spinner; an older one finishing late would
			// otherwise hide it while the current count is still loading.
			if (version == _previewVersion)
			{
				SetSpinner(false);
			}
			UpdatePrimary();
		}
	}

	private void RenderPreview(RecordMergePreviewDto preview)
	{
		PreviewPanel.Visibility = Visibility.Visible;

		// Each table reads one of three ways. With 3 moved and 0 combined it shows "3 move"; with
		// 0 moved and 2 combined it shows "2 already on the kept ..."; with both non-zero it shows
		// both counts.
		TableList.ItemsSource = preview.Tables.Count == 0
			? new List<string> { "Nothing refers to this " + _noun + "." }
			: preview.Tables.Select(t => t.Combined == 0
				? $"{t.Label}: {t.Moved:N0} move"
				: t.Moved == 0
					? $"{t.Label}: {t.Combined:N0} already on the kept {_noun}, combined"
					: $"{t.Label}: {t.Moved:N0} move, {t.Combined:N0} combined with the kept {_noun}'s").ToList();

		WarningBar.Message = string.Join("\n\n", preview.Warnings);
		WarningBar.IsOpen = preview.Warnings.Count > 0;
		BlockerBar.Message = string.Join("\n\n", preview.Blockers);
		BlockerBar.IsOpen = preview.Blockers.Count > 0;
	}

	#region Primary action + status

	private void UpdatePrimary()
	{
		InlineMergeButton.Content = PrimaryText;
		InlineMergeButton.IsEnabled = CanPrimary;
		StateChanged?.Invoke(this, EventArgs.Empty);
	}

	private void SetSpinner(bool on)
	{
		PreviewSpinner.IsActive = on;
		PreviewSpinner.Visibility = on ? Visibility.Visible : Visibility.Collapsed;
	}

	private void ShowResult(InfoBarSeverity severity, string title, string message)
	{
		ResultBar.Severity = severity;
		ResultBar.Title = title;
		ResultBar.Message = message;
		ResultBar.IsOpen = true;
	}

	#endregion

	#region Merging

	/// <summary>
	/// async void because it is an event handler; PrimaryAsync catches its own failures.
	/// </summary>
	private async void InlineMerge_Click(object sender, RoutedEventArgs e) => await PrimaryAsync();

	/// <summary>
	/// One step of the merge per call, wherever the button lives: ask, confirm, do, report.
	/// A host with its own commit button drives this instead of handing it the inline strip;
	/// <see cref="CanPrimary"/>, <see cref="PrimaryText"/>, <see cref="StateChanged"/> and
	/// <see cref="MergesChanged"/> cover its side.
	/// </summary>
	public async Task PrimaryAsync()
	{
		// The same checks as CanPrimary plus a complete pair, because a host may call this
		// directly whatever its button shows.
		if (_preview is not { CanMerge: true } || Request == null || _busy)
		{
			return;
		}

		// The first call only asks; the second one merges. That gives a confirm step without a
		// modal dialog.
		if (!_confirming)
		{
			_confirming = true;
			// Combined rows count as moving too. Tables of 3 moved plus 2 combined and 5 moved
			// report 10 row(s).
			var movable = _preview.Tables.Sum(t => t.Moved + t.Combined);
			ConfirmBar.Message = $"{_preview.SourceName} will be retired and {movable:N0} row(s) will move to " +
								 $"{_preview.TargetName}. Click Yes, merge to go ahead.";
			ConfirmBar.IsOpen = true;
			UpdatePrimary();
			return;
		}

		_busy = true;
		UpdatePrimary();
		SetSpinner(true);
		ConfirmBar.IsOpen = false;

		try
		{
			// Request is rebuilt from the current picks, not from the previewed pair. Picks cannot
			// change here without a refresh clearing _confirming first.
			var merged = await _client.GaltaroTenant.Merge.MergeAsync(Request);
			Changed = true;
			ShowResult(InfoBarSeverity.Success, "Merged",
				merged.SourceName + " was merged into " + merged.TargetName +
				". You can undo it under Past merges.");

			// The retired one is gone from the dropdowns now; keep them in step with the
			// server rather than offering it for another merge.
			var retired = Source;
			_swapping = true;
			SourceCombo.SelectedItem = null;
			if (retired != null)
			{
				// The casts rely on Load and this block being the only places that set
				// ItemsSource, always to a List.
				SourceCombo.ItemsSource = ((List<RecordMergeCandidate>)SourceCombo.ItemsSource).Where(c => c != retired).ToList();
				TargetCombo.ItemsSource = ((List<RecordMergeCandidate>)TargetCombo.ItemsSource).Where(c => c != retired).ToList();
				// Reselects the kept record by Id from the rebuilt list, so the next merge starts
				// with the target already chosen.
				TargetCombo.SelectedItem = ((List<RecordMergeCandidate>)TargetCombo.ItemsSource)
					.FirstOrDefault(c => c.Id == merged.TargetId);
			}
			_swapping = false;

			PreviewPanel.Visibility = Visibility.Collapsed;
			// Clearing the preview leaves CanPrimary false until a new pair is picked and
			// previewed.
			_preview = null;
			MergesChanged?.Invoke(this, EventArgs.Empty);

			// History is loaded only when the expander is on screen, avoiding a list call nobody
			// would see.
			if (ShowHistory)
			{
				await LoadHistoryAsync();
				HistoryExpander.IsExpanded = true;
			}
		}
		catch (Exception ex)
		{
			ShowResult(InfoBarSeverity.Error, "Merge failed", "Nothing was changed. " + ex.Message);
		}
		finally
		{
			_busy = false;
			_confirming = false;
			SetSpinner(false);
			UpdatePrimary();
		}
	}

	#endregion

	#region Past merges

	/// <summary>
	/// Reloads on every expand, so the list stays current after merges or undos made elsewhere.
	/// </summary>
	private async void HistoryExpander_Expanding(Expander sender, ExpanderExpandingEventArgs args)
	{
		await LoadHistoryAsync();
	}

	/// <summary>
	/// Past merges of this kind, as the server lists them. Done ones carry an inline undo;
	/// undone ones say when they were undone.
	/// </summary>
	private async Task LoadHistoryAsync()
	{
		// Cleared before the await, so two overlapping loads can each append their rows.
		HistoryList.Children.Clear();
		try
		{
			var all = await _client.GaltaroTenant.Merge.ListMergesAsync();
			// The server returns merges of every kind; only this panel's kind is shown.
			var rows = all.Where(m => m.Kind == _kind).ToList();
			if (rows.Count == 0)
			{
				HistoryList.Children.Add(new TextBlock { Text = "No " + _noun + "s have been merged yet.", Opacity = 0.7 });
				return;
			}

			foreach (var m in rows)
			{
				HistoryList.Children.Add(MergeHistoryRows.Row(
					m.SourceName + " → " + m.TargetName,
					m.MergeTime,
					m.MergedBy,
					m.Status == RecordMergeStatus.Undone ? m.UndoTime : null,
					m.Status == RecordMergeStatus.Done ? (button) => UndoAsync(m, button) : null));
			}
		}
		catch (Exception ex)
		{
			HistoryList.Children.Add(new TextBlock { Text = "Couldn't load past merges. " + ex.Message, TextWrapping = TextWrapping.Wrap });
		}
	}

	private async Task UndoAsync(RecordMergeHistoryDto m, Button button)
	{
		if (!MergeHistoryRows.ConfirmUndo(button))
		{
			return; // First click: the button is asking.
		}

		// Otherwise a second click during the response would ask for the undo again.
		button.IsEnabled = false;
		// Marking busy disables the primary action, so a merge cannot start while an undo is
		// running.
		_busy = true;
		UpdatePrimary();
		try
		{
			var outcome = await _client.GaltaroTenant.Merge.UndoMergeAsync(m.Id);
			if (outcome.Undone)
			{
				Changed = true;
				MergesChanged?.Invoke(this, EventArgs.Empty);
				ShowResult(InfoBarSeverity.Success, "Merge undone",
					m.SourceName + " is back, with everything that pointed at it. " +
					"Close and reopen this dialog to pick it again.");
				await LoadHistoryAsync();
			}
			else
			{
				// A refused undo is a Warning, not an Error, and the merge stays Done.
				ShowResult(InfoBarSeverity.Warning, "Can't undo this merge", string.Join("\n", outcome.Conflicts));
				MergeHistoryRows.ResetUndo(button); // Still undoable; let them ask again.
			}
		}
		catch (Exception ex)
		{
			ShowResult(InfoBarSeverity.Error, "Undo failed", "Nothing was changed. " + ex.Message);
			MergeHistoryRows.ResetUndo(button);
		}
		finally
		{
			_busy = false;
			UpdatePrimary();
		}
	}

	#endregion
}
