/*
 * Runs an interactive note board. It loads the board through the Corkboard API, keeps the card
 * views in a dictionary keyed by card id, and calls FlushLayoutAsync whenever a 900 ms timer
 * ticks. Hub and pin-service events can arrive off the UI thread, so they are moved onto the
 * dispatcher and passed to RequestReload, which delays reloading while a card is pressed, a card
 * is resized or a dialog is open. Dragging from a pin handle draws a sagging rubber band, and
 * releasing it over another pin asks the server to join the two strings. Users with the
 * ViewOthersCorkboards permission can load another user's board, which hides the editing buttons
 * and shows a banner with a way back.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Shapes;
using Windows.Foundation;
using Galtaro.Api.Client.Areas.Corkboard;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Corkboard;
using Galtaro.Shell.Services.Corkboard;
using Galtaro.Shell.Services.Permissions;
using Path = Microsoft.UI.Xaml.Shapes.Path;

namespace Galtaro.Shell.Presentation.Corkboard;

/// <summary>
/// The Corkboard: notes that can be dragged about, sorted into folders, tied together with
/// strings and linked to records.
/// </summary>
public sealed partial class CorkboardControl : UserControl
{
    public CorkboardControl()
    {
        InitializeComponent();

        // The navigation region's provider is used when the control sits in a region; otherwise
        // the global locator is used. Only the client is required, so the hub and pin services may
        // be null, which is why every later use checks them.
        var services = Uno.Extensions.Navigation.UI.Region.GetServiceProvider(this) ?? Galtaro.Shell.Services.ServiceLocator.ServiceProvider;
        _client = services.GetRequiredService<IGaltaroClient>();
        _hub = services.GetService<Galtaro.Shell.Services.Hub.IHubService>();
        _pins = services.GetService<Galtaro.Shell.Services.Corkboard.CorkboardPinService>();
        _saveTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(900) };
        // Each tick flushes layout again; the handler does not stop the timer.
        _saveTimer.Tick += async (_, _) => await FlushLayoutAsync();
        _reloadTimer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(1200) };
        // The timer stops itself on the first tick, so each Start gives one retry of RequestReload
        // 1.2 s later.
        _reloadTimer.Tick += (_, _) => { _reloadTimer.Stop(); RequestReload(); };

        BuildLegend();
        InitializeBoardExtras();
        Loaded += OnLoaded;
        Unloaded += OnUnloaded;
        SizeChanged += OnSizeChanged;
        ActualThemeChanged += (_, _) => BuildTabs();
    }

    public ICorkboardApi Api => CorkboardApiSource.Get(_client);

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        if (_hub != null)
        {
            // Unsubscribing before subscribing means a control that is unloaded and loaded again
            // ends up with one handler, not two.
            _hub.CorkboardChanged -= OnCorkboardChanged;
            _hub.CorkboardChanged += OnCorkboardChanged;
        }
        if (_pins != null)
        {
            _pins.RecordPinned -= OnRecordPinned;
            _pins.RecordPinned += OnRecordPinned;
            _pins.OpenCardRequested -= OnOpenCardRequested;
            _pins.OpenCardRequested += OnOpenCardRequested;
        }

        // The reload must finish first, because TakePendingOpenCardAsync looks the requested card
        // up in the freshly loaded _board.
        await ReloadAsync();
        await TakePendingOpenCardAsync();
    }

    private async void OnUnloaded(object sender, RoutedEventArgs e)
    {
        if (_hub != null)
        {
            _hub.CorkboardChanged -= OnCorkboardChanged;
        }
        if (_pins != null)
        {
            _pins.RecordPinned -= OnRecordPinned;
            _pins.OpenCardRequested -= OnOpenCardRequested;
        }

        // Stopping the timer drops any postponed reload. Layout still pending for the old board is
        // then written out.
        _reloadTimer.Stop();
        await FlushLayoutAsync();
    }

    /// <summary>
    /// The payload is ignored; any change simply reloads the whole board on the UI thread.
    /// </summary>
    private void OnCorkboardChanged(object? sender, Galtaro.Data.Dto.Corkboard.CorkboardChangedDto payload)
        => DispatcherQueue.TryEnqueue(RequestReload);

    private void OnRecordPinned(object? sender, string irl)
        => DispatcherQueue.TryEnqueue(RequestReload);

    /// <summary>A card was asked to be opened; reloads the board and opens it.</summary>
    private void OnOpenCardRequested(object? sender, EventArgs e)
        => DispatcherQueue.TryEnqueue(async () =>
        {
            // Both conditions are checked again on the UI thread, because the control may have
            // unloaded since the event fired, or OnLoaded may already have taken the pending id.
            if (IsLoaded && _pins?.PendingOpenCardId != null)
            {
                await ReloadAsync();
                await TakePendingOpenCardAsync();
            }
        });

    /// <summary>Reloads the board, or waits while a drag or a dialog is under way.</summary>
    private async void RequestReload()
    {
        if (!IsLoaded)
        {
            return;
        }

        // A reload would replace the views being dragged or edited. Restarting the timer retries
        // every 1.2 s until the press, resize and dialog are all over.
        if (_pressView != null || _resizeView != null || _dialogOpen)
        {
            _reloadTimer.Stop();
            _reloadTimer.Start(); // Let the drag or the open dialog finish first
            return;
        }

        await ReloadAsync();
    }

    /// <summary>Brings the card asked to be opened to the front, scrolls it into view and opens it.</summary>
    private async Task TakePendingOpenCardAsync()
    {
        if (_pins?.PendingOpenCardId is not { } cardId)
        {
            return;
        }

        // The id is cleared before the lookup, so a request for a card not on this board is
        // dropped rather than retried.
        _pins.PendingOpenCardId = null;
        var card = _board.Cards.FirstOrDefault(c => c.Id == cardId);
        if (card is null)
        {
            return;
        }

        // Open the tab that card lives on so it is actually visible
        _tab = card.DoneTime != null ? -1 : card.FolderId;
        // The search text and the due-this-week filter are also cleared, so neither can hide the
        // card on its tab. For example, a finished card goes to tab -1, and an open card in folder
        // 5 goes to tab 5.
        SearchBox.Text = string.Empty;
        DueThisWeekToggle.IsChecked = false;
        BuildTabs();
        Render();
        // The card is raised above the others, and its new z-order is marked dirty so it is saved
        // with the layout.
        card.ZOrder = NextZOrder();
        if (_views.TryGetValue(card.Id, out var view))
        {
            Canvas.SetZIndex(view, card.ZOrder);
        }
        MarkLayoutDirty(card);

        if (!_isNarrow)
        {
            // The scroll leaves a 60 px margin, clamped at zero. A card at (40, 300) scrolls to
            // (0, 240). The last argument turns off the animation.
            BoardScroller.ChangeView(Math.Max(0, card.X - 60), Math.Max(0, card.Y - 60), null, true);
        }

        await OpenCardAsync(card);
    }

    private void PinHandle_PointerMoved(object sender, PointerRoutedEventArgs e)
    {
        // A move only matters once a tie drag has started from a card whose pin position is known.
        if (_tieFrom is null || PinPoint(_tieFrom) is not { } start)
        {
            return;
        }

        var delta = e.GetCurrentPoint(StringCanvas).Position;
        // Until the pointer has moved DragThreshold on at least one axis, nothing is drawn. After
        // that, _tieMoved stays true for the rest of the drag, even if the pointer comes back near
        // the start.
        if (!_tieMoved && Math.Abs(delta.X - _tieStart.X) < CorkboardUi.DragThreshold && Math.Abs(delta.Y - _tieStart.Y) < CorkboardUi.DragThreshold)
        {
            return;
        }

        _tieMoved = true;
        if (_tieRubber is null)
        {
            // The rubber band is created on the first real movement. It is not hit-testable, so it
            // cannot catch the pointer itself.
            _tieRubber = new Path { Stroke = CorkboardUi.Brush(StringRed), StrokeThickness = 2.6, Opacity = 0.8, IsHitTestVisible = false };
            StringHitCanvas.Children.Add(_tieRubber);
        }

        _tieRubber.Data = Sag(start, delta).Geometry;
        e.Handled = true;
    }

    private async void PinHandle_PointerReleased(object sender, PointerRoutedEventArgs e)
    {
        if (_tieFrom is null)
        {
            return;
        }

        var end = e.GetCurrentPoint(StringCanvas).Position;
        // The drag state is copied first, because EndTieDrag clears it.
        var start = _tieFrom;
        var tieMoved = _tieMoved;
        EndTieDrag();

        // A release with no movement has no target, so a plain click or double-click on the pin
        // never ties anything.
        var target = tieMoved ? CardAt(end) : null;
        if (target is null || target == start)
        {
            return; // Just clicking the pin changes nothing (this also keeps double-click clean)
        }

        // Drawing between two pins joins their strings; Ctrl also allows cards
        if (!start.IsPin || (!target.IsPin && !CorkboardControl.CtrlHeld))
        {
            // This notice covers a drag that did not start on a pin, and a drag that ends on a
            // card without Ctrl held.
            ShowNotice("Drag a bit farther");
            return;
        }

        try
        {
            // Positions changed on this board are saved before the server's updated board is
            // applied over them.
            await FlushLayoutAsync();
            var updated = await Api.JoinStringAsync(start.Card.Id, new CorkboardStringRequestDto { OtherCardId = target.Card.Id });
            ApplyUpdate(updated);
            LogActivity("Tied " + CorkboardCardView.DisplayTitle(start.Card) + " to " + CorkboardCardView.DisplayTitle(target.Card), updated);
            Render();
        }
        catch (Exception exception)
        {
            ShowError("Those two could not be tied", exception);
        }
    }

    private void PinHandle_PointerCanceled(object sender, PointerRoutedEventArgs e)
    {
        if (_tieFrom != null)
        {
            EndTieDrag();
        }
    }

    /// <summary>
    /// Removes the rubber band, resets all three tie fields and redraws the strings, whether the
    /// drag was completed or cancelled.
    /// </summary>
    private void EndTieDrag()
    {
        if (_tieRubber != null)
        {
            StringHitCanvas.Children.Remove(_tieRubber);
        }

        _tieRubber = null;
        _tieFrom = null;
        _tieMoved = false;
        InvalidateStrings();
    }

    /// <summary>The top visible card under a board-space point, allowing for grip.</summary>
    private CorkboardCardView CardAt(Point point)
    {
        // Cards with an id of zero or less, and cards not measured yet, are skipped. Among the
        // hits, the highest ZIndex wins; with ">=", a tie goes to the view enumerated later.
        var best = (CorkboardCardView?)null;
        var bestZ = int.MinValue;
        foreach (var view in _views.Values)
        {
            if (view.Card.Id <= 0 || view.ActualWidth <= 0)
            {
                continue;
            }

            Rect bounds;
            try
            {
                bounds = view.TransformToVisual(StringCanvas).TransformBounds(new Rect(0, 0, view.ActualWidth, view.ActualHeight));
            }
            catch (Exception)
            {
                continue; // Mid layout; the card is not placed yet
            }

            // The grip area is widened by 8 px on each side, 12 px above and 8 px below. A 100×80
            // card at (200, 150) is hit anywhere in (192, 138, 116×100).
            bounds = new Rect(bounds.X - 8, bounds.Y - 12, bounds.Width + 16, bounds.Height + 20);
            var z = Canvas.GetZIndex(view);
            if (bounds.Contains(point) && z >= bestZ)
            {
                best = view;
                bestZ = z;
            }
        }

        return best;
    }

    /// <summary>True when the board being looked at is somebody else's.</summary>
    private bool IsViewingOther => _viewing is not null;

    /// <summary>
    /// This is looked up through the global locator on each read. It is false when the permission
    /// service is missing.
    /// </summary>
    private static bool CanViewOthers => Galtaro.Shell.Services.ServiceLocator.GetService<IPermissionService>()?.HasPermission(Galtaro.Data.Dto.Security.PermissionEnum.ViewOthersCorkboards) == true;

    private Task<CorkboardDto> LoadBoardAsync()
    {
        EnsureViewingUi();
        // Builds the viewing controls on first use, then fetches either the user's own board or
        // the viewed user's board by EntityId.
        return _viewing is null ? Api.GetBoardAsync() : Api.GetBoardOfAsync(_viewing.EntityId);
    }

    /// <summary>
    /// The controls for viewing somebody else's board, built once: a button to pick a board
    /// and a banner with a way back.
    /// </summary>
    private void EnsureViewingUi()
    {
        if (_viewingUiBuilt)
        {
            return;
        }

        // The flag is set at once, so later loads never add a second button or banner.
        _viewingUiBuilt = true;

        // The toolbar entry points at a feature not everyone has

        if (CanViewOthers)
        {
            _viewBoardButton = new Button
            {
                Content = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6, Children = { new FontIcon { Glyph = "\uE716", FontSize = 12, VerticalAlignment = VerticalAlignment.Center }, new TextBlock { Text = "View board of...", VerticalAlignment = VerticalAlignment.Center } } },
                VerticalAlignment = VerticalAlignment.Center
            };
            AutomationProperties.SetAutomationId(_viewBoardButton, "CorkViewBoardOfButton");
            AutomationProperties.SetName(_viewBoardButton, "View board of");
            ToolTipService.SetToolTip(_viewBoardButton, "Look at a teammate's Corkboard (read only; they are not told)");
            _viewBoardButton.Click += async (_, _) => await PickBoardToViewAsync();
            // Index 0 puts the button first in the tools panel.
            ToolsPanel.Children.Insert(0, _viewBoardButton);
        }

        // A banner, with a way back

        _viewingBar = new InfoBar { Severity = InfoBarSeverity.Informational, IsClosable = false, IsOpen = false };
        AutomationProperties.SetAutomationId(_viewingBar, "CorkViewingBar");
        var back = new Button { Content = "Back to my board" };
        AutomationProperties.SetAutomationId(back, "CorkViewingBack");
        back.Click += async (_, _) => await StopViewingAsync();
        _viewingBar.ActionButton = back;

        // ErrorBar is moved into a stack in its own grid row, so the viewing banner sits directly
        // above it.
        var errorRow = Grid.GetRow(ErrorBar);
        RootGrid.Children.Remove(ErrorBar);
        var stack = new StackPanel { Spacing = 6 };
        Grid.SetRow(stack, errorRow);
        stack.Children.Add(_viewingBar);
        stack.Children.Add(ErrorBar);
        RootGrid.Children.Add(stack);
    }

    private async Task PickBoardToViewAsync()
    {
        // The button exists only for users with the permission, so without it there is nothing to
        // anchor a menu to.
        if (_viewBoardButton is null)
        {
            return;
        }

        List<CorkboardUserDto> users;
        try
        {
            users = await Api.GetUsersAsync();
        }
        catch (Exception exception)
        {
            ShowError("The list of users could not be loaded", exception);
            return;
        }

        var flyout = new MenuFlyout { Placement = FlyoutPlacementMode.BottomEdgeAlignedRight };
        if (IsViewingOther)
        {
            var mine = new MenuFlyoutItem { Text = "My own board" };
            mine.Click += async (_, _) => await StopViewingAsync();
            flyout.Items.Add(mine);
            flyout.Items.Add(new MenuFlyoutSeparator());
        }

        foreach (var user in users)
        {
            var item = new MenuFlyoutItem { Text = user.Name };
            AutomationProperties.SetAutomationId(item, "CorkViewBoardOf" + user.EntityId);
            item.Click += async (_, _) => await StartViewingAsync(user);
            flyout.Items.Add(item);
        }

        // With no other users, a disabled item appears so the menu is not empty.
        if (users.Count == 0)
        {
            flyout.Items.Add(new MenuFlyoutItem { Text = "No one else uses the Corkboard yet", IsEnabled = false });
        }

        flyout.ShowAt(_viewBoardButton);
    }

    private async Task StartViewingAsync(CorkboardUserDto user)
    {
        // Pending layout of the user's own board is saved before _viewing switches to another
        // user. The tab goes back to 0 because folder ids belong to the board they came from.
        await FlushLayoutAsync();
        _viewing = user;
        _tab = 0;
        ApplyViewingChrome();
        await ReloadAsync();
    }

    private async Task StopViewingAsync()
    {
        _viewing = null;
        _tab = 0;
        ApplyViewingChrome();
        await ReloadAsync();
    }

    private void ApplyViewingChrome()
    {
        // New note, auto-arrange and add folder are hidden while viewing and shown again on
        // return.
        var writable = IsViewingOther ? Visibility.Collapsed : Visibility.Visible;
        NewNoteButton.Visibility = writable;
        AutoArrangeButton.Visibility = writable;
        AddFolderButton.Visibility = writable;

        // The jokes stay off while somebody else's board is being viewed.

        if (IsViewingOther)
        {
            JokesToggle.Visibility = Visibility.Collapsed;
        }

        if (_viewingBar is not null)
        {
            // _viewing is non-null whenever IsViewingOther is true, so the name is read only in
            // that case.
            _viewingBar.Title = IsViewingOther ? "Viewing " + _viewing!.Name + "'s board (read only)" : string.Empty;
            _viewingBar.Message = IsViewingOther ? "Nothing here can be changed, and they are not told you looked." : string.Empty;
            _viewingBar.IsOpen = IsViewingOther;
        }
    }

    /// <summary>What right clicking or tapping and holding a card offers while viewing somebody else's board.</summary>
    private void ShowViewerCardMenu(CorkboardCardDto card, FrameworkElement anchor, Point? position)
    {
        var flyout = new MenuFlyout();

        var open = new MenuFlyoutItem { Text = "Open" };
        AutomationProperties.SetAutomationId(open, "CorkMenuOpen");
        open.Click += async (_, _) => await OpenViewedCardAsync(card);
        flyout.Items.Add(open);

        // Jump is enabled when the card has any of the three kinds of target.
        var jump = new MenuFlyoutItem { Text = "Jump to record", IsEnabled = CorkboardCardView.HasJumpTarget(card) || CorkboardCardView.LinkOf(card) != null || CorkboardCardView.CanOpenSupportTicket(card) };
        AutomationProperties.SetAutomationId(jump, "CorkMenuJump");
        jump.Click += (_, _) => JumpToRecord(card);
        flyout.Items.Add(jump);

        // A right click passes a point, so the menu opens at the pointer; tap-and-hold passes
        // none, so it is anchored to the card.
        if (position is { } point)
        {
            flyout.ShowAt(anchor, new FlyoutShowOptions { Position = point });
        }
        else
        {
            flyout.ShowAt(anchor);
        }
    }

    /// <summary>Opens a card of the viewed board in the card editor.</summary>
    private async Task OpenViewedCardAsync(CorkboardCardDto card)
    {
        // The opener returns true once it has shown the card; otherwise a notice follows.
        if (CardOpener is not null && await CardOpener(this, card))
        {
            return;
        }

        // With no opener, or one that returns false, a notice explains that the card cannot be
        // opened here.
        ShowNotice("Only the desktop app can show a note");
    }

    /// <summary>Hosts the full card editor for a note.</summary>
    public static Func<CorkboardControl, CorkboardCardDto, Task<bool>>? CardOpener { get; set; }

    private readonly Dictionary<int, int> _pileCounts = new();
    private readonly Dictionary<int, Ellipse> _pinHandles = new();
    private string _stringSignature = string.Empty;
    private CorkboardDto _board = new();
    /// <summary>
    /// Card id to its view. It is used to find a card's view for z-ordering and in hit testing by
    /// CardAt.
    /// </summary>
    private readonly Dictionary<int, CorkboardCardView> _views = new();
    private readonly Dictionary<int, Button> _tabButtons = new();
    private readonly HashSet<int> _dirtyLayout = new();
}
