/*
 * Handles the main page's startup, navigation and overlay work. OnLoaded runs once: it syncs the
 * theme checks, hooks avatar reloads to UserInitials changes, sizes the action bar, reads the
 * local build, then fills the NavigationView and opens its first tagged item. Menu items carry
 * ControlKeyId tags. The view-model events, the header buttons and NavigateToEntityAsync each pass
 * such a key to NavigateToPageAsync, and _currentKey tells which screen is on show. The editor
 * overlay fades over 150 ms. The update check shows its result in a dialog, and the location
 * flyout starts or restarts sharing through the model.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Animation;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Navigation;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Presentation.Editors;

namespace Galtaro.Shell.Presentation;

/// <summary>
/// The members of MainPage that the page's code (MainPage.xaml.Generated.cs) calls: loading the menu, moving to an entity, the editor overlay, the update check and the
/// header buttons of MainPage.xaml.
/// </summary>
public sealed partial class MainPage
{
    /// <summary>
    /// These keys are cast from strings, the same way HeaderNavButton_Click casts a button's string
    /// Tag. The view-model event handlers and the entity button pass them to NavigateToPageAsync.
    /// </summary>
    private static readonly ControlKeyId EntityKey = (ControlKeyId)"entity";
    private static readonly ControlKeyId SchedulerKey = (ControlKeyId)"scheduler";
    private static readonly ControlKeyId SchedulerMapKey = (ControlKeyId)"schedulerMap";

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Unhooking first makes the rest of the method run once per page, even if Loaded fires
        // again after the page leaves and re-enters the tree.
        this.Loaded -= OnLoaded;
        // Runs before the DataContext check, so the theme checks are synced even when there is no
        // view model.
        SyncThemeChecks();
        NavigationViewFooter.KeepNoCacheWhenEmpty(NavView);
        // Without a MainViewModel the menu, the avatar and the action bar sizing are all skipped.
        if (DataContext is not MainViewModel vm)
            return;

        // The flag keeps the view model to a single PropertyChanged handler, so each change of
        // UserInitials reloads the avatar once.
        if (!_avatarBytesSubscribed)
        {
            _avatarBytesSubscribed = true;
            // The name tested here must match the string that MainViewModel gives the UserInitials
            // bindable. Otherwise the avatar never refreshes.
            vm.PropertyChanged += async (_, args) =>
            {
                if (args.PropertyName is nameof(MainViewModel.UserInitials))
                    await ShowAvatarAsync(vm);
            };
        }

        await SetActionBarVisibility(ActualWidth);
        // This step is awaited with CancellationToken.None, so the menu does not load until it
        // finishes.
        await vm.Model.GetLocalBuild(CancellationToken.None);
        // The menu and the screens are the find pane's detail, always shown beside it.
        SearchPane.ShowDetail(true);
        // The menu, and with it the first screen, loads before the avatar is read, so the picture
        // is set last.
        await LoadMenuAsync(vm);
        await ShowAvatarAsync(vm);
    }

    /// <summary>Fills the NavigationView from the model's menu and opens the first screen.</summary>
    private async Task LoadMenuAsync(MainViewModel vm)
    {
        // Awaiting the feed yields its current value. A null mapping leaves the menu as it stands
        // and opens no screen.
        var mapping = await vm.Model.NavViewItemMapping;
        if (mapping is null)
            return;

        // The key dictionary is replaced and the menu items are cleared together, so a second load
        // does not mix old and new entries.
        _controlKeyDictionary = mapping.ControlKeyDictionary;
        NavView.MenuItems.Clear();
        foreach (var item in mapping.NavViewItems)
        {
            NavView.MenuItems.Add(CreateNavItem(item));
        }

        // If no item anywhere in the tree has a ControlKeyId tag, no screen opens and
        // IsContentLoading is set to false instead.
        if (FirstLeaf(NavView.MenuItems) is { Tag: ControlKeyId first })
        {
            await NavigateToPageAsync(first);
        }
        else
        {
            await vm.Model.IsContentLoading.SetAsync(false, CancellationToken.None);
        }
    }

    /// <summary>
    /// Depth-first search: a tagged item is returned before its own children are looked at, and an
    /// untagged item is searched into. For [Group (untagged) → [A (tagged)], B (tagged)] the result
    /// is A, not B. Entries that are not NavigationViewItem, such as separators, are skipped.
    /// </summary>
    private static NavigationViewItem? FirstLeaf(IList<object> items)
    {
        foreach (var item in items)
        {
            if (item is not NavigationViewItem nvi)
                continue;
            if (nvi.Tag is ControlKeyId)
                return nvi;
            if (FirstLeaf(nvi.MenuItems) is { } child)
                return child;
        }
        return null;
    }

    private async Task ShowAvatarAsync(MainViewModel vm)
    {
        var bytes = await vm.Model.AvatarBytes;
        // A null or empty byte list clears the picture. Otherwise the bytes are copied to an array
        // and decoded into a bitmap.
        NavAvatarPicture.ProfilePicture = bytes is { Count: > 0 }
            ? await AvatarImageHelper.ToBitmapImageAsync(bytes.ToArray())
            : null;
    }

    private async void OnGoToEntityRequested(object? sender, int entityId)
        => await NavigateToEntityAsync(entityId);

    /// <summary>
    /// Only stores the entity; nothing on screen changes here.
    /// </summary>
    private void OnCurrentEntityChanged(object? sender, CurrentEntityDto entity)
        => _currentEntity = entity;

    private async void OnOpenMapRequested(object? sender, EventArgs e)
        => await NavigateToPageAsync(SchedulerMapKey);

    private async void OnCloseMapRequested(object? sender, EventArgs e)
    {
        // The request only takes effect while the map is on show; from any other screen it is
        // ignored.
        if (_currentKey == SchedulerMapKey)
            await NavigateToPageAsync(SchedulerKey);
    }

    /// <summary>Makes <paramref name="entityId"/> the current entity and shows the entity screen.</summary>
    public async Task NavigateToEntityAsync(int entityId)
    {
        // With no entity context the current entity is left unchanged, but the entity screen is
        // still shown.
        if (_entityContext is not null)
            await _entityContext.SetCurrentEntityAsync(entityId);
        await NavigateToPageAsync(EntityKey);
    }

    /// <summary>Shows <paramref name="host"/> over the page.</summary>
    private async Task ShowOverlayAsync(EditorHostControl host)
    {
        // The host is attached and made visible before the fade starts. After a hide, Opacity is
        // 0, so this fades from 0 to 1.
        Overlay.Child = host;
        Overlay.Visibility = Visibility.Visible;
        await FadeOverlayAsync(to: 1);
    }

    /// <summary>Hides the overlay; <paramref name="result"/> says how the editor ended.</summary>
    private async Task HideOverlayAsync(EditorHostControl.EditorCloseResult result)
    {
        // The fade to 0 finishes before the overlay collapses and the host is detached, so the
        // editor stays visible while it fades.
        await FadeOverlayAsync(to: 0);
        Overlay.Visibility = Visibility.Collapsed;
        Overlay.Child = null;
    }

    private Task FadeOverlayAsync(double to)
    {
        // The TaskCompletionSource turns the storyboard's Completed event into a task that both
        // overlay methods await.
        var done = new TaskCompletionSource();
        // No From value is set, so the animation starts from the current Opacity; a fade begun
        // partway through continues from there.
        var fade = new DoubleAnimation { To = to, Duration = TimeSpan.FromMilliseconds(150) };
        Storyboard.SetTarget(fade, Overlay);
        Storyboard.SetTargetProperty(fade, "Opacity");
        var storyboard = new Storyboard { Children = { fade } };
        // Writes the end value straight to Opacity, so it keeps the target once the animation is
        // gone, then releases the awaiting caller.
        storyboard.Completed += (_, _) => { Overlay.Opacity = to; done.TrySetResult(); };
        storyboard.Begin();
        return done.Task;
    }

    private async Task CheckForUpdatesAsync()
    {
        if (DataContext is not MainViewModel vm)
            return;

        var result = await vm.Model.CheckForUpdatesNowAsync();
        // BuildUpdateDialogContent turns the model's check result into the dialog's title and
        // body.
        var (title, message) = BuildUpdateDialogContent(result);
        // The message sits in a wrapping, selectable TextBlock inside a ScrollViewer, so long text
        // can be scrolled and copied. XamlRoot ties the dialog to this page's window.
        var dialog = new ContentDialog
        {
            Title = title,
            Content = new ScrollViewer { Content = new TextBlock { Text = message, TextWrapping = TextWrapping.Wrap, IsTextSelectionEnabled = true } },
            CloseButtonText = "OK",
            XamlRoot = XamlRoot,
        };
        // WinUI allows one open ContentDialog at a time, so showing this while another dialog is
        // open throws.
        await dialog.ShowAsync();
    }

    /// <summary>
    /// Opens the entity screen without changing the current entity, unlike NavigateToEntityAsync.
    /// </summary>
    private async void EntityButton_Click(object sender, RoutedEventArgs e)
        => await NavigateToPageAsync(EntityKey);

    /// <summary>Header buttons that open a screen; the key is the button's Tag.</summary>
    private async void HeaderNavButton_Click(object sender, RoutedEventArgs e)
    {
        // Buttons without a string Tag are ignored, as are all clicks when there is no view model.
        if (sender is not FrameworkElement { Tag: string key } || DataContext is not MainViewModel vm)
            return;
        var id = (ControlKeyId)key;
        // For "messaging" and "support" the matching unread count is reset to 0 on the model
        // before the screen opens; other keys navigate only.
        if (key == "messaging")
            await vm.Model.NumUnreadMessages.SetAsync(0, CancellationToken.None);
        else if (key == "support")
            await vm.Model.NumUnreadSupport.SetAsync(0, CancellationToken.None);
        await NavigateToPageAsync(id);
    }

    /// <summary>
    /// Location-sharing flyout: a button with a Tag of hours shares for that long; the one without
    /// stops (or starts until stopped) sharing.
    /// </summary>
    private async void BroadcastDuration_Click(object sender, RoutedEventArgs e)
    {
        if (DataContext is not MainViewModel vm)
            return;
        // A Tag of "2" gives two hours. A missing or non-numeric Tag gives null.
        TimeSpan? duration = sender is FrameworkElement { Tag: string hours } && int.TryParse(hours, out var h)
            ? TimeSpan.FromHours(h)
            : null;
        // When sharing is already on and a duration is chosen, a call with null comes first and
        // then the call with the duration. In every other case only the call with duration is
        // made.
        if (duration is not null && vm.IsBroadcasting)
            await vm.Model.StartBroadcastAsync(null, CancellationToken.None);
        await vm.Model.StartBroadcastAsync(duration, CancellationToken.None);
    }
}
