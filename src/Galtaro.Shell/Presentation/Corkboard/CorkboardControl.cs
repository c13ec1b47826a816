using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Microsoft.UI.Xaml.Input;
using Windows.Foundation;
using Galtaro.Api.Client.Areas.Corkboard;
using Galtaro.Data.Dto.Corkboard;
using Galtaro.Shell.Presentation.Shared;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Corkboard;
using Galtaro.Shell.Services.Hub;

namespace Galtaro.Shell.Presentation.Corkboard;

public sealed partial class CorkboardControl : UserControl
{
	private async Task ShowDetailAsync(CorkboardCardDto card)
	{
		var open = _detail;
		if (open is not null)
		{
			if (open.CardId == card.Id) return;
			// An open detail for another card may refuse to close (for example, unsaved edits the
			// user keeps). In that case the new card is not opened at all.
			if (!await open.TryCloseAsync()) return;
			open.CloseNow();
		}

		// IsNew is captured before the detail loads, because loading clears the badge state; the
		// captured value decides whether the badge count needs a refresh afterwards.
		var wasNew = card.IsNew;             // the badge came off — opening cleared it
		var detail = new CorkboardCardDetail(this, card);
		detail.Closed += OnDetailClosed;
		// The detail spans every row, with a minimum of one so a grid without row definitions
		// still works. The negative margin cancels the root padding so the overlay covers the
		// whole control.
		Grid.SetRowSpan(detail, Math.Max(1, RootGrid.RowDefinitions.Count));
		detail.Margin = new Thickness(
			-RootGrid.Padding.Left, -RootGrid.Padding.Top,
			-RootGrid.Padding.Right, -RootGrid.Padding.Bottom);
		Canvas.SetZIndex(detail, 100);
		// The error bar sits one layer above the detail so failures stay visible while a card is
		// open.
		Canvas.SetZIndex(ErrorBar, 101);
		_detail = detail;
		RootGrid.Children.Add(detail);
		await detail.LoadAsync();
		if (wasNew) RefreshBadge();
	}

	private void OnDetailClosed(CorkboardCardDetail detail)
	{
		detail.Closed -= OnDetailClosed;
		RootGrid.Children.Remove(detail);
		// The check stops a late Closed event from an earlier detail from clearing the reference
		// to a newer detail.
		if (ReferenceEquals(_detail, detail)) _detail = null;
		RefreshBadge();
	}

	internal void OnDetailSaved(CorkboardCardDto saved)
	{
		var current = _board.Cards.FirstOrDefault(c => c.Id == saved.Id);
		if (current is not null)
		{
			current.Title = saved.Title;
			current.Text = saved.Text;
			current.DueDate = saved.DueDate;
			current.Color = saved.Color;
			current.DoneTime = saved.DoneTime;
		}
		else _board.Cards.Add(saved);
		BuildTabs();
		Render();
	}

	internal void OnDetailLoaded(CorkboardCardDto fresh)
	{
		var card = _board.Cards.FirstOrDefault(c => c.Id == fresh.Id);
		if (card is null) return;
		// A change in done state means the card belongs under a different tab or filter, so the
		// whole board is reloaded instead of being patched in place.
		if (card.DoneTime.HasValue != fresh.DoneTime.HasValue) { RequestBoardReload(); return; }
		card.Title = fresh.Title;
		card.Text = fresh.Text;
		card.DueDate = fresh.DueDate;
		card.Color = fresh.Color;
		card.IsShared = fresh.IsShared;
		card.NoteCount = fresh.NoteCount;
		card.IsNew = fresh.IsNew;
		card.RecordCaption = fresh.RecordCaption;
		card.AuthorName = fresh.AuthorName;
		BuildTabs();
		Render();
	}

	private async void RequestBoardReload() => await ReloadAsync();

	internal void OnDetailNoteAdded(int cardId, int noteCount)
	{
		var card = _board.Cards.FirstOrDefault(c => c.Id == cardId);
		if (card is null) return;
		card.NoteCount = noteCount;
		Render();
	}

	internal void ShowCardMenuFor(CorkboardCardDto card, FrameworkElement anchor)
		=> ShowCardMenu(_board.Cards.FirstOrDefault(c => c.Id == card.Id) ?? card, anchor, null);

	private void ShowCardMenu(CorkboardCardView view, FrameworkElement anchor, Point? position)
		=> ShowCardMenu(view.Card, anchor, position);

	internal async Task SetDoneFromDetailAsync(int cardId, bool done)
	{
		var card = _board.Cards.FirstOrDefault(c => c.Id == cardId);
		if (card is null) return;
		await SetDoneAsync(card, done);
		AfterCardMenuAction();
	}

	private async Task<bool> BeforeCardMenuActionAsync(CorkboardCardDto card, string automationId)
	{
		var detail = _detail;
		if (detail is null || detail.CardId != card.Id) return true;
		// Only actions that move the card off the board or change its stored state (send, done,
		// bring back, colour, snooze) save the open detail first. A failed save cancels the
		// action.
		var saves = SavesFirst.Contains(automationId)
			|| automationId.StartsWith("CorkMenuColor", StringComparison.Ordinal)
			|| automationId.StartsWith("CorkMenuSnooze", StringComparison.Ordinal);
		return !saves || await detail.SaveBeforeActionAsync();
	}

	private void AfterCardMenuAction()
	{
		SyncDetail();
		RefreshBadge();
	}

	private void SyncDetail()
	{
		var detail = _detail;
		if (detail is null) return;
		var card = _board.Cards.FirstOrDefault(c => c.Id == detail.CardId);
		// The card may have left the board (sent, snoozed, done), so the detail closes itself
		// rather than showing a card that is no longer there.
		if (card is not null) detail.TakeCard(card);
		else detail.CloseNow();
	}

	private void RefreshBadge()
		=> ServiceLocator.GetService<CorkboardBadgeStore>()?.RequestRefresh();

	private static string CardName(CorkboardCardDto card)
		=> string.IsNullOrWhiteSpace(card.Title) ? (string.IsNullOrWhiteSpace(card.RecordCaption) ? "This card" : card.RecordCaption) : card.Title;

	internal async Task SendCardAsync(CorkboardCardDto card)
	{
		if (_pickerOpen || XamlRoot is null || !card.IsOwner) return;
		_pickerOpen = true;
		try
		{
			// Pending layout changes are written before any awaits and dialogs, so positions are
			// not lost if the card leaves the board.
			await FlushLayoutAsync();
			var users = await Api.GetUsersAsync() ?? [];
			var to = await CorkboardUserPickerDialog.PickOneAsync(XamlRoot, users, CardName(card));
			if (to is null) return;
			await Api.SendCardAsync(card.Id, to.EntityId);
			// The card is removed locally once the server accepts the send. Its unsaved layout
			// entry and pile membership go with it, and the layout is flushed again so the
			// remaining pile positions persist.
			_board.Cards.RemoveAll(c => c.Id == card.Id);
			_dirtyLayout.Remove(card.Id);
			LeavePileLocally(card);
			await FlushLayoutAsync();
			BuildTabs();
			Render();
			SyncDetail();
			OfferUndoSend(card, to.Name);
		}
		catch (Exception ex) { ShowError("The card could not be sent", ex); }
		finally { _pickerOpen = false; }
	}

	// sharedWith — the card's current shares, when the caller already has them; otherwise
	// they are fetched with the card
	internal async Task ShareCardAsync(CorkboardCardDto card, IReadOnlyList<CorkboardUserDto>? sharedWith)
	{
		if (_pickerOpen || XamlRoot is null || !card.IsOwner) return;
		_pickerOpen = true;
		try
		{
			await FlushLayoutAsync();
			var users = await Api.GetUsersAsync() ?? [];
			sharedWith ??= (await Api.GetCardAsync(card.Id)).SharedWith ?? [];
			// Users who already hold a share but are missing from the user list are still offered,
			// so saving the picker does not silently drop them.
			var choices = users.Concat(sharedWith.Where(s => users.All(u => u.EntityId != s.EntityId))).ToList();
			var chosen = await CorkboardUserPickerDialog.PickManyAsync(XamlRoot, choices, sharedWith.Select(s => s.EntityId).ToHashSet(), CardName(card));
			if (chosen is null) return;
			await Api.SetSharesAsync(card.Id, chosen);
			var shared = choices.Where(u => chosen.Contains(u.EntityId)).ToList();
			var current = _board.Cards.FirstOrDefault(c => c.Id == card.Id);
			// Both the board's copy and the passed card are updated, because the caller may hold a
			// DTO that is not the board instance.
			if (current is not null) current.IsShared = shared.Count > 0;
			card.IsShared = shared.Count > 0;
			Render();
			if (_detail is { } detail && detail.CardId == card.Id) detail.SetSharedWith(shared);
		}
		catch (Exception ex) { ShowError("The card could not be shared", ex); }
		finally { _pickerOpen = false; }
	}

	public static readonly IReadOnlyList<CorkboardTemplate> Templates =
	[
		new("CallBack", "Call back", "[ ] Call\n[ ] Note what they said", "#F9C5D5", 1),
		new("WaitingOnParts", "Waiting on parts", "[ ] Parts ordered\n[ ] Parts in\n[ ] Book the visit", "#FFD0A1", 7),
		new("FollowUpInstall", "Follow up after install", "[ ] Call to check it is working\n[ ] Ask for a review", "#CDEDB5", 3),
	];

	private Button _templatesButton = null!;
	private TextBlock _templatesLabel = null!;
	private static readonly HashSet<string> SavesFirst =
		["CorkMenuSend", "CorkMenuDone", "CorkMenuBringBack"];
	private CorkboardCardDetail? _detail;
	private bool _pickerOpen;

	private static readonly TimeSpan UndoShowFor = TimeSpan.FromSeconds(8);

	private Button _snoozedButton = null!;
	private StackPanel _snoozedList = null!;

	private Border _undoToast = null!;
	private TextBlock _undoText = null!;
	private Func<Task>? _undoAction;
	private DispatcherTimer _undoTimer = null!;
	private const int CorkboardMorningHour = 8;

	private void InitializeBoardExtras()
	{
		IsTabStop = true;
		KeyDown += OnBoardKeyDown;
		Loaded += (_, _) =>
		{
			CorkboardPhotoDevelop.BoardShown();
			foreach (var view in _views.Values) view.ShowUndeveloped();
		};

		BuildTemplatesButton();
		BuildPhotoButton();
		BuildSnoozedButton();
		BuildUndoToast();
		SizeChanged += (_, e) =>
		{
			if (_templatesLabel is not null)
				_templatesLabel.Visibility = e.NewSize.Width > 0 && e.NewSize.Width < CorkboardUi.NarrowThreshold
					? Visibility.Collapsed
					: Visibility.Visible;
		};
	}

	private void AddExtraMenuItems(MenuFlyout menu, CorkboardCardDto card,
		Func<string, string, Func<Task>, bool, MenuFlyoutItem> item)
	{
		menu.Items.Add(new MenuFlyoutSeparator());
		var snooze = new MenuFlyoutSubItem { Text = "Snooze", IsEnabled = card.DoneTime is null };
		AutomationProperties.SetAutomationId(snooze, "CorkMenuSnooze");
		foreach (var (label, id, until) in SnoozeChoices(DateTime.Now))
			snooze.Items.Add(item(label, "CorkMenuSnooze" + id, () => SnoozeAsync(card, until), true));
		snooze.Items.Add(item("Pick a date...", "CorkMenuSnoozePick", () => PickSnoozeAsync(card), true));
		menu.Items.Add(snooze);

		if (_isNarrow) return;
		// Each pile is offered once, through its top-most card (highest ZOrder). The card's own
		// pile is excluded, and the list is capped at 20 entries.
		var targets = VisibleCards()
			.Where(c => CanPile(c) && RootOf(c) != RootOf(card))
			.GroupBy(RootOf)
			.Select(g => g.OrderBy(c => c.ZOrder).Last())
			.OrderBy(c => c.Title, StringComparer.CurrentCultureIgnoreCase)
			.ToList();
		var stack = new MenuFlyoutSubItem
		{
			Text = "Clip to",
			IsEnabled = targets.Count > 0,
		};
		AutomationProperties.SetAutomationId(stack, "CorkMenuStack");
		foreach (var target in targets.Take(20))
		{
			var title = string.IsNullOrWhiteSpace(target.Title) ? target.RecordCaption ?? "Card" : target.Title;
			stack.Items.Add(item(title, $"CorkMenuStack{target.Id}", () =>
			{
				StackWith(card, target);
				return Task.CompletedTask;
			}, true));
		}
		menu.Items.Add(stack);
		if (IsInPile(card))
		{
			menu.Items.Add(item("Unclip from pile", "CorkMenuUnstack", () => { Unstack(card); return Task.CompletedTask; }, true));
			var pile = RootOf(card);
			menu.Items.Add(item("Unclip all", "CorkMenuUnclipAll", () => { UnclipAll(pile); return Task.CompletedTask; }, true));
		}
	}

	private static IEnumerable<(string Label, string Id, DateTime Until)> SnoozeChoices(DateTime now)
	{
		// "Later today" is offered only before 16:00. Example: at 15:00 it snoozes until 18:00.
		if (now.Hour < 16) yield return ("Later today", "Later", now.AddHours(3));
		yield return ("Tomorrow morning", "Tomorrow", now.Date.AddDays(1).AddHours(CorkboardMorningHour));
		// This counts days until the next Monday at 08:00. On a Monday the result is 0, so a full
		// week is used. Example: on a Wednesday, (1 - 3 + 7) % 7 = 5.
		var daysUntilMonday = ((int)DayOfWeek.Monday - (int)now.DayOfWeek + 7) % 7;
		yield return ("Next week", "NextWeek", now.Date.AddDays(daysUntilMonday == 0 ? 7 : daysUntilMonday).AddHours(CorkboardMorningHour));
	}

	private async Task SnoozeAsync(CorkboardCardDto card, DateTime until)
	{
		try
		{
			await FlushLayoutAsync();
			await Api.SnoozeCardAsync(card.Id, until);
			_board.Cards.RemoveAll(c => c.Id == card.Id);
			_dirtyLayout.Remove(card.Id);
			LeavePileLocally(card);
			await FlushLayoutAsync();
			BuildTabs();
			Render();
			OfferUndo($"Snoozed until {WhenText(until)}", "CorkUndoSnooze",
				async () => { await Api.SnoozeCardAsync(card.Id, null); await ReloadAsync(); });
		}
		catch (Exception ex) { ShowError("The card could not be snoozed", ex); }
	}
}
