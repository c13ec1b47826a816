/*
 * Hides toolbar items into an overflow menu, runs the period picker flyout and turns changes in
 * the settings controls into toolbar events. Overflow entries that open another flyout only record
 * it in _flyoutAfterMenu, and OnOverflowMenuClosed shows it once the menu is gone. The picker size
 * comes from SavedPickerSize, is fitted to the window by PlacePicker in OpenPicker, is clamped by
 * MaxPickerSize when the flyout opens and while dragging, and is stored again when a resize
 * completes. The settings handlers check the shared _suppress flag so that setting the controls in
 * code raises no events.
 */
using System;
using System.Globalization;
using System.Linq;
using Microsoft.UI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.UI.Xaml.Shapes;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.Storage;
using Galtaro.Components.Primitives;
using Galtaro.Components.Scheduler.Models;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Navigation;
namespace Galtaro.Components.Scheduler.Controls
{
	public sealed partial class SchedulerToolbar : Microsoft.UI.Xaml.Controls.UserControl
	{
		/// <summary>
		/// Hides the item and adds a menu entry that does the same job. Today is inserted at index
		/// 0 so it stays first whatever order items collapse in, and the others are appended in
		/// collapse order. An item that matches no branch, or a SettingsButton without a flyout, is
		/// hidden with no menu entry.
		/// </summary>
		private void CollapseToMenu(FrameworkElement item)
		{
			item.Visibility = Visibility.Collapsed;
			if (item == TodayButton)
			{
				var flyoutItem = new MenuFlyoutItem { Text = "Today" };
				flyoutItem.Click += (_, _) => TodayClicked?.Invoke(this, EventArgs.Empty);
				OverflowMenu.Items.Insert(0, flyoutItem);
				return;
			}
			if (item is Button { Tag: SchedulerToolbarButton button })
			{
				OverflowMenu.Items.Add(BuildMenuItem(button, RaiseCustom));
				return;
			}
			if (item == ViewCombo || item == ViewSegmented)
			{
				var sub = new MenuFlyoutSubItem { Text = "View" };
				// Each radio copies its toggle's checked state at the moment of collapse, so the
				// checked entry shows the view that was active then.
				foreach (var toggle in _toggles)
				{
					// The tag is captured for each loop pass so each click handler parses its own
					// view name. An empty or unknown tag fails TryParse, and clicking that radio
					// then does nothing.
					var tag = toggle.Tag as string ?? string.Empty;
					var radio = new RadioMenuFlyoutItem
					{
						Text = toggle.Content?.ToString() ?? tag,
						GroupName = "OverflowView",
						IsChecked = toggle.IsChecked == true
					};
					radio.Click += (_, _) =>
					{
						if (Enum.TryParse(tag, out SchedulerView view))
						{
							SetActiveView(view);
							ViewSelected?.Invoke(this, view);
						}
					};
					sub.Items.Add(radio);
				}
				OverflowMenu.Items.Add(sub);
				return;
			}
			if (item == TilesButton)
			{
				OverflowMenu.Items.Add(BuildOpenFlyoutItem("Visible tiles", TileOptionsMenu));
				return;
			}
			if (item == SettingsButton)
			{
				if (SettingsButton.Flyout is { } fly)
					OverflowMenu.Items.Add(BuildOpenFlyoutItem("Settings", fly));
				return;
			}
			if (item == AdornmentDropdown)
			{
				OverflowMenu.Items.Add(BuildOpenFlyoutItem("Adornments", AdornmentMenu));
			}
		}

		private MenuFlyoutItem BuildOpenFlyoutItem(string text, FlyoutBase flyout)
		{
			var flyoutItem = new MenuFlyoutItem { Text = text };
			// A sub-flyout can't reliably open while the parent MenuFlyout is
			// still dismissing, so this just notes which flyout to show once
			// the menu has fully closed — see OnOverflowMenuClosed.
			flyoutItem.Click += (_, _) => _flyoutAfterMenu = flyout;
			return flyoutItem;
		}

		private void OnOverflowMenuClosed(object sender, object e)
		{
			// Reading the pending flyout and clearing it means it shows once. A menu closed
			// without choosing such an entry finds null here and does nothing.
			if (_flyoutAfterMenu is not { } flyout) return;
			_flyoutAfterMenu = null;
			// Deferred to the dispatcher so ShowAt runs after the close has finished and does not
			// collide with the menu's dismissal.
			DispatcherQueue.TryEnqueue(() =>
			{
				// The overflow button may have been hidden while the flyout
				// was pending; there is nothing to anchor it to then.
				if (OverflowButton.Visibility != Visibility.Visible) return;
				FollowWindow();
				flyout.ShowAt(OverflowButton);
			});
		}
		private void OnPeriodButtonClick(object sender, RoutedEventArgs e) => OpenPicker();

		private void OnPeriodFlyoutOpening(object sender, object e)
		{
			// Reloads the navigator from the toolbar's current first day and dates each time the
			// flyout opens, so edits made in an earlier session that were never applied are
			// dropped.
			RangeCalendar.SetFirstDayOfWeek(_firstDay);
			RangeCalendar.SetSelection(_currentDates);
			UpdateRangeSummary();
		}

		private void OnPeriodFlyoutOpened(object sender, object e)
		{
			// Once the popup is open, clamp the container to the space that is
			// actually available, without rewriting the saved size itself.
			var max = MaxPickerSize();
			// Min wins over max. With Width 600, max 450 and MinWidth 300 the result is 450. With
			// max 200 it is 300, even though that exceeds the available space.
			PickerContainer.Width = Math.Max(PickerContainer.MinWidth, Math.Min(PickerContainer.Width, max.Width));
			PickerContainer.Height = Math.Max(PickerContainer.MinHeight, Math.Min(PickerContainer.Height, max.Height));
		}

		private void OnNavigatorSelectionChanged(object sender, EventArgs e) => UpdateRangeSummary();

		private void OnNavigatorDayCommitted(object sender, DateTime day)
		{
			// A committed single day is reported as a one-element array with the time part
			// stripped.
			DatesSelected?.Invoke(this, new[] { day.Date });
			PeriodFlyout.Hide();
		}

		private void OnNavigatorPickingSeveralChanged(object sender, EventArgs e) => UpdateRangeSummary();

		private void UpdateRangeSummary()
		{
			var selection = RangeCalendar.GetSelection();
			// Apply stays disabled on an empty selection, and OnApplyDates checks this again.
			ApplyDatesButton.IsEnabled = selection.Count > 0;
			// Apply/Clear only exist while "Pick several dates" mode is on —
			// single-day mode has no separate Apply step, a click just does it.
			var several = RangeCalendar.IsPickingSeveral ? Visibility.Visible : Visibility.Collapsed;
			ApplyDatesButton.Visibility = several;
			ClearDatesButton.Visibility = several;
			if (selection.Count == 0)
			{
				RangeSummary.Text = RangeCalendar.IsPickingSeveral
					? "Pick the days, then Apply."
					: "Click a day, or Ctrl-click several (e.g. the next 4 Saturdays) and Apply.";
				return;
			}
			var culture = CultureInfo.CurrentCulture;
			if (selection.Count == 1)
			{
				RangeSummary.Text = selection[0].ToString("ddd, MMM d, yyyy", culture);
				return;
			}
			// Uses the first and last entries in the order GetSelection returns them. Three days
			// give "3 days · Mar 2 – Mar 16".
			RangeSummary.Text = $"{selection.Count} days · {selection[0].ToString("MMM d", culture)} – {selection[^1].ToString("MMM d", culture)}";
		}

		private void OnApplyDates(object sender, RoutedEventArgs e)
		{
			var selection = RangeCalendar.GetSelection();
			if (selection.Count == 0) return;
			DatesSelected?.Invoke(this, selection);
			PeriodFlyout.Hide();
		}

		private void OnClearDates(object sender, RoutedEventArgs e) => RangeCalendar.ClearSelection();

		/// <summary>
		/// The order matters: reset MinHeight, load the saved size, fit it to the window, set it,
		/// then show. Without a XamlRoot, or before the button is laid out (height 0), the saved
		/// size and the default placement are used unchanged.
		/// </summary>
		private void OpenPicker()
		{
			// Drop any MinHeight raised by a previous single-calendar morph.
			PickerContainer.MinHeight = PickerBaseMinHeight;
			var size = SavedPickerSize();
			var options = new FlyoutShowOptions { Placement = FlyoutPlacementMode.BottomEdgeAlignedLeft };
			if (XamlRoot is { } root && PeriodButton.ActualHeight > 0)
			{
				var buttonRoot = PeriodButton.TransformToVisual(null).TransformBounds(
					new Rect(0, 0, PeriodButton.ActualWidth, PeriodButton.ActualHeight));
				var (position, fittedSize) = PlacePicker(buttonRoot, root.Size, size, new Size(PickerContainer.MinWidth, PickerContainer.MinHeight));
				// The fitted position is in window coordinates, but ShowAt takes it relative to
				// the target button, so the button's origin is subtracted.
				options.Position = new Point(position.X - buttonRoot.X, position.Y - buttonRoot.Y);
				size = fittedSize;
			}
			PickerContainer.Width = size.Width;
			PickerContainer.Height = size.Height;
			FollowWindow();
			PeriodFlyout.ShowAt(PeriodButton, options);
		}

		/// <summary>
		/// Returns a window position and size for the popup, keeping an 8-pixel margin. With a
		/// window width of 1000, a button left of 700 and a popupWidth of 400, 700+400 &gt; 992, so
		/// left becomes 592. The popup goes below if it fits, otherwise above if its top stays at
		/// or below 8, otherwise it is clamped between those. The size is then cut to the remaining
		/// space but never below min, so min can overflow a small window.
		/// </summary>
		internal static (Point Position, Size Size) PlacePicker(Rect button, Size window, Size desired, Size min)
		{
			// When the caller's minimum is larger, it overrides both the desired size and the max
			// constant.
			var maxWidth = Math.Max(min.Width, Math.Min(desired.Width, PickerMaxWidth));
			var maxHeight = Math.Max(min.Height, Math.Min(desired.Height, PickerMaxHeight));
			// Reserve room for the presenter's own padding on each side.
			var popupWidth = maxWidth + PresenterInset * 2;
			var popupHeight = maxHeight + PresenterInset * 2;
			var left = button.Left;
			if (left + popupWidth > window.Width - 8)
				left = window.Width - 8 - popupWidth;
			left = Math.Max(8, left);
			var belowTop = button.Bottom + 4;
			var aboveTop = button.Top - 4 - popupHeight;
			var top = belowTop + popupHeight <= window.Height - 8 ? belowTop
				: aboveTop >= 8 ? aboveTop
				: Math.Max(8, Math.Min(belowTop, window.Height - 8 - popupHeight));
			var capped = new Size(window.Width - 8 - left - PresenterInset * 2,
				window.Height - 8 - top - PresenterInset * 2);
			return (
				new Point(left, top),
				new Size(Math.Max(min.Width, Math.Min(maxWidth, capped.Width)),
					Math.Max(min.Height, Math.Min(maxHeight, capped.Height))));
		}

		private void OnResizeStarted(object sender, EventArgs e)
		{
			// Drag deltas are cumulative from the start of the gesture, so they are added to the
			// size recorded here rather than to the current size.
			_resizeStartWidth = PickerContainer.ActualWidth;
			_resizeStartHeight = PickerContainer.ActualHeight;
		}

		private void OnResizeDrag(object sender, Point cumulative)
		{
			var max = MaxPickerSize();
			// Math.Clamp throws when min exceeds max. The inner Math.Max keeps the upper bound at
			// least MinWidth when the window leaves less room.
			PickerContainer.Width = Math.Clamp(_resizeStartWidth + cumulative.X, PickerContainer.MinWidth, Math.Max(PickerContainer.MinWidth, max.Width));
			PickerContainer.Height = Math.Clamp(_resizeStartHeight + cumulative.Y, PickerContainer.MinHeight, Math.Max(PickerContainer.MinHeight, max.Height));
		}

		private void OnResizeCompleted(object sender, EventArgs e) => SavePickerSize();

		private void OnPickerContainerSizeChanged(object sender, SizeChangedEventArgs e)
		{
			// When the navigator falls back to a shorter layout than a single
			// month needs, raise the container's MinHeight by that gap so it
			// is not squeezed further.
			var gap = RangeCalendar.OneMonthHeight - RangeCalendar.ActualHeight;
			// The 0.5 tolerance ignores rounding noise. ActualHeight 0 means the navigator has not
			// been laid out yet. With OneMonthHeight 280, ActualHeight 250 and a new height of
			// 320, desired becomes 350, capped by the space available.
			if (gap <= 0.5 || RangeCalendar.ActualHeight <= 0) return;
			var max = MaxPickerSize();
			var desired = Math.Min(e.NewSize.Height + gap, max.Height);
			// MinHeight only grows here. OpenPicker resets it to the base value on each open.
			if (desired > PickerContainer.MinHeight)
			{
				PickerContainer.MinHeight = desired;
				PickerContainer.Height = Math.Max(PickerContainer.Height, desired);
			}
		}

		/// <summary>
		/// Falls back to the defaults for each dimension that is missing, not a double or not
		/// positive, and for both when the settings store throws.
		/// </summary>
		private static Size SavedPickerSize()
		{
			var width = PickerDefaultWidth;
			var height = PickerDefaultHeight;
			try
			{
				var settings = ApplicationData.Current.LocalSettings.Values;
				if (settings.TryGetValue(PickerWidthKey, out var w) && w is double dw && dw > 0) width = dw;
				if (settings.TryGetValue(PickerHeightKey, out var h) && h is double dh && dh > 0) height = dh;
			}
			catch { }
			return new Size(width, height);
		}

		private Size MaxPickerSize()
		{
			var root = XamlRoot;
			// Before layout there is no position to measure from, so the absolute caps are
			// returned.
			if (root is null || PickerContainer.ActualWidth <= 0) return new Size(PickerMaxWidth, PickerMaxHeight);
			// The space left is measured from the container's top-left corner in window
			// coordinates to the window edge, minus the 8-pixel margin and one presenter inset.
			var corner = PickerContainer.TransformToVisual(null).TransformPoint(new Point(0, 0));
			return new Size(
				Math.Min(PickerMaxWidth, root.Size.Width - 8 - PresenterInset - corner.X),
				Math.Min(PickerMaxHeight, root.Size.Height - 8 - PresenterInset - corner.Y));
		}

		private void SavePickerSize()
		{
			try
			{
				var settings = ApplicationData.Current.LocalSettings.Values;
				// Stores the rendered size. Any failure to write is ignored and the previous
				// values remain.
				settings[PickerWidthKey] = PickerContainer.ActualWidth;
				settings[PickerHeightKey] = PickerContainer.ActualHeight;
			}
			catch { }
		}
		private void OnTickChanged(object sender, SelectionChangedEventArgs e) => RaiseTimeIncrement();
		private void OnZoomChanged(object sender, RangeBaseValueChangedEventArgs e) => RaiseTimeIncrement();

		private void OnColumnWidthChanged(object sender, RangeBaseValueChangedEventArgs e)
		{
			// _suppress is set while controls are being filled in code, so these handlers report
			// only user changes.
			if (!_suppress) ColumnMinWidthChanged?.Invoke(this, ColumnWidthSlider.Value);
		}
		private void OnCornerRadiusChanged(object sender, RangeBaseValueChangedEventArgs e)
		{
			if (!_suppress) CornerRadiusChanged?.Invoke(this, CornerRadiusSlider.Value);
		}

		private void OnFirstDayChanged(object sender, SelectionChangedEventArgs e)
		{
			if (_suppress) return;
			// The combo tags are day numbers cast straight to DayOfWeek. No parseable selection
			// gives 0, which is Sunday.
			FirstDayOfWeekChanged?.Invoke(this, (DayOfWeek)TagMinutes(FirstDayCombo));
		}

		private void OnWorkHoursChanged(object sender, SelectionChangedEventArgs e)
		{
			if (_suppress) return;
			// Without a parseable selection, the defaults are 8:00 and 17:00.
			var start = TimeSpan.FromMinutes(TagMinutes(WorkStartCombo, 8 * 60));
			var end = TimeSpan.FromMinutes(TagMinutes(WorkEndCombo, 17 * 60));
			WorkHoursChanged?.Invoke(this, (start, end));
		}

		/// <summary>
		/// Any of the tick combos or the zoom slider sends the complete configuration, not just the
		/// value that changed.
		/// </summary>
		private void RaiseTimeIncrement()
		{
			if (_suppress) return;
			var major = TagMinutes(MajorTickCombo, 60);
			var minor = TagMinutes(MinorTickCombo, 30);
			TimeIncrementChanged?.Invoke(this, new TimeIncrementConfig
			{
				MajorTick = TimeSpan.FromMinutes(major),
				MinorTick = TimeSpan.FromMinutes(minor),
				PixelsPerMinute = ZoomSlider.Value
			});
		}

		private void OnGroupRadioChanged(object sender, RoutedEventArgs e)
		{
			if (_suppress) return;
			// Any state other than Resource-then-Date being checked, unchecked included, reports
			// ByDay.
			GroupModeChanged?.Invoke(this, GroupResDateRadio.IsChecked == true ? SchedulerGroupMode.ByResource : SchedulerGroupMode.ByDay);
		}

		private void OnHideIdleToggled(object sender, RoutedEventArgs e)
		{
			if (_suppress) return;
			HideIdleChanged?.Invoke(this, HideIdleSwitch.IsOn);
		}

		private void OnShowTilesToggled(object sender, RoutedEventArgs e)
		{
			if (_suppress) return;
			ShowTilesChanged?.Invoke(this, ShowTilesSwitch.IsOn);
		}

		/// <summary>
		/// Returns the fallback when nothing is selected, when the item is not a ComboBoxItem, or
		/// when its Tag is not an integer string.
		/// </summary>
		private static int TagMinutes(ComboBox combo, int fallback = 0)
			=> combo.SelectedItem is ComboBoxItem item && item.Tag is string tag && int.TryParse(tag, out var minutes) ? minutes : fallback;

		/// <summary>
		/// Selects the first item whose tag parses to the given value. With no match, the current
		/// selection is left as it is.
		/// </summary>
		private static void SelectByTag(ComboBox combo, int minutes)
		{
			foreach (var obj in combo.Items)
			{
				if (obj is not ComboBoxItem item) continue;
				if (item.Tag is string tag && int.TryParse(tag, out var value) && value == minutes)
				{
					combo.SelectedItem = item;
					return;
				}
			}
		}
	}
}
