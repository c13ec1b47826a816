using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Microsoft.UI.Input;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Shapes;
using Windows.Foundation;
using Windows.System;
using Windows.UI.Core;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Corkboard;
using Galtaro.Data.Dto.Pipelines;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Corkboard;
using Galtaro.Shell.Services.Hub;
using Color = Windows.UI.Color;

namespace Galtaro.Shell.Presentation.Corkboard;

/// <summary>
/// The board's own state and the helpers its pieces call: the record types, the fields, the layout
/// constants, the card menu, the notice and the activity log. (CorkboardControl.xaml declares the named
/// elements.)
/// </summary>
public sealed partial class CorkboardControl : UserControl
{
    public sealed partial record CorkboardTemplate(string Key, string Title, string Text, string Color, int DueInDays);

    private readonly record struct PileSlot(int CardId, int StackId, int X, int Y, int ZOrder, int FolderId);

    private sealed record CardStageMenu(
        OpportunityDto Opportunity,
        List<PipelineStageDto> Stages,
        List<OpportunityMoveOptionDto> Options);

    // Services
    private readonly IGaltaroClient _client;
    private readonly IHubService? _hub;
    private readonly CorkboardPinService? _pins;
    private readonly DispatcherTimer _saveTimer;
    private readonly DispatcherTimer _reloadTimer;

    // Layout: the margin round the arranged cards, the gap between them, the step of a fanned pile.
    private const double ArrangeMargin = 24;
    private const double ArrangeGap = 16;
    private const double FanStepX = 10;
    private const double FanStepY = 34;
    private const double FilteredOutOpacity = 0.3;
    private static readonly TimeSpan ClipDwell = TimeSpan.FromMilliseconds(450);
    private static readonly Color StringRed = CorkboardUi.Hex("#B3261E");
    private const string ClipTargetTag = "CorkClipTarget";
    private const string SelectionTag = "CorkSelection";

    // The board: the open tab (0 My board, -1 Done, else a folder), the mode, the load.
    private int _tab;
    private bool _isNarrow;
    private bool _hasLoaded;
    private int _loadVersion;
    private bool _dialogOpen;
    private int? _selectedCardId;
    private int? _fannedPile;
    private Button? _gatherButton;
    private int _tileColumns;
    private int _tileRows;
    private bool _waitingForCork;
    private bool _settingJokesToggle;
    private bool _settingPetToggle;
    private string? _lastPetIrl;

    // Dragging a card, resizing it, dropping it on a tab or clipping it onto another.
    private CorkboardCardView? _pressView;
    private Point _pressPoint;
    private double _pressLeft;
    private double _pressTop;
    private bool _dragging;
    private CorkboardCardView? _resizeView;
    private bool _resized;
    private double _resizeStartWidth;
    private double _resizeStartHeight;
    private int? _dropTab;
    private CorkboardCardView? _clipCandidate;
    private DispatcherTimer? _clipTimer;
    private bool _clipArmed;

    // Strings: the redraw timer and a tie being drawn from a pin.
    private DispatcherTimer? _stringTimer;
    private bool _stringsHooked;
    private CorkboardCardView? _tieFrom;
    private Point _tieStart;
    private bool _tieMoved;
    private Microsoft.UI.Xaml.Shapes.Path? _tieRubber;

    // Somebody else's board being looked at.
    private CorkboardUserDto? _viewing;
    private bool _viewingUiBuilt;
    private Button? _viewBoardButton;
    private InfoBar? _viewingBar;

    /// <summary>Raised after the board's settings were changed from the board (jokes hidden).</summary>
    public event EventHandler? SettingsChanged;

    /// <summary>True while Ctrl is held: a string may then be drawn onto a card as well as a pin.</summary>
    internal static bool CtrlHeld
        => InputKeyboardSource.GetKeyStateForCurrentThread(VirtualKey.Control).HasFlag(CoreVirtualKeyStates.Down);

    /// <summary>A short word to the user at the foot of the board; it goes by itself.</summary>
    private void ShowNotice(string message)
    {
        if (string.IsNullOrEmpty(message) || _undoToast is null || _undoText is null || _undoTimer is null) return;
        _undoText.Text = message;
        // A notice has nothing to undo.
        _undoAction = null;
        AutomationProperties.SetName(_undoToast, "CorkNotice");
        _undoToast.Visibility = Visibility.Visible;
        _undoTimer.Stop();
        _undoTimer.Start();
    }

    /// <summary>Writes what was done on the board to the program's log.</summary>
    private void LogActivity(string what, CorkboardLinkDto link)
        => ServiceLocator.GetService<ILoggerFactory>()?.CreateLogger<CorkboardControl>()
            .LogInformation("Corkboard: {What} (string {LinkId})", what, link.Id);

    /// <summary>Takes a string the server answered into the board, in place of any with the same id.</summary>
    private void ApplyUpdate(CorkboardLinkDto link)
    {
        _board.Links.RemoveAll(l => l.Id == link.Id);
        _board.Links.Add(link);
        InvalidateStrings();
    }

    /// <summary>
    /// The card's menu (right click, hold, or the detail's menu button). The joke and the pet of the day have
    /// their own; a viewed board offers only open and jump. Every entry that changes the card first lets an open
    /// detail of it save, and afterwards brings the detail and the badge up to date.
    /// </summary>
    private async void ShowCardMenu(CorkboardCardDto card, FrameworkElement anchor, Point? position)
    {
        if (IsViewingOther)
        {
            ShowViewerCardMenu(card, anchor, position);
            return;
        }

        if (card.Kind == CorkboardCardKindEnum.Joke)
        {
            ShowJokeMenu(card, anchor, position);
            return;
        }

        if (card.Kind == CorkboardCardKindEnum.PetOfTheDay)
        {
            ShowPetMenu(card, anchor, position);
            return;
        }

        MenuFlyoutItem Item(string text, string automationId, Func<Task> action, bool enabled)
        {
            var item = new MenuFlyoutItem { Text = text, IsEnabled = enabled };
            AutomationProperties.SetAutomationId(item, automationId);
            item.Click += async (_, _) =>
            {
                if (!await BeforeCardMenuActionAsync(card, automationId)) return;
                await action();
                AfterCardMenuAction();
            };
            return item;
        }

        // A deal's stages are read before the menu shows, so the menu opens whole.
        var stages = card.OpportunityId is int opportunityId ? await LoadStageMenuAsync(opportunityId) : null;

        var menu = new MenuFlyout();
        menu.Items.Add(Item("Open", "CorkMenuOpen", () => ShowDetailAsync(card), card.Id > 0));
        menu.Items.Add(Item("Jump to record", "CorkMenuJump", () => { JumpToRecord(card); return Task.CompletedTask; },
            CorkboardCardView.HasJumpTarget(card) || CorkboardCardView.LinkOf(card) != null || CorkboardCardView.CanOpenSupportTicket(card)));
        if (card.OpportunityId is not null)
        {
            menu.Items.Add(BuildStageMenu(card, stages));
        }

        menu.Items.Add(new MenuFlyoutSeparator());
        menu.Items.Add(card.IsDone
            ? Item("Bring back", "CorkMenuBringBack", () => SetDoneAsync(card, false), card.IsOwner)
            : Item("Done", "CorkMenuDone", () => SetDoneAsync(card, true), card.IsOwner));
        menu.Items.Add(Item("Send to...", "CorkMenuSend", () => SendCardAsync(card), card.IsOwner));
        menu.Items.Add(Item("Share with...", "CorkMenuShare", () => ShareCardAsync(card, null), card.IsOwner));

        var color = new MenuFlyoutSubItem { Text = "Color", IsEnabled = card.IsOwner };
        AutomationProperties.SetAutomationId(color, "CorkMenuColor");
        foreach (var (name, hex) in CorkboardUi.Palette)
        {
            color.Items.Add(Item(name, "CorkMenuColor" + name, () => SetColorAsync(card, hex), true));
        }
        menu.Items.Add(color);

        var move = new MenuFlyoutSubItem { Text = "Move to" };
        AutomationProperties.SetAutomationId(move, "CorkMenuMove");
        var tabs = new List<(int Key, string Name)> { (0, "My board") };
        tabs.AddRange(_board.Folders.Where(f => f.Id > 0).Select(f => (f.Id, f.Name)));
        tabs.Add((-1, "Done"));
        var here = card.IsDone ? -1 : card.FolderId;
        foreach (var (key, name) in tabs.Where(t => t.Key != here))
        {
            move.Items.Add(Item(name, "CorkMenuMove" + (key == -1 ? "Done" : key.ToString()), () => MoveToTabAsync(card, key), true));
        }
        menu.Items.Add(move);

        if (CanSchedule(card))
        {
            menu.Items.Add(Item("Schedule it", "CorkMenuSchedule", () => ScheduleCardAsync(card), true));
        }

        menu.Items.Add(BuildTieMenu(card));

        if (!_isNarrow)
        {
            menu.Items.Add(new MenuFlyoutSeparator());
            menu.Items.Add(Item("Bring to front", "CorkMenuFront", () => { SetZOrder(card, true); return Task.CompletedTask; }, true));
            menu.Items.Add(Item("Send to back", "CorkMenuBack", () => { SetZOrder(card, false); return Task.CompletedTask; }, true));
            menu.Items.Add(Item("Fit to content", "CorkMenuFit", () => { FitToContent(card); return Task.CompletedTask; }, card.Width > 0 || card.Height > 0));
        }

        AddExtraMenuItems(menu, card, Item);

        menu.Items.Add(new MenuFlyoutSeparator());
        menu.Items.Add(Item(card.IsOwner ? "Delete" : "Remove from my board", "CorkMenuDelete", () => DeleteCardAsync(card), card.Id > 0));

        if (position is { } point)
        {
            menu.ShowAt(anchor, new FlyoutShowOptions { Position = point });
        }
        else
        {
            menu.ShowAt(anchor);
        }
    }
}
