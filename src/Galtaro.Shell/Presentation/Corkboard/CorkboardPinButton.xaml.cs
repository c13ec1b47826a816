using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using Windows.Foundation;
using Windows.System;
using Galtaro.Data.Dto.Corkboard;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Corkboard;

namespace Galtaro.Shell.Presentation.Corkboard
{
	/// <summary>
	/// The per-row "pin to my Corkboard" control.
	///
	/// Drop it in a row and give it a target: it measures itself against
	/// <see cref="CorkboardPinService"/>, so a record that is already pinned looks pinned
	/// and the flyout offers the card you pinned it to instead of nagging you to do it
	/// again.
	///
	/// <para>
	/// The button also listens for <see cref="CorkboardPinService.RecordPinned"/> so a pin
	/// made from elsewhere shows up without polling.
	/// </para>
	/// </summary>
	public sealed partial class CorkboardPinButton
	{
		/// <summary>
		/// The de-facto pin glyph's tooltip/label, used for the button's tooltip and the
		/// flyout heading.
		/// </summary>
		private const string PinTooltip = "Pin to my Corkboard";

		private CorkboardPinTarget _target;

		/// <summary>
		/// The latest answer from <see cref="CorkboardPinService.GetPinnedAsync"/> for
		/// <see cref="_target"/>. Empty until the first answer lands, so a row never
		/// flashes "pinned" on data it hasn't measured.
		/// </summary>
		private CorkboardPinnedDto _pinned = new CorkboardPinnedDto();

		/// <summary>
		/// Bumped on every lookup and when the target is cleared: a lookup that finishes
		/// after the target has changed (a virtualised row rebinding under recycling) must
		/// not paint its answer onto the row's next record.
		/// </summary>
		private int _lookup;

		private bool _busy;

		/// <summary>The service we subscribed to, remembered so unloading unhooks the same one.</summary>
		private CorkboardPinService _subscribedTo;

		/// <summary>
		/// Pre-filled note for the next form open (see <see cref="ShowQuickAdd"/>).
		/// Consumed (cleared) when the form opens.
		/// </summary>
		private string _quickAddNote;

		public CorkboardPinButton()
		{
			this.InitializeComponent();

			// Subscribe while attached, not in the constructor: Loaded subscribes and
			// refreshes, Unloaded balances every subscription.
			Loaded += (_, _) => {
				// Loaded can fire again after Unloaded, for example when a row is re-attached; it
				// re-subscribes and re-measures because pins may have changed while the row was
				// detached.
				Subscribe();
				RefreshPinned();
			};
			Unloaded += (_, _) => Unsubscribe();
		}

		/// <summary>
		/// Resolved per call, not cached.
		/// </summary>
		private static CorkboardPinService Service => ServiceLocator.GetService<CorkboardPinService>();

		/// <summary>The record this control pins (null hides the control until one is set).</summary>
		public CorkboardPinTarget Target => _target;

		/// <summary>
		/// Sets the record this control pins. Null hides the control. Assigning the same
		/// target again does nothing, and a new target with the same record keeps the
		/// current pinned state without a new lookup.
		/// </summary>
		public void SetTarget(CorkboardPinTarget target)
		{
			if (_target == target)
			{
				return;
			}

			// The lookup (and its cost) is per record, not per control instance: the same
			// Irl re-rebinding a row keeps the current pinned state instead of flashing
			// the glyph back to "unpinned" and re-asking the service.
			var sameIrl = _target?.Irl == target?.Irl;
			_target = target;
			Visibility = target == null ? Visibility.Collapsed : Visibility.Visible;

			if (target == null)
			{
				// Only the clearing path bumps here; a new non-null target bumps through
				// RefreshPinned instead.
				_lookup++; // Orphan any in-flight answer for the previous record.
				PinFlyout.Hide();
			}

			if (sameIrl)
			{
				ApplyPinnedState();
				return;
			}

			// A different record starts from the empty state, so the row shows "unpinned" until
			// its own lookup answers rather than the old record's state.
			_pinned = new CorkboardPinnedDto();
			ApplyPinnedState();

			if (target != null)
			{
				RefreshPinned();
			}
		}

		/// <summary>
		/// Fire-and-forget wrapper. The event-handler callers (<see cref="OnRecordPinned"/>,
		/// the Loaded/flyout handlers) can't await, so the awaited lookup must be launched
		/// rather than dropped silently.
		/// </summary>
		private void RefreshPinned()
		{
			SafeUi.FireAndForget(async () => await RefreshPinnedAsync(), null);
		}

		/// <summary>
		/// Asks the service whether <see cref="_target"/> is already on the caller's
		/// Corkboard and repaints. A failed lookup is logged and leaves the current state.
		/// </summary>
		private async System.Threading.Tasks.Task RefreshPinnedAsync()
		{
			if (_target is not { } target || Service is not { } service)
			{
				return;
			}

			var lookup = ++_lookup;
			try
			{
				var pinned = await service.GetPinnedAsync(target.Irl);
				// Checked again after the await: if SetTarget or another refresh bumped _lookup
				// meanwhile, this answer belongs to an earlier record and is dropped before it
				// touches _pinned.
				if (lookup != _lookup)
				{
					return; // The row moved to another record (or went home) meanwhile.
				}
				// A null answer counts as "not pinned" rather than keeping the previous state, so
				// IsOnMyBoard never dereferences null.
				_pinned = pinned ?? new CorkboardPinnedDto();
			}
			catch (Exception exception)
			{
				// A failure from an outdated lookup is not logged either, so only the current
				// record's failures are reported.
				if (lookup != _lookup)
				{
					return;
				}
				ServiceLocator.GetService<ILogger<CorkboardPinButton>>()?.LogWarning(exception,
					"[Corkboard] pinned lookup failed for {Irl}.", target.Irl);
				return;
			}
			ApplyPinnedState();
		}

		/// <summary>True when the caller already has this record on their own board.</summary>
		private bool IsOnMyBoard => _pinned.MyCardIds.Count > 0;

		/// <summary>"Pin this" label for the tooltip/flyout when <see cref="Target"/> carries a caption.</summary>
		private string PinLabel => string.IsNullOrWhiteSpace(_target?.Caption)
			? PinTooltip
			: $"Pin {_target.Caption} to my Corkboard";

		private void ApplyPinnedState()
		{
			// Both glyphs are kept in step so the flyout icon matches the row icon.
			PinIcon.IsPinned = IsOnMyBoard;
			FlyoutIcon.IsPinned = IsOnMyBoard;

			var caption = string.IsNullOrWhiteSpace(_target?.Caption) ? null : _target.Caption;
			var tooltip = IsOnMyBoard
				? _pinned.BoardCount <= 1
					? $"{caption ?? "This record"} is on your board"
					: $"{caption ?? "This record"} is on {_pinned.BoardCount} boards"
				: PinLabel;

			ToolTipService.SetToolTip(PinButton, tooltip);
			AutomationProperties.SetHelpText(PinButton, tooltip);
		}

		#region Pin-changed events

		private void Subscribe()
		{
			// Keeps repeated Loaded events from adding a second handler.
			if (_subscribedTo != null || Service is not { } service)
			{
				return;
			}
			_subscribedTo = service;
			service.RecordPinned += OnRecordPinned;
		}

		private void Unsubscribe()
		{
			if (_subscribedTo == null)
			{
				return;
			}
			// The exact instance we subscribed to: the service is resolved per call and
			// may be a different one by the time this control unloads.
			_subscribedTo.RecordPinned -= OnRecordPinned;
			_subscribedTo = null;
		}

		private void OnRecordPinned(object sender, string irl)
		{
			// A pin of *this* record anywhere refreshes the glyph. Hop onto the
			// dispatcher before we touch XAML.
			if (_target?.Irl == irl)
			{
				// RecordPinned may be raised off the UI thread; if the enqueue fails, the next
				// flyout opening refreshes instead.
				_ = DispatcherQueue.TryEnqueue(RefreshPinned);
			}
		}

		/// <summary>
		/// Opens the pin form pre-filled with a note.
		/// </summary>
		public void ShowQuickAdd(string note, FrameworkElement anchor)
		{
			if (_target == null)
			{
				return;
			}
			_quickAddNote = note ?? string.Empty;
			PinFlyout.ShowAt(anchor);
		}

		/// <summary>
		/// Every becoming-visible of the flyout: pinned caption *or* the form.
		/// </summary>
		private void PinFlyout_Opening(object sender, object e)
		{
			if (_target is not { } target)
			{
				return;
			}

			ErrorText.Visibility = Visibility.Collapsed;

			// _quickAddNote is non-null only between ShowQuickAdd and the next ShowForm, which
			// clears it, so only one opening is forced into the form.
			if (_quickAddNote != null)
			{
				// A quick-add opens the form even over an existing pin.
				ShowForm(target);
			}
			else if (IsOnMyBoard)
			{
				FlyoutHeading.Text = _pinned.BoardCount > 1
					? $"On {_pinned.BoardCount} boards"
					: "On your board";
				// Uses MyCardIds (the caller's own cards) for the card count but BoardCount for
				// the heading; the two counts are independent.
				PinnedText.Text = _pinned.MyCardIds.Count > 1
					? $"{target.Caption} is on your board ({_pinned.MyCardIds.Count} cards)."
					: $"{target.Caption} is on your board.";
				// Open is offered only where the service can actually navigate to the card.
				OpenCardButton.Visibility = Service?.CanOpenCard == true
					? Visibility.Visible
					: Visibility.Collapsed;
				PinnedPanel.Visibility = Visibility.Visible;
				FormPanel.Visibility = Visibility.Collapsed;
			}
			else
			{
				ShowForm(target);
			}

			// Re-check now: a pin made elsewhere shows up the next time it opens.
			RefreshPinned();
		}

		private void ShowForm(CorkboardPinTarget target)
		{
			FlyoutHeading.Text = PinLabel;
			PinnedPanel.Visibility = Visibility.Collapsed;
			FormPanel.Visibility = Visibility.Visible;

			var title = target.Caption ?? string.Empty;
			// Truncates the caption to the title box's 64-character MaxLength. The MaxLength > 0
			// test guards the case where 0 means "no limit" and the slice would give an empty
			// title.
			TitleBox.Text = title.Length > TitleBox.MaxLength && TitleBox.MaxLength > 0
				? title[..TitleBox.MaxLength]
				: title;
			NoteBox.Text = _quickAddNote ?? string.Empty;
			_quickAddNote = null;
			DuePicker.Date = null;
			ErrorText.Visibility = Visibility.Collapsed;
			UpdatePinItEnabled();

			// Never empty: "My board" is always a valid place to pin to (a one-item
			// dropdown is dead UI, so it only shows when a choice exists).
			SetFolders(new List<CorkboardFolderDto> { new() { Id = 0, Name = "My board" } });
			SafeUi.FireAndForget(async () =>
			{
				if (Service is not { } service)
				{
					return;
				}
				try
				{
					var folders = await service.GetFoldersAsync();
					// Only repaint if the form is still open for the same target.
					if (ReferenceEquals(_target, target) && FormPanel.Visibility == Visibility.Visible)
					{
						SetFolders(folders);
					}
				}
				catch (Exception exception)
				{
					ServiceLocator.GetService<ILogger<CorkboardPinButton>>()?.LogWarning(exception,
						"[Corkboard] loading folders failed.");
				}
			}, null);

			// Focus the note once the flyout content has been laid out.
			DispatcherQueue.TryEnqueue(() => NoteBox.Focus(FocusState.Programmatic));
		}

		private void SetFolders(List<CorkboardFolderDto> folders)
		{
			// Don't clobber a folder the user already moved the selection to (the async
			// folder fetch can land after they've picked one): only default when nothing
			// was chosen yet.
			var selected = FolderBox.SelectedValue is int id ? id : 0;
			FolderBox.ItemsSource = folders;
			// Falls back to 0 when the remembered folder isn't in the new list. This assumes the
			// list holds an Id 0 entry, as the placeholder list built in ShowForm does.
			FolderBox.SelectedValue = folders.Any(f => f.Id == selected) ? selected : 0;
			FolderBox.Visibility = folders.Count > 1 ? Visibility.Visible : Visibility.Collapsed;
		}

		/// <summary>"Add another card": switches the pinned caption to a fresh pin form.</summary>
		private void AddAnotherButton_Click(object sender, RoutedEventArgs e)
		{
			if (_target is { } target)
			{
				ShowForm(target);
			}
		}

		/// <summary>
		/// "Open card": closes the flyout and asks the service to open the most recently
		/// pinned of the caller's cards for this record.
		/// </summary>
		private void OpenCardButton_Click(object sender, RoutedEventArgs e)
		{
			// The last id is treated as the most recent card. An empty list gives 0, and ids of 0
			// or below never reach the service.
			var cardId = _pinned.MyCardIds.Count > 0
				? _pinned.MyCardIds[^1]
				: 0;

			PinFlyout.Hide();

			if (cardId <= 0 || Service is not { } service)
			{
				return;
			}

			SafeUi.FireAndForget(async () =>
			{
				await service.OpenCardAsync(cardId);
			}, null);
		}

		#endregion

		#region Form submission

		private void TitleBox_TextChanged(object sender, TextChangedEventArgs e) =>
			UpdatePinItEnabled();

		/// <summary>Enter in the title field pins.</summary>
		private void TitleBox_KeyDown(object sender, Microsoft.UI.Xaml.Input.KeyRoutedEventArgs e)
		{
			if (e.Key != VirtualKey.Enter || !PinItButton.IsEnabled)
			{
				return;
			}
			e.Handled = true;
			// Reuses the click path, so the _busy and blank-title checks in PinItAsync still
			// apply.
			PinItButton_Click(sender, e);
		}

		/// <summary>
		/// Plays the pin's flight from the form to the board. The landing is the board's
		/// menu item when <see cref="CorkboardPinService.MenuItemLocator"/> finds one.
		///
		/// <para>
		/// <paramref name="flyoutBounds"/> is best-effort: when it is missing the flight
		/// starts just below the pin button. When the pin button isn't on screen (no
		/// XamlRoot, not laid out — see <see cref="BoundsInWindow"/>) nothing plays.
		/// </para>
		/// </summary>
		private void FlyToBoard(CorkboardPinService service, Rect? flyoutBounds, string title)
		{
			if (XamlRoot is not { } xamlRoot || BoundsInWindow(PinButton) is not { } origin)
			{
				return;
			}
			// The flight still plays without a landing element when the locator is missing or
			// throws.
			var launcher = null as FrameworkElement;
			try
			{
				launcher = service.MenuItemLocator?.Invoke(xamlRoot);
			}
			catch
			{
				// The locator is a UI-layer convenience; a pin never fails because of it.
			}

			// Default flyout bounds: just below the pin button, right-aligned with it.
			var flyout = flyoutBounds ?? new Rect(
				origin.Right - 220, origin.Bottom + 8, 220, 150);
			// Narrows the flight's start box to at most 220x150 and centres it horizontally in the
			// flyout. For example, a 300-wide flyout at X=100 gives X=140 and width 220; a
			// 200-wide flyout keeps X and width 200.
			var centred = new Rect(
				flyout.X + Math.Max(0, flyout.Width - 220) / 2,
				flyout.Y,
				Math.Min(220, flyout.Width),
				Math.Min(150, flyout.Height));

			CorkboardPinFlight.Play(xamlRoot, centred, origin, title, launcher);
		}
		#endregion

		/// <summary>
		/// The element's bounds in window coordinates, or null when it isn't laid out or
		/// can't be transformed.
		/// </summary>
		private static Rect? BoundsInWindow(FrameworkElement element)
		{
			try
			{
				// A zero size means the element is not laid out yet; transforming it would give a
				// meaningless rectangle.
				if (element.ActualWidth <= 0 || element.ActualHeight <= 0)
				{
					return null;
				}
				return element.TransformToVisual(null)
					.TransformBounds(new Rect(0, 0, element.ActualWidth, element.ActualHeight));
			}
			catch
			{
				return null;
			}
		}

		/// <summary>Enable Pin it only with a non-blank title while idle.</summary>
		private void UpdatePinItEnabled()
		{
			PinItButton.IsEnabled = !_busy && !string.IsNullOrWhiteSpace(TitleBox.Text);
		}

		private void PinItButton_Click(object sender, RoutedEventArgs e)
		{
			SafeUi.FireAndForget(async () => await PinItAsync(), null);
		}

		private async System.Threading.Tasks.Task PinItAsync()
		{
			// These are checked again here because the button may have been enabled when the click
			// was queued; _busy stops a double submit while PinAsync is in flight.
			if (_busy
				|| _target is not { } target
				|| Service is not { } service
				|| string.IsNullOrWhiteSpace(TitleBox.Text))
			{
				return;
			}
			// Set before the first await so that a second click or Enter coming in during the call
			// sees it.
			_busy = true;
			UpdatePinItEnabled();
			ErrorText.Visibility = Visibility.Collapsed;

			try
			{
				var folderId = FolderBox.SelectedValue is int id ? id : 0;
				var title = TitleBox.Text.Trim();
				var card = await service.PinAsync(
					target,
					title,
					NoteBox.Text,
					DuePicker.Date?.Date,
					folderId);

				// Measured *before* the flyout closes.
				var centre = BoundsInWindow(FlyoutRoot);

				// Only repaint if the pinned record is still the control's subject.
				if (ReferenceEquals(_target, target) && !_pinned.MyCardIds.Contains(card.Id))
				{
					// The glyph flips to "pinned" the instant the server confirms.
					var cardIds = new List<int>(_pinned.MyCardIds.Count + 1);
					cardIds.AddRange(_pinned.MyCardIds);
					cardIds.Add(card.Id);
					_pinned = new CorkboardPinnedDto
					{
						MyCardIds = cardIds,
						BoardCount = Math.Max(1, _pinned.BoardCount),
					};
					ApplyPinnedState();
				}

				PinFlyout.Hide();
				FlyToBoard(service, centre, title);
			}
			catch (Exception exception)
			{
				ServiceLocator.GetService<ILogger<CorkboardPinButton>>()?.LogWarning(exception,
					"[Corkboard] pinning {Irl} failed.", target.Irl);
				ErrorText.Text = "That didn't pin. Check your connection and try again.";
				ErrorText.Visibility = Visibility.Visible;
			}
			finally
			{
				// Always clears _busy, even when the pin fails, so the form can be retried.
				_busy = false;
				UpdatePinItEnabled();
			}
		}
	}
}
