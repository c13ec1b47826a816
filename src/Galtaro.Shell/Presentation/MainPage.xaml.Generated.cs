/*
 * Hosts the shell's main page: a navigation menu whose items carry control keys, a content area
 * that lazily creates, caches and slides in one user control per key, a search pane, an avatar
 * menu and an add-entity overlay. A menu selection goes to NavigateToPageAsync, which looks up a
 * definition in the nav map or the control registry. It caches the created control in
 * _openControls, then syncs the menu selection and animates the control in. Closable controls
 * report back through CloseRequested, which evicts their cache entry and, if the control is
 * current, reselects the first menu item. Page width sets the action-bar open state using a
 * hysteresis band, and the theme and update items call located services.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Reactive;
using Galtaro.Data.Dto.Navigation;
using Galtaro.Shell.Extensions;
using Galtaro.Shell.Models.Navigation;

namespace Galtaro.Shell.Presentation
{
	public sealed partial class MainPage : 
		global::Microsoft.UI.Xaml.Controls.Page
	{
		/// <summary>
		/// Maps control keys to their definitions; it starts empty in the constructor, and
		/// CreateNavItem indexes it directly, so every key in the menu data must be present.
		/// </summary>
		private global::System.Collections.Immutable.ImmutableDictionary<global::Galtaro.Data.Dto.Navigation.ControlKeyId, global::Galtaro.Shell.Models.ControlDefinition> _controlKeyDictionary;
		/// <summary>
		/// Key of the control now shown; null before the first navigation and after the current
		/// control closes, which lets reselecting the same item navigate again.
		/// </summary>
		private global::Galtaro.Data.Dto.Navigation.ControlKeyId? _currentKey;
		/// <summary>
		/// Set once the first successful navigation has turned off the content-loading flag, so
		/// later navigations skip that update.
		/// </summary>
		private bool _contentLoadingCleared;
		private global::Galtaro.Data.Dto.Entities.CurrentEntityDto _currentEntity;
		private global::Galtaro.Shell.Services.ICurrentEntityService _entityContext;
		private global::Galtaro.Shell.Services.Scheduler.ISchedulerMapService _schedulerMapService;
		private global::Galtaro.Shell.Services.Hub.IHubService _hubService;
		private int? _pendingSupportTicketId;
		private bool _avatarBytesSubscribed;
		private bool _actionBarInitialized;

		/// <summary>
		/// Cache of created controls by key; a control keeps its state while the user switches away
		/// and is only dropped when it raises CloseRequested.
		/// </summary>
		private readonly global::System.Collections.Generic.Dictionary<global::Galtaro.Data.Dto.Navigation.ControlKeyId, global::Microsoft.UI.Xaml.Controls.UserControl> _openControls = new();
		private readonly global::System.Collections.Generic.List<global::Microsoft.UI.Xaml.Controls.TeachingTip> _teachingTipsToRestore = new();
		/// <summary>
		/// Width thresholds forming a hysteresis band: below 580 the action bar closes, above 625
		/// it opens, and between them its state is left as is.
		/// </summary>
		private readonly uint _breakDownAt = 580u;
		private readonly uint _breakUpAt = 625u;

		public MainPage()
		{
			// Ensure the persisted UI text-size scale is applied to the app
			// resource dictionary BEFORE InitializeComponent / this.Style
			// resolves.
			Galtaro.Shell.Services.ServiceLocator.GetService<Galtaro.Shell.Services.Theming.IUiTextSizeService>()
				?.ApplySaved();
			this.InitializeComponent();
			_controlKeyDictionary = global::System.Collections.Immutable.ImmutableDictionary<Galtaro.Data.Dto.Navigation.ControlKeyId, Galtaro.Shell.Models.ControlDefinition>.Empty;
			this.SearchControl.CloseFlyoutRequested += this.OnCloseFlyoutRequested;
			// Subscribe to entity navigation service
			var entityCtx = global::Galtaro.Shell.Services.ServiceLocator.GetService<global::Galtaro.Shell.Services.ICurrentEntityService>();
			// Both services are optional: when the locator returns null, no handlers are attached
			// and the matching field stays null.
			if (entityCtx is not null)
			{
				_entityContext = entityCtx;
				entityCtx.GoToEntityRequested += this.OnGoToEntityRequested;
				entityCtx.CurrentEntityChanged += this.OnCurrentEntityChanged;

			}
			var sched = global::Galtaro.Shell.Services.ServiceLocator.GetService<global::Galtaro.Shell.Services.Scheduler.ISchedulerMapService>();
			if (sched is not null)
			{
				_schedulerMapService = sched;
				sched.OpenMapRequested += this.OnOpenMapRequested;
				sched.CloseMapRequested += this.OnCloseMapRequested;
			}
			// Defensive: close the search pane when the page unloads.
			this.Unloaded += (_, __) =>
			{
				// Errors from closing the pane during unload are swallowed so teardown continues.
				try { SearchPane?.SetPaneOpen(false); } catch { }
			};
			// Size changes feed SetActionBarVisibility, where the first usable width decides the
			// initial state.
			this.SizeChanged += Host_SizeChanged;
			this.Loaded += OnLoaded;
		}

		// Re-evaluates the action-bar visibility whenever the page resizes.
		private async void Host_SizeChanged(object sender, global::Microsoft.UI.Xaml.SizeChangedEventArgs e)
		{
			await SetActionBarVisibility(e.NewSize.Width);
		}

		private async global::System.Threading.Tasks.Task SetActionBarVisibility(double width)
		{
			// Guard against transient sizes during collapse or very early
			// measurement.
			if (width <= 0) return;

			// Without a MainViewModel as DataContext nothing is set and the first-call flag stays
			// unset, so initialization waits for a later resize.
			if (DataContext is not MainViewModel vm) return;

			if (!_actionBarInitialized)
			{
					_actionBarInitialized = true;
				// The first decision splits the band at its midpoint, (580 + 625) / 2 = 602.5: a
				// starting width of 600 closes the bar and 610 opens it. Later calls only change
				// state outside the band, so a width of 600 afterwards keeps whatever is set.
				await vm.Model.IsActionBarOpen.SetAsync((width > (_breakDownAt + _breakUpAt) / 2.0));
				return;
			}

			if (width < _breakDownAt)
			{
				await vm.Model.IsActionBarOpen.SetAsync(false);
			}
			else if (width > _breakUpAt)
			{
				await vm.Model.IsActionBarOpen.SetAsync(true);
			}
		}

		// Creates a NavigationViewItem from a database-loaded NavViewItem, recursively creating children
		private NavigationViewItem CreateNavItem(NavViewItem navViewItem)
		{
			// Throws KeyNotFoundException when the item's key is missing from the map.
			var controlDef = _controlKeyDictionary[navViewItem.ControlKey];
			// Only definitions that can create content get their key in Tag, so header-only items
			// carry a null Tag and NavView_SelectionChanged ignores them.
			var navItem = new NavigationViewItem
			{
				Content = controlDef.Header,
                Tag = controlDef.CreateContent is not null ? controlDef.Key : null,
                Icon = Galtaro.Shell.Helpers.IconHelper.CreateIconElement(controlDef),
            };
			// Children are built recursively, so the menu mirrors the full depth of the loaded
			// tree.
			foreach (var child in navViewItem.Children)
			{
				var childItem = CreateNavItem(child);
				if (childItem != null)
					navItem.MenuItems.Add(childItem);
			}
			return navItem;
		}

		// Navigation event handler for NavigationView - now async for lazy loading
		private async void NavView_SelectionChanged(NavigationView sender, NavigationViewSelectionChangedEventArgs args)
		{
			// Items without a ControlKeyId tag, such as group headers, and a cleared selection do
			// not navigate.
			if (args.SelectedItemContainer?.Tag is ControlKeyId key)
			{
				await NavigateToPageAsync(key); // await async navigation handler
			}
		}

		// Lazy loading navigation handler
		private async ValueTask NavigateToPageAsync(ControlKeyId key)
		{
			// avoid re-navigating to same key
			if (_currentKey is { } currentKey && currentKey == key)
				return;

			// Get or lazily create the user control
			if (!_openControls.TryGetValue(key, out var userControl))
			{
				// The nav map is tried first, then the control registry; if neither yields a
				// definition with CreateContent, the method returns and the current content stays.
				if (_controlKeyDictionary.TryGetValue(key, out var def) == false)
                {
                    // controlDef may live in the registry rather than the static nav map.
                    var registry = Galtaro.Shell.Services.ServiceLocator.GetService<Galtaro.Shell.Models.IControlRegistry>();
                    if (registry?.TryGet(key, out var regDef) == true) def = regDef;
                }
                if (def?.CreateContent != null)
                {
                    userControl = this.CreateControl(def.CreateContent);
                    // Cached before the animation, so a later selection of the same key reuses
                    // this instance instead of building a new one.
                    _openControls.Add(key, userControl);

                    // Wire up close handling if this control supports it
                    if (userControl is Galtaro.Shell.Services.CustomControl.IClosableControl closable)
                    {
                        // Subscribed once per created instance; OnCurrentControlCloseRequested
                        // detaches it when the control closes.
                        closable.CloseRequested += OnCurrentControlCloseRequested;
                    }
				}
				else
				{
					return; //no valid control to show
				}
			}

			// record current key
			_currentKey = key;

			// Keeps the menu highlight in line when navigation starts elsewhere, such as from the
			// search flyout; if the item is already selected, no selection change is raised.
			SyncNavSelection(key);
			await AnimateSlideUp(userControl);

            // First navigation completed — clear the content loading flag
            if (!_contentLoadingCleared)
            {
                // If DataContext is not yet a MainViewModel, the flag stays unset and a later
                // navigation retries the update.
                if (DataContext is MainViewModel singleVm)
                {
                    _contentLoadingCleared = true;
                    await singleVm.Model.IsContentLoading.SetAsync(false);
                }
            }
        }

		private void SyncNavSelection(ControlKeyId key)
		{
			// Main items are searched before footer items, so a key present in both resolves to
			// the main one.
			var navItem = FindNavItem(NavView.MenuItems, key) ?? FindNavItem(NavView.FooterMenuItems, key);
			if (navItem is not null && !ReferenceEquals(NavView.SelectedItem, navItem))
				NavView.SelectedItem = navItem;
		}

		/// <summary>
		/// Depth-first search over nested menu items, returning the first item whose Tag equals the
		/// key, or null.
		/// </summary>
		private static NavigationViewItem? FindNavItem(IList<object> items, ControlKeyId key)
		{
			foreach (var item in items)
			{
				if (item is not NavigationViewItem nvi) continue;
				if (nvi.Tag is ControlKeyId id && id == key) return nvi;
				var child = FindNavItem(nvi.MenuItems, key);
				if (child is not null) return child;
			}
			return null;
		}

		// Handles close requests from closable controls
		private void OnCurrentControlCloseRequested(object? sender, EventArgs e)
		{
            // Unsubscribe from the closed control
            if (sender is Galtaro.Shell.Services.CustomControl.IClosableControl closable)
            {
                closable.CloseRequested -= OnCurrentControlCloseRequested;
            }

            // Remove from open controls cache
            ControlKeyId? keyToRemove = null;
            // Matches the sender by reference against cached controls; a sender not in the cache
            // leaves keyToRemove null, and nothing else happens.
            foreach (var kvp in _openControls)
            {
                if (kvp.Value == sender)
                {
                    keyToRemove = kvp.Key;
                    break;
                }
            }
            if (keyToRemove is not null)
            {
                _openControls.Remove(keyToRemove.Value);
            }

            // Navigate back to the dashboard if the closed control was the current one
            if (keyToRemove is not null && keyToRemove == _currentKey)
            {
                _currentKey = null;
                // Clearing the content removes the closed control from view even when there is no
                // menu item to select.
                ContentHost.Content = null;

                // Select the first nav item (dashboard)
                if (NavView.MenuItems.Count > 0)
                {
                    var firstItem = NavView.MenuItems[0];
                    // If the first item is already selected, clearing it first makes the next
                    // assignment a real change, so SelectionChanged fires and the first item's
                    // control loads again.
                    if (ReferenceEquals(NavView.SelectedItem, firstItem))
                        NavView.SelectedItem = null;
                    NavView.SelectedItem = firstItem;
                }
            }
		}

		private async void ProfileMenuFlyoutItem_Click(object sender, RoutedEventArgs e)
		{
			if (sender is MenuFlyoutItem mfi)
			{
				var tag = mfi.Tag?.ToString();
				switch (tag)
				{
					case "profile":
						break;
					case "logout":
						var logoutVm = DataContext as MainViewModel;
						if (logoutVm is not null)
							await logoutVm.Model.LogoutAsync();
						break;
					case "check-updates":
						await CheckForUpdatesAsync();
						break;
				}
			}
		}

		// Refresh theme-radio state every time the avatar flyout opens, so
		// external theme changes (e.g. via Settings) reflect in the menu.
		private void AvatarFlyout_Opening(object sender, object e)
			=> SyncThemeChecks();

		private async void ThemeMenuFlyoutItem_Click(object sender, RoutedEventArgs e)
		{
			if (sender is not MenuFlyoutItem mfi) return;
			var tag = mfi.Tag?.ToString();
			// Tags look like theme:Dark; the part after the prefix is parsed case-sensitively into
			// UiAppTheme, and any other tag is ignored.
			if (tag is null || !tag.StartsWith("theme:")) return;
			if (!System.Enum.TryParse<Galtaro.Shell.Services.Theming.UiAppTheme>(
					tag["theme:".Length..], out var theme)) return;

			var svc = Galtaro.Shell.Services.ServiceLocator.GetService<Galtaro.Shell.Services.Theming.IUiAppThemeService>();
			if (svc is not null) await svc.SetAsync(theme);
			SyncThemeChecks();
		}

		private void SyncThemeChecks()
		{
			// With no theme service available, System is treated as the current theme.
			var current = Galtaro.Shell.Services.ServiceLocator
				.GetService<Galtaro.Shell.Services.Theming.IUiAppThemeService>()
				?.Current ?? Galtaro.Shell.Services.Theming.UiAppTheme.System;
			ThemeSystemItem.IsChecked = current == Galtaro.Shell.Services.Theming.UiAppTheme.System;
			ThemeLightItem.IsChecked  = current == Galtaro.Shell.Services.Theming.UiAppTheme.Light;
			ThemeDarkItem.IsChecked   = current == Galtaro.Shell.Services.Theming.UiAppTheme.Dark;
		}

		private static (string Title, string Message) BuildUpdateDialogContent(Galtaro.Shell.Services.UpdateCheckResult result)
		{
			// Unlisted reasons get a generic title and an empty lead line.
			var (title, lead) = result.Reason switch
			{
				Galtaro.Shell.Services.UpdateCheckReason.NoUpdate => ("Up to Date", "You're running the latest published version."),
				Galtaro.Shell.Services.UpdateCheckReason.FeedNotConfigured => ("Update Check Disabled", "WindowsUpdateCheckUrl is not configured for this build, so the app cannot check for updates."),
				Galtaro.Shell.Services.UpdateCheckReason.NotInstalled => ("Not a Velopack Install", "This app is not running from a Velopack install, so updates cannot be applied automatically. Reinstall from the latest Setup.exe to enable auto-update."),
				Galtaro.Shell.Services.UpdateCheckReason.Failed => ("Update Check Failed", "The update check could not complete. See details below."),
				_ => ("Update Status", string.Empty),
			};

			var details = new System.Text.StringBuilder();
			details.AppendLine(lead);
			details.AppendLine();
			details.AppendLine($"Reason: {result.Reason}");
			details.AppendLine($"Build (display): 2026.08.13.1");
			details.AppendLine($"Uno Platform: 6.6.42 (Uno.WinUI 6.6.184)");
			// Optional details are appended only when non-empty, and TrimEnd drops the final
			// newline, so a NoUpdate result with no versions ends at the build lines.
			if (!string.IsNullOrEmpty(result.CurrentVersion)) details.AppendLine($"Velopack current: {result.CurrentVersion}");
			if (!string.IsNullOrEmpty(result.TargetVersion)) details.AppendLine($"Velopack target: {result.TargetVersion}");
			if (!string.IsNullOrEmpty(result.FeedUrl)) details.AppendLine($"Feed URL: {result.FeedUrl}");
			if (!string.IsNullOrEmpty(result.Error)) details.AppendLine($"Error: {result.Error}");
			return (title, details.ToString().TrimEnd());
		}

		private async void OnCloseFlyoutRequested(object sender, EventArgs e)
		{
			// A pinned search pane stays open after a selection.
			if (!SearchPane.IsPinned)
				SearchPane.SetPaneOpen(false);

			// Only navigate to entity card if the Entity page was already opened (to preserve state)
			if (_openControls.ContainsKey((ControlKeyId)"entity"))
			{
				// Switches to the entity page only if it is already cached, so the existing
				// control and its state are reused rather than a fresh control being created here.
				await NavigateToPageAsync((ControlKeyId)"entity");
			}
		}

		private void FindButton_Click(object sender, RoutedEventArgs e)
		{
			// Toggles the pane, and focus moves to the search box only when the pane opens.
			var shouldOpen = !SearchPane.IsPaneOpen;
			SearchPane.SetPaneOpen(shouldOpen);
			if (shouldOpen)
				SearchControl.FocusSearch();
		}

		private async Task AnimateSlideUp(UserControl newContent)
		{
			ContentHost.Content = newContent;
			// Offsetting the content by 100 before the storyboard starts avoids a frame at its
			// final position.
			ContentTranslateTransform.Y = 100;

			var storyboard = new Microsoft.UI.Xaml.Media.Animation.Storyboard();
			var slideUp = new Microsoft.UI.Xaml.Media.Animation.DoubleAnimation
			{
				From = 100,
				To = 0,
				Duration = TimeSpan.FromMilliseconds(500),
				EasingFunction = new Microsoft.UI.Xaml.Media.Animation.CubicEase
				{
					EasingMode = Microsoft.UI.Xaml.Media.Animation.EasingMode.EaseOut
				}
			};

			Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTarget(slideUp, ContentTranslateTransform);
			Microsoft.UI.Xaml.Media.Animation.Storyboard.SetTargetProperty(slideUp, "Y");

			storyboard.Children.Add(slideUp);
			storyboard.Begin();

			// Waits the same 500 ms as the animation, so callers such as NavigateToPageAsync
			// resume once the slide has finished; the storyboard itself is not awaited.
			await Task.Delay(500);
		}

		private async void AddEntity_Click(object sender, RoutedEventArgs e)
		{
			await ShowAddEntityAsync();
		}

		/// <summary>
		/// Opens the Add Entity intake overlay.
		/// </summary>
		public async Task ShowAddEntityAsync()
		{
			var addControl = new Galtaro.Shell.Presentation.Editors.EntityIntakeControl();
			var addHost = new Galtaro.Shell.Presentation.Editors.EditorHostControl(
				"Add Entity",
				addControl);

			// Picking a duplicate cancels the overlay and opens the existing entity instead.
			addControl.DuplicateSelected += async (_, entityId) =>
			{
				await HideOverlayAsync(Galtaro.Shell.Presentation.Editors.EditorHostControl.EditorCloseResult.Cancelled);
				await NavigateToEntityAsync(entityId);
			};

			addHost.CloseRequested += async (_, result) =>
			{
				if (result == Galtaro.Shell.Presentation.Editors.EditorHostControl.EditorCloseResult.Saved)
				{
					// A null or zero id means the save did not succeed, and the overlay stays open
					// for correction.
					var newEntityId = await addControl.TrySaveAsync();
					if (newEntityId is null or 0)
					{
						// Validation failed — control already set the error message; stay open
						return;
					}
					await HideOverlayAsync(Galtaro.Shell.Presentation.Editors.EditorHostControl.EditorCloseResult.Saved);
					await NavigateToEntityAsync(newEntityId.Value);
				}
				else
				{
					// Any result other than Saved just hides the overlay with that result.
					await HideOverlayAsync(result);
				}
			};

			await ShowOverlayAsync(addHost);
		}
	}
}
