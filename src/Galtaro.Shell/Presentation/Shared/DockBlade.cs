/*
 * Lays out a master pane and a detail document inside a docking host, and switches between a split
 * view and a full-width master view based on selection, layout mode and a width zone with
 * hysteresis. Dependency properties feed configuration into PaneItem and Host through
 * ApplyPaneConfig and ApplyBladeState. Pin state is mirrored both ways between the blade's
 * IsPinned and PaneItem.IsPinned, with flags that stop the two from echoing each other. On first
 * load it looks up preference and platform services, restores the saved pane width and pin state
 * under PersistenceKey, then settles the layout. Host flyout events reach the page as
 * BackToMasterRequested and a cancelable PaneDismissRequested.
 */
using System.ComponentModel;
using Galtaro.Components.Docking;
using Galtaro.Components.Docking.Controls;
using Galtaro.Shell.Presentation.Corkboard;
using Galtaro.Shell.Services.Corkboard;
using Galtaro.Shell.Services.CustomControl;
using Galtaro.Shell.Services.LocalStorage;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;

namespace Galtaro.Shell.Presentation.Shared;

public sealed partial class DockBlade : UserControl, IClosableControl, IPopOutButtonHost, ITourButtonHost, ICorkboardPinButtonHost
{
    /// <summary>
    /// Zone thresholds with a dead band: once initialized, the zone goes Narrow only below 580 and
    /// Wide only above 625. A width between the two keeps the current zone, so 600 stays Wide after
    /// shrinking from 700 and stays Narrow after growing from 500.
    /// </summary>
    private const double BreakDownAt = 580;
    private const double BreakUpAt = 625;

    private enum WidthZone
    {
        Wide,
        Narrow
    }

    public static readonly DependencyProperty TitleProperty =
        DependencyProperty.Register(nameof(Title), typeof(string), typeof(DockBlade),
            new PropertyMetadata(null, (d, _) => ((DockBlade)d).ApplyTitle()));

    public static readonly DependencyProperty IsClosableProperty =
        DependencyProperty.Register(nameof(IsClosable), typeof(bool), typeof(DockBlade),
            new PropertyMetadata(false, (d, _) => ((DockBlade)d).ApplyTitle()));

    /// <summary>
    /// Changing the mode re-evaluates whether the master fills the whole blade; under the default
    /// AlwaysSplit only a narrow zone does that.
    /// </summary>
    public static readonly DependencyProperty LayoutModeProperty =
        DependencyProperty.Register(nameof(LayoutMode), typeof(DockBladeLayoutMode), typeof(DockBlade),
            new PropertyMetadata(DockBladeLayoutMode.AlwaysSplit, (d, _) => ((DockBlade)d).ApplyBladeState()));

    public static readonly DependencyProperty MirrorLayoutProperty =
        DependencyProperty.Register(nameof(MirrorLayout), typeof(bool), typeof(DockBlade),
            new PropertyMetadata(false, (d, _) => ((DockBlade)d).ApplyPaneConfig()));

    /// <summary>
    /// The push is one-way: dragging the pane changes DockLength, and that value is persisted, but
    /// PaneWidth keeps its old value.
    /// </summary>
    public static readonly DependencyProperty PaneWidthProperty =
        DependencyProperty.Register(nameof(PaneWidth), typeof(double), typeof(DockBlade),
            new PropertyMetadata(280d, (d, e) => ((DockBlade)d).PaneItem.DockLength = (double)e.NewValue));

    public static readonly DependencyProperty AllowMasterResizeProperty =
        DependencyProperty.Register(nameof(AllowMasterResize), typeof(bool), typeof(DockBlade),
            new PropertyMetadata(true, (d, e) => ((DockBlade)d).PaneItem.CanResize = (bool)e.NewValue));

    public static readonly DependencyProperty ShowPaneToggleProperty =
        DependencyProperty.Register(nameof(ShowPaneToggle), typeof(bool), typeof(DockBlade),
            new PropertyMetadata(true, (d, _) => ((DockBlade)d).ApplyPaneConfig()));

    /// <summary>
    /// The callback copies the value into PaneItem.IsPinned; OnPaneItemPinnedChanged copies changes
    /// back, and _suppressPinMirror keeps the pair from looping.
    /// </summary>
    public static readonly DependencyProperty IsPinnedProperty =
        DependencyProperty.Register(nameof(IsPinned), typeof(bool), typeof(DockBlade),
            new PropertyMetadata(true, (d, e) => ((DockBlade)d).OnBladePinnedChanged((bool)e.NewValue)));

    public static readonly DependencyProperty ShowPinToggleProperty =
        DependencyProperty.Register(nameof(ShowPinToggle), typeof(bool), typeof(DockBlade),
            new PropertyMetadata(false, (d, _) => ((DockBlade)d).ApplyPaneConfig()));

    public static readonly DependencyProperty FloatPaneProperty =
        DependencyProperty.Register(nameof(FloatPane), typeof(bool), typeof(DockBlade),
            new PropertyMetadata(false));

    public static readonly DependencyProperty PaneLightDismissProperty =
        DependencyProperty.Register(nameof(PaneLightDismiss), typeof(bool), typeof(DockBlade),
            new PropertyMetadata(false));

    public static readonly DependencyProperty AllowFloatProperty =
        DependencyProperty.Register(nameof(AllowFloat), typeof(bool), typeof(DockBlade),
            new PropertyMetadata(false, (d, _) => ((DockBlade)d).ApplyPaneConfig()));

    public static readonly DependencyProperty DetailFirstProperty =
        DependencyProperty.Register(nameof(DetailFirst), typeof(bool), typeof(DockBlade),
            new PropertyMetadata(false, (d, _) => ((DockBlade)d).ApplyBladeState()));

    /// <summary>
    /// Besides bounding the pane, these limits decide whether a saved width is accepted in
    /// TryLoadSavedWidthAsync.
    /// </summary>
    public static readonly DependencyProperty MasterMinWidthProperty =
        DependencyProperty.Register(nameof(MasterMinWidth), typeof(double), typeof(DockBlade),
            new PropertyMetadata(160d, (d, e) => ((DockBlade)d).PaneItem.MinLength = (double)e.NewValue));

    public static readonly DependencyProperty MasterMaxWidthProperty =
        DependencyProperty.Register(nameof(MasterMaxWidth), typeof(double), typeof(DockBlade),
            new PropertyMetadata(640d, (d, e) => ((DockBlade)d).PaneItem.MaxLength = (double)e.NewValue));

    /// <summary>
    /// A null placeholder is shown as empty text rather than passed to the TextBlock.
    /// </summary>
    public static readonly DependencyProperty PlaceholderProperty =
        DependencyProperty.Register(nameof(Placeholder), typeof(string), typeof(DockBlade),
            new PropertyMetadata("Select an item", (d, e) => ((DockBlade)d).PlaceholderText.Text = (string)e.NewValue ?? string.Empty));

    public static readonly DependencyProperty PaneTitleProperty =
        DependencyProperty.Register(nameof(PaneTitle), typeof(string), typeof(DockBlade),
            new PropertyMetadata(null, (d, _) => ((DockBlade)d).ApplyPaneConfig()));

    /// <summary>
    /// Read only at load and on each save, with no change callback; a null or whitespace key turns
    /// persistence off, and setting a key after load does not restore saved values.
    /// </summary>
    public static readonly DependencyProperty PersistenceKeyProperty =
        DependencyProperty.Register(nameof(PersistenceKey), typeof(string), typeof(DockBlade),
            new PropertyMetadata(null));
    /// <summary>
    /// Each content property is forwarded straight into its presenter, so the blade holds no other
    /// copy of the element.
    /// </summary>
    public static readonly DependencyProperty FilterContentProperty =
        DependencyProperty.Register(nameof(FilterContent), typeof(UIElement), typeof(DockBlade),
            new PropertyMetadata(null, (d, e) => ((DockBlade)d).FilterPresenter.Content = e.NewValue));

    public static readonly DependencyProperty MasterContentProperty =
        DependencyProperty.Register(nameof(MasterContent), typeof(UIElement), typeof(DockBlade),
            new PropertyMetadata(null, (d, e) => ((DockBlade)d).MasterPresenter.Content = e.NewValue));

    public static readonly DependencyProperty DetailContentProperty =
        DependencyProperty.Register(nameof(DetailContent), typeof(UIElement), typeof(DockBlade),
            new PropertyMetadata(null, (d, e) => ((DockBlade)d).DetailPresenter.Content = e.NewValue));

    public string? Title
    {
        get => (string?)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public bool IsClosable
    {
        get => (bool)GetValue(IsClosableProperty);
        set => SetValue(IsClosableProperty, value);
    }

    public DockBladeLayoutMode LayoutMode
    {
        get => (DockBladeLayoutMode)GetValue(LayoutModeProperty);
        set => SetValue(LayoutModeProperty, value);
    }

    public bool MirrorLayout
    {
        get => (bool)GetValue(MirrorLayoutProperty);
        set => SetValue(MirrorLayoutProperty, value);
    }

    public double PaneWidth
    {
        get => (double)GetValue(PaneWidthProperty);
        set => SetValue(PaneWidthProperty, value);
    }

    public bool AllowMasterResize
    {
        get => (bool)GetValue(AllowMasterResizeProperty);
        set => SetValue(AllowMasterResizeProperty, value);
    }

    public bool ShowPaneToggle
    {
        get => (bool)GetValue(ShowPaneToggleProperty);
        set => SetValue(ShowPaneToggleProperty, value);
    }

    public bool IsPinned
    {
        get => (bool)GetValue(IsPinnedProperty);
        set => SetValue(IsPinnedProperty, value);
    }

    public bool ShowPinToggle
    {
        get => (bool)GetValue(ShowPinToggleProperty);
        set => SetValue(ShowPinToggleProperty, value);
    }

    public bool FloatPane
    {
        get => (bool)GetValue(FloatPaneProperty);
        set => SetValue(FloatPaneProperty, value);
    }

    public bool PaneLightDismiss
    {
        get => (bool)GetValue(PaneLightDismissProperty);
        set => SetValue(PaneLightDismissProperty, value);
    }

    public bool AllowFloat
    {
        get => (bool)GetValue(AllowFloatProperty);
        set => SetValue(AllowFloatProperty, value);
    }

    public bool DetailFirst
    {
        get => (bool)GetValue(DetailFirstProperty);
        set => SetValue(DetailFirstProperty, value);
    }

    public double MasterMinWidth
    {
        get => (double)GetValue(MasterMinWidthProperty);
        set => SetValue(MasterMinWidthProperty, value);
    }

    public double MasterMaxWidth
    {
        get => (double)GetValue(MasterMaxWidthProperty);
        set => SetValue(MasterMaxWidthProperty, value);
    }

    public string Placeholder
    {
        get => (string)GetValue(PlaceholderProperty);
        set => SetValue(PlaceholderProperty, value);
    }

    public string? PaneTitle
    {
        get => (string?)GetValue(PaneTitleProperty);
        set => SetValue(PaneTitleProperty, value);
    }

    public string? PersistenceKey
    {
        get => (string?)GetValue(PersistenceKeyProperty);
        set => SetValue(PersistenceKeyProperty, value);
    }

    public UIElement? FilterContent
    {
        get => (UIElement?)GetValue(FilterContentProperty);
        set => SetValue(FilterContentProperty, value);
    }

    public UIElement? MasterContent
    {
        get => (UIElement?)GetValue(MasterContentProperty);
        set => SetValue(MasterContentProperty, value);
    }

    public UIElement? DetailContent
    {
        get => (UIElement?)GetValue(DetailContentProperty);
        set => SetValue(DetailContentProperty, value);
    }

    public event EventHandler? CloseRequested;
    public event EventHandler? BackToMasterRequested;
    /// <summary>
    /// Raised before the pane flyout is dismissed; a handler can set Cancel to keep the flyout
    /// open.
    /// </summary>
    public event EventHandler<CancelEventArgs>? PaneDismissRequested;

    /// <summary>
    /// Defaults to Wide, which is the zone ApplyBladeState sees if no positive width has been
    /// measured yet.
    /// </summary>
    private WidthZone _zone;
    /// <summary>
    /// Until set, the first measurement is placed by the midpoint of the thresholds instead of by
    /// the hysteresis rules.
    /// </summary>
    private bool _zoneInitialized;
    private bool _hasSelection;
    /// <summary>
    /// The layout last applied, so ApplyBladeState moves PaneBody between hosts only when the
    /// decision changes.
    /// </summary>
    private bool _fullMasterShown;
    /// <summary>
    /// Set while a saved pin state is applied, so restoring it does not write the same value back
    /// to storage.
    /// </summary>
    private bool _suppressPinPersist;
    /// <summary>
    /// Re-entrancy guard shared by both pin callbacks; while true, neither side copies its value to
    /// the other.
    /// </summary>
    private bool _suppressPinMirror;
    /// <summary>
    /// Makes the close-on-first-config step in ApplyPaneConfig run once, so later property changes
    /// do not close a pane opened since.
    /// </summary>
    private bool _paneOpenInitialized;
    /// <summary>
    /// Null when the service could not be resolved; every persist and restore method then returns
    /// without doing anything.
    /// </summary>
    private IUiPreferenceService? _uiPrefs;

    public DockBlade()
    {
        InitializeComponent();
        Loaded += OnLoaded;

        // Each resize feeds the zone logic, which calls ApplyBladeState only when the zone
        // actually flips.
        SizeChanged += (_, e) => ApplyResponsiveZone(e.NewSize.Width);

        // PaneBody moves between PaneItem, its flyout and FullMasterHost, and Host takes its
        // document out and back in on each rebuild; both keep the blade's DataContext while they
        // have no parent, so the master list keeps its selection and two-way detail fields are
        // not written back empty.
        foreach (var body in new FrameworkElement[] { PaneBody, DocumentBody })
        {
            body.SetBinding(DataContextProperty, new Microsoft.UI.Xaml.Data.Binding { Source = this, Path = new PropertyPath(nameof(DataContext)) });
        }

        Host.FlyoutOpened += OnHostFlyoutOpened;
        Host.FlyoutDismissRequested += OnHostFlyoutDismissRequested;

        // These callbacks fire on any change, whether it comes from this code, a restore or the
        // host's pin toggle and resize gripper.
        PaneItem.RegisterPropertyChangedCallback(DockItem.IsPinnedProperty, OnPaneItemPinnedChanged);
        PaneItem.RegisterPropertyChangedCallback(DockItem.DockLengthProperty, OnPaneItemLengthChanged);
    }

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Unsubscribing makes this setup run once, even if the control is unloaded and loaded
        // again.
        Loaded -= OnLoaded;
        try
        {
            _uiPrefs = Services.ServiceLocator.GetService<IUiPreferenceService>();
        }
        catch
        {
            // A lookup failure just leaves persistence off instead of failing the load.
            _uiPrefs = null;
        }

        try
        {
            // Platform services are optional; without them Host keeps whatever PlatformServices it
            // already had.
            if (Services.ServiceLocator.ServiceProvider
                    .GetService(typeof(IDockPlatformServices)) is IDockPlatformServices tabbed)
            {
                Host.PlatformServices = tabbed;
            }
        }
        catch
        {
        }

        ApplyTitle();
        // Config runs before the zone and the restores so PaneItem's edge and its initial open
        // state are set first.
        ApplyPaneConfig();
        if (ActualWidth > 0)
        {
            // At zero width no zone is computed here; SizeChanged supplies it later.
            ApplyResponsiveZone(ActualWidth);
        }

        await TryLoadSavedWidthAsync();
        await TryLoadSavedPinnedAsync();

        // Run after the awaited restores so the final layout reflects any restored state, even
        // when no zone flip or pin change triggered it already.
        ApplyBladeState();
    }

    private void CloseButton_Click(object sender, RoutedEventArgs e) =>
        CloseRequested?.Invoke(this, EventArgs.Empty);

    /// <summary>
    /// The title bar collapses only when every item on it is absent: no title, not closable, no
    /// tour action, no pop-out action and no pin target. Setting just a tour action, for example,
    /// keeps the bar visible with an empty title.
    /// </summary>
    private void ApplyTitle()
    {
        var title = Title;
        TitleText.Text = title ?? string.Empty;
        TitleBar.Visibility = string.IsNullOrEmpty(title) && !IsClosable && _tourClick == null && _popOutClick == null && PinButton.Target == null
            ? Visibility.Collapsed
            : Visibility.Visible;
        CloseButton.Visibility = IsClosable ? Visibility.Visible : Visibility.Collapsed;
        TourButton.Visibility = _tourClick == null ? Visibility.Collapsed : Visibility.Visible;
        PopOutButton.Visibility = _popOutClick == null ? Visibility.Collapsed : Visibility.Visible;
    }

    private Action? _popOutClick;

    public void SetPopOutButton(Action onClick)
    {
        _popOutClick = onClick;
        ApplyTitle();
    }

    private void PopOutButton_Click(object sender, RoutedEventArgs e) => _popOutClick?.Invoke();

    /// <summary>
    /// Counts only the title and the close button, not the tour, pop-out or pin buttons that
    /// ApplyTitle also lets keep the bar visible.
    /// </summary>
    public bool HasTitleBar => !string.IsNullOrEmpty(Title) || IsClosable;

    private Action? _tourClick;

    public void SetTourButton(Action onClick, string? tooltip = null)
    {
        _tourClick = onClick;
        // A null tooltip clears any earlier one.
        ToolTipService.SetToolTip(TourButton, tooltip);
        ApplyTitle();
    }

    private void TourButton_Click(object sender, RoutedEventArgs e) => _tourClick?.Invoke();

    public void SetPinTarget(CorkboardPinTarget target)
    {
        // Re-evaluated afterwards because a pin target alone keeps the title bar visible.
        PinButton.SetTarget(target);
        ApplyTitle();
    }

    private void ApplyPaneConfig()
    {
        // Without floating, the pane may dock only at its own edge, so MirrorLayout also limits
        // where it can be dragged.
        PaneItem.Edge = MirrorLayout ? DockEdge.Right : DockEdge.Left;
        PaneItem.Title = PaneTitle ?? Title;
        PaneItem.AllowFloat = AllowFloat;
        PaneItem.AllowedDockEdges = AllowFloat
            ? DockEdge.Left | DockEdge.Right | DockEdge.Top | DockEdge.Bottom
            : PaneItem.Edge;
        // Own pin whenever the pin affordance is wanted (pane-toggle lanes, or a
        // nav page that sets ShowPinToggle).
        PaneItem.ShowPinToggle = ShowPaneToggle || ShowPinToggle;
        // The header is shown only when it has a pin toggle to hold.
        PaneItem.ShowHeader = PaneItem.ShowPinToggle;

        Host.ShowClosedPaneRestore = ShowPaneToggle;

        // With no pane toggle the pane starts closed, and only the first call closes it;
        // SetPaneOpen(true) opens it later.
        if (!ShowPaneToggle && !_paneOpenInitialized)
        {
            _paneOpenInitialized = true;
            PaneItem.IsOpen = false;
        }
    }

    /// <summary>
    /// Decides between the docked split and a full-width master. The master takes the whole blade
    /// only when nothing is selected, DetailFirst is off, the pane is available and not floating,
    /// master content exists, and the mode is SelectionReveals or the zone is Narrow. For example,
    /// AlwaysSplit at width 500 with no selection shows the full master, and a selection returns it
    /// to the split.
    /// </summary>
    private void ApplyBladeState()
    {
        var paneAvailable = ShowPaneToggle || PaneItem.IsOpen;
        var fullMaster = !_hasSelection
                         && !DetailFirst
                         && paneAvailable
                         && !PaneItem.IsFloating
                         && MasterContent is not null
                         && (LayoutMode == DockBladeLayoutMode.SelectionReveals
                             || _zone == WidthZone.Narrow);

        // Nothing to move when the decision is unchanged; this also stops repeated calls from
        // reparenting PaneBody.
        if (fullMaster == _fullMasterShown)
        {
            return;
        }

        _fullMasterShown = fullMaster;

        if (fullMaster)
        {
            Host.Visibility = Visibility.Collapsed;
            // PaneBody is detached from PaneItem first because a XAML element can have only one
            // parent.
            PaneItem.Content = null;
            FullMasterHost.Content = PaneBody;
            FullMasterHost.Visibility = Visibility.Visible;
            return;
        }

        FullMasterHost.Visibility = Visibility.Collapsed;
        FullMasterHost.Content = null;
        // Reassigning the same content would needlessly rebuild the pane, so it is set only when
        // PaneBody is not already there.
        if (!ReferenceEquals(PaneItem.Content, PaneBody))
        {
            PaneItem.Content = PaneBody;
        }

        Host.Visibility = Visibility.Visible;
    }

    /// <summary>
    /// Shows either the detail or the placeholder. In SelectionReveals with a pane toggle, clearing
    /// the selection re-pins the pane so the master comes back docked.
    /// </summary>
    public void ShowDetail(bool show)
    {
        _hasSelection = show;
        DetailPresenter.Visibility = show ? Visibility.Visible : Visibility.Collapsed;
        PlaceholderText.Visibility = show ? Visibility.Collapsed : Visibility.Visible;

        if (!show && LayoutMode == DockBladeLayoutMode.SelectionReveals && ShowPaneToggle)
        {
            PaneItem.IsPinned = true;
        }

        ApplyBladeState();
    }

    /// <summary>
    /// Updates the layout decision without touching the detail and placeholder visibility that
    /// ShowDetail manages.
    /// </summary>
    public void SetHasSelection(bool hasSelection)
    {
        _hasSelection = hasSelection;
        ApplyBladeState();
    }

    public void SetBusy(bool busy) => DetailBusyRing.IsActive = busy;

    public void SetNavLoading(bool loading) =>
        NavLoadingOverlay.Visibility = loading ? Visibility.Visible : Visibility.Collapsed;

    public void SetPaneOpen(bool open)
    {
        if (open)
        {
            PaneItem.IsOpen = true;
            if (ShowPaneToggle)
            {
                // Explicit open = user's "keep it" dial: stick it in the lane
                PaneItem.IsPinned = true;
            }
            else if (!PaneItem.IsPinned && !PaneItem.IsFloating)
            {
                // Pane toggle off: open it as a flyout so there's a pane to see
                DispatcherQueue.TryEnqueue(() => Host.OpenFlyout(PaneItem));
            }

            // A pinned pane in a narrow host is still on the rail: show it as a flyout.
            PresentPaneIfCollapsed();
        }
        else if (ShowPaneToggle)
        {
            // Collapse to nothing, not to a flyout tab
            PaneItem.IsPinned = false;
        }
        else
        {
            PaneItem.IsOpen = false;
        }

        // Open state feeds paneAvailable, so the layout is recomputed after every change.
        ApplyBladeState();
    }

    /// <summary>
    /// With a pane toggle, closing only unpins the pane, so pinned is what counts as open;
    /// otherwise IsOpen does.
    /// </summary>
    public bool IsPaneOpen => ShowPaneToggle ? PaneItem.IsPinned : PaneItem.IsOpen;

    public void PresentPaneIfCollapsed()
    {
        if (Host.IsNarrow && PaneItem.IsOpen && !PaneItem.IsFloating)
        {
            DispatcherQueue.TryEnqueue(() =>
            {
                // Checked again inside the queued callback because the host width or pane state
                // can change before it runs.
                if (Host.IsNarrow && PaneItem.IsOpen && !PaneItem.IsFloating)
                {
                    Host.OpenFlyout(PaneItem);
                }
            });
        }
    }

    private void OnHostFlyoutOpened(object? sender, DockItem item)
    {
        if (!ReferenceEquals(item, PaneItem))
        {
            return;
        }

        // In a narrow host with a pane toggle, opening the pane flyout asks the page to go back to
        // the master, unless DetailFirst is set.
        if (Host.IsNarrow && !DetailFirst && ShowPaneToggle)
        {
            BackToMasterRequested?.Invoke(this, EventArgs.Empty);
        }
    }

    private void OnHostFlyoutDismissRequested(object? sender, FlyoutDismissEventArgs e)
    {
        if (!ReferenceEquals(e.Item, PaneItem))
        {
            return;
        }

        // Listeners get the first say; a cancel here keeps the flyout open.
        var args = new System.ComponentModel.CancelEventArgs();
        PaneDismissRequested?.Invoke(this, args);
        if (args.Cancel)
        {
            e.Cancel = true;
            return;
        }

        // With no pane toggle, the host's own dismiss is cancelled and the pane is closed through
        // SetPaneOpen(false) instead, so IsOpen and the layout stay in step.
        if (!ShowPaneToggle)
        {
            e.Cancel = true;
            SetPaneOpen(false);
        }

    }

    private void OnPaneItemPinnedChanged(DependencyObject sender, DependencyProperty dp)
    {
        var pinned = PaneItem.IsPinned;
        if (!_suppressPinMirror)
        {
            _suppressPinMirror = true;
            // Mirrors the pane's pin state into the blade's property; the guard makes
            // OnBladePinnedChanged return without writing it back.
            try { IsPinned = pinned; }
            finally { _suppressPinMirror = false; }
        }

        if (!_suppressPinPersist)
        {
            PersistPinned(pinned);
        }

        // Without a pane toggle, an open pane that is unpinned would otherwise vanish into the
        // rail, so it is reopened as a flyout.
        if (!pinned
            && !ShowPaneToggle
            && PaneItem.IsOpen
            && !PaneItem.IsFloating)
        {
            DispatcherQueue.TryEnqueue(() => Host.OpenFlyout(PaneItem));
        }

        ApplyBladeState();
    }

    /// <summary>
    /// Applies a page-set IsPinned to the pane. The nested change then returns through
    /// OnPaneItemPinnedChanged, which still persists it and updates the layout.
    /// </summary>
    private void OnBladePinnedChanged(bool pinned)
    {
        // Our dependency property wins when set by the host/page.
        if (_suppressPinMirror)
        {
            return;
        }

        _suppressPinMirror = true;
        try { PaneItem.IsPinned = pinned; }
        finally { _suppressPinMirror = false; }
    }

    private void OnPaneItemLengthChanged(DependencyObject sender, DependencyProperty dp)
    {
        // Also fires when a saved width is restored, which writes back the same value.
        PersistWidth(PaneItem.DockLength);
    }

    private void ApplyResponsiveZone(double width)
    {
        // Zero or negative widths come before layout and are ignored so they cannot force a Narrow
        // zone.
        if (width <= 0)
        {
            return;
        }

        var wasInitialized = _zoneInitialized;
        WidthZone next;
        if (!wasInitialized)
        {
            // The first measurement uses the midpoint, 602.5: a first width of 600 starts Narrow,
            // and 610 starts Wide.
            next = width < (BreakDownAt + BreakUpAt) / 2 ? WidthZone.Narrow : WidthZone.Wide;
        }
        else
        {
            // Hysteresis: don't flip back and forth at the boundary.
            next = _zone;
            if (width < BreakDownAt)
            {
                next = WidthZone.Narrow;
            }
            else if (width > BreakUpAt)
            {
                next = WidthZone.Wide;
            }
        }

        _zoneInitialized = true;

        // The first measurement always calls ApplyBladeState, even when it lands on the default
        // Wide.
        if (next == _zone && wasInitialized)
        {
            return;
        }

        _zone = next;
        ApplyBladeState();
    }

    private void PersistWidth(double width)
    {
        var key = PersistenceKey;
        if (_uiPrefs is null || string.IsNullOrWhiteSpace(key))
        {
            return;
        }
        // The save is fire-and-forget; the task is discarded, so this method does not wait for the
        // write or see its failures.
        _ = _uiPrefs.SetPaneWidthAsync(key, width);
    }

    private void PersistPinned(bool pinned)
    {
        var key = PersistenceKey;
        if (_uiPrefs is null || string.IsNullOrWhiteSpace(key))
        {
            return;
        }
        _ = _uiPrefs.SetPanePinnedAsync(key, pinned);
    }

    private async Task TryLoadSavedWidthAsync()
    {
        var key = PersistenceKey;
        if (_uiPrefs is null || string.IsNullOrWhiteSpace(key))
        {
            return;
        }

        var saved = await _uiPrefs.GetPaneWidthAsync(key);
        // A saved width outside the current min/max is ignored; with the defaults, a saved 700
        // exceeds 640 and the pane keeps its width.
        if (saved is { } width
            && width >= MasterMinWidth
            && width <= MasterMaxWidth)
        {
            PaneItem.DockLength = width;
        }
    }

    private async Task TryLoadSavedPinnedAsync()
    {
        var key = PersistenceKey;
        if (_uiPrefs is null || string.IsNullOrWhiteSpace(key))
        {
            return;
        }

        var saved = await _uiPrefs.GetPanePinnedAsync(key);
        if (saved is { } pinned)
        {
            // Only persistence is suppressed; the pin mirror and the layout update in
            // OnPaneItemPinnedChanged still run for the restored value.
            _suppressPinPersist = true;
            try { PaneItem.IsPinned = pinned; }
            finally { _suppressPinPersist = false; }
        }
    }
}
