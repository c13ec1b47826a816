/*
 * Lays out a document surrounded by dockable panes and manages each pane's docked, auto-hidden,
 * overlaid and floating states. Each item, theme or width-zone change makes RebuildCore sort Items
 * into sets and rebuild from scratch the nested grid of edge layers, slots and splitters. Header
 * drags and tab-strip drags share one drag state that drives the overlay guides, a drop preview
 * and ApplyDropPlacement. Such a drag can also tear the pane out into a platform window, and
 * dragging that window back over the host can redock it. Drops change item properties and the
 * order of Items, and the next Rebuild realizes them. Saves go through a debounced timer and stay
 * blocked until RestoreLayoutAsync has run for the current key.
 */
namespace Galtaro.Components.Docking.Controls;

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Media.Imaging;
using Windows.Foundation;
using Windows.UI;
using Galtaro.Components.Core;
using Galtaro.Components.Docking.Platform;

/// <summary>
/// The container that owns the <see cref="Items"/> dock panes and lays them out around a
/// <see cref="Document"/>: each open, docked item goes in the slot for its
/// <see cref="DockItem.Edge"/>. Add a <see cref="DockItem"/> to <see cref="Items"/> and give it
/// content + an <see cref="DockItem.Edge"/>.
/// </summary>
[ContentProperty(Name = nameof(Items))]
public class DockHost : ContentControl
{
    /// <summary>
    /// _root stacks three children in one cell, drawn in this order: _middle holds the docked
    /// layout, _overlayLayer holds drag guides, flyouts and overlaid panes, and _transientLayer
    /// holds the unpin slide-out snapshot, so later layers draw above earlier ones.
    /// </summary>
    private readonly Grid _root = new();
    private readonly Grid _middle = new();
    private readonly ContentPresenter _documentHost = new();
    private readonly Grid _overlayLayer = new();
    private readonly Grid _transientLayer = new();

    /// <summary>
    /// Set by the first ApplyResponsiveLayout call, which picks the starting zone from the midpoint
    /// of the two breakpoints instead of the current zone.
    /// </summary>
    private bool _zoneInitialized;
    /// <summary>
    /// Guards Rebuild against re-entry, because RebuildCore changes visuals and item parents, and
    /// those changes can raise events that would ask for another rebuild.
    /// </summary>
    private bool _rebuilding;
    private bool _isLoaded;
    /// <summary>
    /// Raised only while CloseWindowGuarded closes a window, so that the Closing and Closed
    /// handlers installed in TryPresentFloatWindow skip their user-close logic for closes the host
    /// started itself.
    /// </summary>
    private bool _closingWindowProgrammatically;

    /// <summary>
    /// Hysteresis band: a width below 580 switches to Narrow, a width above 625 switches to Wide,
    /// and a width in between keeps the current zone. A host resized back and forth around 600
    /// therefore does not keep rebuilding.
    /// </summary>
    private const double BreakDownAt = 580;
    private const double BreakUpAt = 625;
    private WidthZone _zone = WidthZone.Wide;
    /// <summary>
    /// Filled by RebuildCore with pinned items that the Narrow zone hides; the closed-pane pill
    /// offers them as flyouts.
    /// </summary>
    private readonly List<DockItem> _narrowHidden = new();

    /// <summary>
    /// Horizontal grab offset, in DIPs, that FloatItem uses when a pane is floated without a drag,
    /// such as from the header's float button.
    /// </summary>
    private const double DefaultGrabX = 60;

    /// <summary>
    /// Caption height estimate in DIPs. It is used when frame insets or the client origin cannot be
    /// measured, and as the slack past the host edge before a header drag tears the pane out.
    /// </summary>
    private const double EstimatedCaptionDip = 32;

    /// <summary>
    /// Defaults to docked-only services; floating-window paths check SupportsFloatingWindows before
    /// they use any window calls.
    /// </summary>
    public IDockPlatformServices PlatformServices { get; set; } = DockedOnlyPlatformServices.Instance;

    /// <summary>
    /// When false, ApplyLayout keeps each item's current IsOpen and ignores the saved one.
    /// </summary>
    public bool RestoreItemOpenState { get; set; } = true;

    /// <summary>
    /// False until RestoreLayoutAsync finishes for the current key; SchedulePersist and
    /// PersistLayoutAsync do nothing until then, so defaults never overwrite a stored layout before
    /// it has been read.
    /// </summary>
    private bool _restoreCompleted;

    /// <summary>
    /// Increased on each restore; a load that finishes after a newer restore has started sees a
    /// different value and discards its result.
    /// </summary>
    private int _restoreGeneration;

    /// <summary>
    /// Counter rather than flag, so nested suppressions unwind correctly; while it is above zero
    /// SchedulePersist does nothing.
    /// </summary>
    private int _suppressPersist;

    private Microsoft.UI.Dispatching.DispatcherQueueTimer? _persistTimer;

    /// <summary>
    /// GuideInset bounds the grab point inside the float preview, PreviewThickness is the least
    /// thickness of an edge drop preview, GhostCursorGap places the ghost below the cursor, and
    /// RedockEnterMargin is how far outside the host a floating window's pointer still counts as
    /// inside.
    /// </summary>
    private const double GuideInset = 16;
    private const double GuideHitPadding = 8;
    private const double PreviewThickness = 72;
    private const double GhostCursorGap = 18;
    private const double RedockEnterMargin = 24;

    /// <summary>
    /// The element that currently holds the Escape KeyDown handler; both fields are kept so
    /// UnhookEscape removes exactly the handler it added.
    /// </summary>
    private UIElement? _escapeTarget;
    private KeyEventHandler? _escapeHandler;

    /// <summary>
    /// Drag state shared by header drags, tab-strip drags and floating redock drags. A non-null
    /// _dragItem means a drag is active, and each entry point refuses to start a second drag while
    /// it is set.
    /// </summary>
    private DockItem? _dragItem;
    /// <summary>
    /// Top-left of the grabbed handle in overlay coordinates at drag start.
    /// </summary>
    private Windows.Foundation.Point _dragOrigin;
    /// <summary>
    /// Pointer position at drag start in overlay coordinates. UpdateHeaderDrag adds cumulative
    /// offsets to it, and DragGrabX measures the grab point from _dragOrigin.
    /// </summary>
    private Windows.Foundation.Point _dragPointer;
    /// <summary>
    /// Last pointer seen by UpdateDragTracking; CommitHeaderDrag uses it as the release point.
    /// </summary>
    private Windows.Foundation.Point _dragLastPointer;
    private Border? _dragGhost;
    private TextBlock? _dragGhostFloatHint;
    private Border? _dragPreview;
    private DockEdge _dragHoverEdge;
    private DockBand _dragHoverBand;
    /// <summary>
    /// True while a floating window is being dragged over the host; in that mode the header commit
    /// and cancel paths step aside and OnFloatDragDropped ends the session.
    /// </summary>
    private bool _redockActive;
    private DropKind _dropKind;
    /// <summary>
    /// Bounds of the current slot's guide cluster; an empty rect means no cluster, so the Width
    /// check in UpdateDragTracking treats it as absent.
    /// </summary>
    private Windows.Foundation.Rect _clusterBounds;
    /// <summary>
    /// Feeds group and layer names for anchor items without a DockId, so each generated name is
    /// distinct within this host.
    /// </summary>
    private int _generatedGroupCounter;

    /// <summary>
    /// Auto-hide flyout state. OpenAutoHideFlyout sets it, CloseAutoHideFlyout reads and clears it,
    /// and RebuildCore resets it because a rebuild clears the overlay layer.
    /// </summary>
    private DockItem? _autoHideFlyoutItem;
    private Grid? _flyoutClipHost;
    private TranslateTransform? _flyoutSlide;
    private double _flyoutOffset;
    /// <summary>
    /// True when the flyout slides along X (left or right edge), false for Y.
    /// </summary>
    private bool _flyoutAxisX;

    /// <summary>
    /// One entry per slot from the last rebuild, in build order. It holds the edge, the slot's
    /// items, the slot's unpadded chrome, all items of the slot's layer and the element hosting the
    /// layer. _hoverSlotIndex and drop placement index into it, so it is only valid until the next
    /// rebuild.
    /// </summary>
    private readonly List<(DockEdge edge, List<DockItem> slot, FrameworkElement container, List<DockItem> allOfLayer, FrameworkElement layerHost)> _slotRegistry = new();
    /// <summary>
    /// Row weights per layer, keyed by SlotKey of the layer's first slot, stored as measured pixel
    /// heights; star sizing only uses their ratios.
    /// </summary>
    private readonly Dictionary<string, double> _slotWeights = new();
    /// <summary>
    /// Column weights per slot inside a multi-slot layer, keyed by SlotKey and stored as measured
    /// pixel widths.
    /// </summary>
    private readonly Dictionary<string, double> _columnWeights = new();
    /// <summary>
    /// Selected tab per TabGroup name; BuildTabGroupChrome falls back to the group's first item
    /// when the remembered item has left the group.
    /// </summary>
    private readonly Dictionary<string, DockItem> _tabSelection = new();
    /// <summary>
    /// Window, handler detach action and drag tracker for each floating item; DockItemBack removes
    /// an entry when its item docks back.
    /// </summary>
    private readonly Dictionary<DockItem, FloatingWindowEntry> _floatingWindows = new();
    /// <summary>
    /// Windows waiting on DeferWindowRelease timers; OnHostUnloaded stops these timers and closes
    /// the windows directly.
    /// </summary>
    private readonly List<(Microsoft.UI.Dispatching.DispatcherQueueTimer Timer, Microsoft.UI.Xaml.Window Window)> _deferredCloses = new();

    /// <summary>
    /// Refreshed from ActualTheme at each drag start in ShowDragGuides, so guides match the current
    /// theme.
    /// </summary>
    private DockGuidePalette _guidePalette = DockGuidePalette.For(ElementTheme.Light);
    /// <summary>
    /// Elements that make up the outer markers, the document compass and their plates. They stay
    /// until ClearDragState, while the cluster lists are rebuilt whenever the hovered slot changes.
    /// </summary>
    private readonly List<UIElement> _guidePlates = new();
    private readonly List<UIElement> _clusterPlates = new();
    private readonly List<Border> _dragZones = new();
    private readonly List<(Border Guide, DockEdge Edge, DockBand Band, Windows.Foundation.Rect Rect)> _documentGuides = new();
    /// <summary>
    /// Index into _slotRegistry of the slot whose cluster is shown, or -1 for none.
    /// </summary>
    private int _hoverSlotIndex = -1;
    /// <summary>
    /// Cluster guides with their hit rects in overlay coordinates; UpdateDragTracking checks these
    /// first.
    /// </summary>
    private readonly List<(Border Guide, DropKind Kind, DockEdge Edge, Windows.Foundation.Rect Rect)> _clusterGuides = new();

    /// <summary>
    /// Delay that SchedulePersist waits after the last change; each new change restarts it, so a
    /// burst of changes produces one save.
    /// </summary>
    private static readonly TimeSpan PersistDebounce = TimeSpan.FromMilliseconds(300);
    /// <summary>
    /// Assigning Document pushes the new value straight into the shared presenter that RebuildCore
    /// places at the centre of the layout.
    /// </summary>
    public static readonly DependencyProperty DocumentProperty = DependencyProperty.Register(
        nameof(Document),
        typeof(object),
        typeof(DockHost),
        new PropertyMetadata(null, (d, e) => ((DockHost)d)._documentHost.Content = e.NewValue));

    /// <summary>
    /// Changing either the key or the provider stops a pending save and, once loaded, reloads the
    /// layout for the new source.
    /// </summary>
    public static readonly DependencyProperty PersistenceKeyProperty =
        DependencyProperty.Register(nameof(PersistenceKey), typeof(string), typeof(DockHost),
            new PropertyMetadata(null, OnPersistenceSourceChanged));

    public static readonly DependencyProperty PersistenceProperty =
        DependencyProperty.Register(nameof(Persistence), typeof(IDockPersistence), typeof(DockHost),
            new PropertyMetadata(null, OnPersistenceSourceChanged));

    private static void OnPersistenceSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) =>
        ((DockHost)d).OnPersistenceSourceChanged();

    /// <summary>
    /// Stopping the timer keeps a pending save from being written under the new key before that
    /// key's layout has been read. Clearing _restoreCompleted blocks saves until RestoreLayoutAsync
    /// sets it again. Before Loaded, OnHostLoaded runs the restore instead.
    /// </summary>
    private async void OnPersistenceSourceChanged()
    {
        _persistTimer?.Stop();
        _restoreCompleted = false;
        if (_isLoaded)
        {
            await RestoreLayoutAsync();
        }
    }

    /// <summary>
    /// The pill shown over the document depends on this value, so a change triggers a full rebuild.
    /// </summary>
    public static readonly DependencyProperty ShowClosedPaneRestoreProperty =
        DependencyProperty.Register(nameof(ShowClosedPaneRestore), typeof(bool), typeof(DockHost),
            new PropertyMetadata(true,
                (d, _) => ((DockHost)d).Rebuild()));

    public DockHost()
    {
        // Items is always this ObservableCollection, and RestoreItemOrder and MoveItemTo rely on
        // that when they cast it back to reorder it.
        Items = new ObservableCollection<DockItem>();
        ((ObservableCollection<DockItem>)Items).CollectionChanged += OnItemsChanged;
        
        HorizontalContentAlignment = HorizontalAlignment.Stretch;
        VerticalContentAlignment = VerticalAlignment.Stretch;
        _documentHost.HorizontalContentAlignment = HorizontalAlignment.Stretch;
        _documentHost.VerticalContentAlignment = VerticalAlignment.Stretch;
        // Both layers start click-through so they never block the docked layout;
        // OpenAutoHideFlyout and BuildOverlay turn hit testing on while they show scrims.
        _overlayLayer.IsHitTestVisible = false;
        _transientLayer.IsHitTestVisible = false;
        // Clipping to the layer's own size keeps the unpin snapshot, which slides past the host
        // edge, from drawing outside the host.
        _transientLayer.SizeChanged += (_, e) =>
            _transientLayer.Clip = new RectangleGeometry { Rect = new Rect(0, 0, e.NewSize.Width, e.NewSize.Height) };

        _root.Children.Add(_middle);
        _root.Children.Add(_overlayLayer);
        _root.Children.Add(_transientLayer);
        Content = _root;

        SizeChanged += OnHostSizeChanged;
        Loaded += OnHostLoaded;
        Unloaded += OnHostUnloaded;
        // Brushes and splitters take ActualTheme when they are built, so a theme change needs a
        // rebuild to repaint them.
        ActualThemeChanged += (_, _) => Rebuild();
    }

    public object? Document
    {
        get => GetValue(DocumentProperty);
        set => SetValue(DocumentProperty, value);
    }

    public IList<DockItem> Items { get; }

    public string? PersistenceKey
    {
        get => (string?)GetValue(PersistenceKeyProperty);
        set => SetValue(PersistenceKeyProperty, value);
    }

    public IDockPersistence? Persistence
    {
        get => (IDockPersistence?)GetValue(PersistenceProperty);
        set => SetValue(PersistenceProperty, value);
    }

    /// <summary>
    /// Reflects the zone after hysteresis; NarrowChanged fires whenever it flips.
    /// </summary>
    public bool IsNarrow => _zone == WidthZone.Narrow;

    public bool ShowClosedPaneRestore
    {
        get => (bool)GetValue(ShowClosedPaneRestoreProperty);
        set => SetValue(ShowClosedPaneRestoreProperty, value);
    }

        /// <summary>
        /// Does nothing for items not in Items, closed items or floating items. The flyout opens
        /// for unpinned items, and in the Narrow zone for items whose NarrowBehavior is Hide or
        /// AutoHide. A pinned item in the Wide zone, or an Overlay item in Narrow, does not open.
        /// </summary>
        public void OpenFlyout(DockItem item)
        {
            if (!Items.Contains(item) || !item.IsOpen || item.IsFloating)
            {
                return;
            }

            var isOverlay = _zone == WidthZone.Narrow &&
                                (item.NarrowBehavior == DockNarrowBehavior.Hide || item.NarrowBehavior == DockNarrowBehavior.AutoHide);

            if (!item.IsPinned || isOverlay)
            {
                OpenAutoHideFlyout(item);
            }
        }

    /// <summary>
    /// Raised after ApplyResponsiveLayout switches zone.
    /// </summary>
    public event EventHandler? NarrowChanged;
    public event EventHandler<DockItem>? FlyoutOpened;
    /// <summary>
    /// Raised from scrim taps; a handler can set Cancel to keep the flyout or overlaid pane open.
    /// </summary>
    public event EventHandler<FlyoutDismissEventArgs>? FlyoutDismissRequested;

    /// <summary>
    /// Subscriptions follow membership, so removed items no longer trigger rebuilds. Every change,
    /// including the Move calls of RestoreItemOrder and MoveItemTo, ends in one Rebuild.
    /// </summary>
    private void OnItemsChanged(object? sender, NotifyCollectionChangedEventArgs e)
    {
        if (e.OldItems != null)
        {
            foreach (DockItem item in e.OldItems)
            {
                item.LayoutAffectingPropertyChanged -= OnItemLayoutChanged;
                item.IsOpenChanged -= OnItemIsOpenChanged;
            }
        }
        if (e.NewItems != null)
        {
            foreach (DockItem item in e.NewItems)
            {
                item.LayoutAffectingPropertyChanged += OnItemLayoutChanged;
                item.IsOpenChanged += OnItemIsOpenChanged;
            }
        }

        Rebuild();
    }

    private void OnItemLayoutChanged(object? sender, EventArgs e) => Rebuild();

    // Close button on a floating pane's caption closes the item (IsOpen = false). Treat that as a
    // dock-back so the floating window also goes away.
    private void OnItemIsOpenChanged(object? sender, EventArgs e)
    {
        // When a floating pane is closed, its window is removed by docking it back closed, since a
        // floating item with IsOpen false would otherwise keep a visible window.
        if (sender is DockItem item && !item.IsOpen && item.IsFloating)
        {
            DockItemBack(item, reopen: false);
        }

        // Every open-state change is scheduled for saving, whether or not it docked anything back.
        SchedulePersist();
    }

    /// <summary>
    /// The zone is applied before Rebuild so the first layout uses the right zone. The restore runs
    /// only if no earlier restore for this source has completed, so re-loading a host does not
    /// reload its layout.
    /// </summary>
    private async void OnHostLoaded(object sender, RoutedEventArgs e)
    {
        _isLoaded = true;
        if (ActualWidth > 0) ApplyResponsiveLayout(ActualWidth);
        Rebuild();
        if (!_restoreCompleted)
        {
            await RestoreLayoutAsync();
        }
    }

    private void OnHostUnloaded(object sender, RoutedEventArgs e)
    {
        _isLoaded = false;
        // A save still waiting on the debounce timer is written now, because no timer tick runs
        // after unloading.
        FlushPendingPersist();

        // Windows still awaiting a deferred release are closed outright.
        foreach (var (timer, window) in _deferredCloses.ToList())
        {
            timer.Stop();
            CloseWindowGuarded(window);
        }
        _deferredCloses.Clear();

        // Floating windows themselves stay open here; only their drag trackers are disposed.
        foreach (var entry in _floatingWindows.Values)
        {
            entry.DragTracker?.Dispose();
        }

        // Clears an interrupted drag so no ghost or guides remain when the host returns.
        if (_dragItem != null)
        {
            ClearDragState();
        }
    }

    private void OnHostSizeChanged(object sender, SizeChangedEventArgs e) =>
        ApplyResponsiveLayout(e.NewSize.Width);

    /// <summary>
    /// Ignores zero and negative widths, which arrive before the first layout.
    /// </summary>
    private void ApplyResponsiveLayout(double width)
    {
        if (width <= 0)
        {
            return;
        }

        var wasInitialized = _zoneInitialized;
        // On the first call, the midpoint 602.5 decides: a width of 600 starts Narrow and 610
        // starts Wide. After that, widths between 580 and 625 keep the previous zone; for example
        // a host at 610 that was Narrow stays Narrow.
        var previous = wasInitialized ? _zone : (width < (BreakDownAt + BreakUpAt) / 2 ? WidthZone.Narrow : WidthZone.Wide);
        var zone = previous;
        if (width < BreakDownAt) zone = WidthZone.Narrow;
        else if (width > BreakUpAt) zone = WidthZone.Wide;

        var crossed = zone != _zone;
        _zone = zone;
        _zoneInitialized = true;

        // The first call always rebuilds, but NarrowChanged fires only on a real crossing, not on
        // initialization.
        if (crossed || !wasInitialized)
        {
            Rebuild();

            if (crossed)
            {
                NarrowChanged?.Invoke(this, EventArgs.Empty);
            }
        }
    }
    /// <summary>
    /// Nested calls during a rebuild are dropped rather than queued. UpdateLayout right after the
    /// rebuild makes ActualWidth and TransformToVisual valid at once, which drag guides and float
    /// placement read.
    /// </summary>
    private void Rebuild()
    {
        if (_rebuilding)
        {
            return;
        }

        _rebuilding = true;
        try
        {
            RebuildCore();

            if (IsLoaded)
            {
                UpdateLayout();
            }
        }
        finally
        {
            _rebuilding = false;
        }
    }

    /// <summary>
    /// Any drag is ended first, because the slot registry and the overlay it draws on are about to
    /// be replaced. Clearing the overlay also removes an open auto-hide flyout and overlaid panes,
    /// so the fields tracking them are reset too.
    /// </summary>
    private void RebuildCore()
    {
        if (_dragItem != null)
        {
            ClearDragState();
        }

        _middle.Children.Clear();
        _middle.RowDefinitions.Clear();
        _middle.ColumnDefinitions.Clear();
        _overlayLayer.Children.Clear();
        _overlayLayer.IsHitTestVisible = false;
        _slotRegistry.Clear();
        _autoHideFlyoutItem = null;
        _flyoutClipHost = null;
        _flyoutSlide = null;

        var docked = new List<DockItem>();
        var overlaid = new List<DockItem>();
        var autoHidden = new List<DockItem>();
        _narrowHidden.Clear();

        // Sorting rules: closed and floating items are skipped; unpinned items go to a rail; in
        // Narrow, pinned items follow NarrowBehavior (Hide, Overlay or AutoHide). Any other
        // behaviour value, and every pinned item in Wide, is docked.
        foreach (var item in Items)
        {
            if (!item.IsOpen || item.IsFloating)
            {
                continue;
            }

            if (!item.IsPinned)
            {
                autoHidden.Add(item);
                continue;
            }

            if (_zone == WidthZone.Narrow)
            {
                switch (item.NarrowBehavior)
                {
                    case DockNarrowBehavior.Hide:
                        _narrowHidden.Add(item);
                        continue;
                    case DockNarrowBehavior.Overlay:
                        overlaid.Add(item);
                        continue;
                    case DockNarrowBehavior.AutoHide:
                        autoHidden.Add(item);
                        continue;
                }
            }

            docked.Add(item);
        }

        BuildDockedGrid(docked, autoHidden);
        BuildOverlay(overlaid);

        // Float support is warmed only when the platform can float and at least one item allows
        // it.
        if (PlatformServices.SupportsFloatingWindows && Items.Any(i => i.AllowFloat))
        {
            PlatformServices.WarmFloatSupport(DispatcherQueue);
        }
    }

    /// <summary>
    /// The getter returns the cached field that the property callback keeps in sync, so a read
    /// gives the last value set through the property.
    /// </summary>
    public IReadOnlyList<DockEdge> EdgePriority
    {
        get => _edgePriority;
        set => SetValue(EdgePriorityProperty, value);
    }

    /// <summary>
    /// A null or wrong-typed value falls back to the default order; either way the layout is
    /// rebuilt.
    /// </summary>
    public static readonly DependencyProperty EdgePriorityProperty = DependencyProperty.Register(
        nameof(EdgePriority), typeof(IReadOnlyList<DockEdge>), typeof(DockHost), new PropertyMetadata(DefaultEdgePriority,
    (d, e) => { var host = (DockHost)d; host._edgePriority = e.NewValue as IReadOnlyList<DockEdge> ?? DefaultEdgePriority; host.Rebuild(); }));

    private IReadOnlyList<DockEdge> _edgePriority = DefaultEdgePriority;
    /// <summary>
    /// Default priority Top, Bottom, Left, Right. BuildDockedGrid walks it in reverse, so Right is
    /// wrapped first (innermost) and Top last (outermost) within each band.
    /// </summary>
    private static readonly IReadOnlyList<DockEdge> DefaultEdgePriority =
        Array.AsReadOnly<DockEdge>(new[] { DockEdge.Top, DockEdge.Bottom, DockEdge.Left, DockEdge.Right });

/// <summary>
/// The document presenter is reused across rebuilds, and an element can only have one parent, so it
/// is detached from the previous tree before it is wrapped again.
/// </summary>
private void BuildDockedGrid(
    List<DockItem> docked,
    List<DockItem> autoHidden)
{
    // Host 
    var host = _documentHost.Parent as Panel;
    if (host != null)
    {
        host.Children.Remove(_documentHost);
    }

    // Base content (document + closed-pane restore)
    FrameworkElement layoutContent = WrapDocumentWithClosedPaneRestore();

    // Build STACKS from CENTER outward
    var allRegionSlots = new List<DockItem>();

    // Inner bands (innermost)
    foreach (var edge in _edgePriority.Reverse())
    {
        var innerItems = docked
            .Where(i => i.Edge == edge && i.Band == DockBand.Inner)
            .ToList();

        if (innerItems.Count == 0)
            continue;

        // Inner layers receive the empty allRegionSlots list as their auto-hide list, so rail
        // buttons are only added by the outer-band pass.
        layoutContent = WrapWithEdgeLayer(
            layoutContent,
            edge,
            innerItems,
            allRegionSlots);
    }

    // Outer bands (wrap inner)
    foreach (var edge in _edgePriority.Reverse())
    {
        var outerItems = docked
            .Where(i => i.Edge == edge && i.Band == DockBand.Outer)
            .ToList();

        layoutContent = WrapWithEdgeLayer(
            layoutContent,
            edge,
            outerItems,
            autoHidden);
    }

    // Final layout
    _middle.Children.Add(layoutContent);
}

/// <summary>
/// Returns the bare presenter when the pill is turned off or nothing is closed or hidden; otherwise
/// it overlays a pill button at the document's top-right corner.
/// </summary>
private FrameworkElement WrapDocumentWithClosedPaneRestore()
{
    if (!ShowClosedPaneRestore)
    {
        return _documentHost;
    }

    // Counts every closed item, including ones without a title or DockId; each of them gets a menu
    // entry.
    var closedCount = Items.Count(i => !i.IsOpen);
    var hiddenNarrow = _narrowHidden.Count;

    if (closedCount + hiddenNarrow == 0)
    {
        return _documentHost;
    }

    var wrapper = new Grid();
    wrapper.Children.Add(_documentHost);

    // Label cases: 1 closed and 0 hidden gives the singular text, 3 closed and 0 hidden the
    // plural, 0 closed and 2 hidden the hidden-only text, and 2 closed with 1 hidden the combined
    // text.
    var label = hiddenNarrow == 0
        ? (closedCount == 1 ? "1 closed pane — reopen" : $"{closedCount} closed panes — reopen")
        : closedCount == 0
            ? (hiddenNarrow == 1 ? "1 hidden pane — show" : $"{hiddenNarrow} hidden panes — show")
            : $"{closedCount} closed, {hiddenNarrow} hidden — reopen or show";

    var button = DockItemHeader.BuildIconButton("\uE700", label);
    var pill = new Border
    {
        Background = ComponentTheme.Surface(ActualTheme),
        BorderBrush = new SolidColorBrush(Color.FromArgb(0x90, 0x55, 0x55, 0x55)),
        BorderThickness = new Thickness(1),
        CornerRadius = new CornerRadius(4),
        HorizontalAlignment = HorizontalAlignment.Right,
        VerticalAlignment = VerticalAlignment.Top,
        Margin = new Thickness(0, 4, 4, 0),
        Child = button
    };

    // The menu is built on each click from the current state, so it lists what is closed at that
    // moment rather than at build time.
    button.Click += (_, _) =>
    {
        var menu = new MenuFlyout();
        var hidden = Items.Where(i => !i.IsOpen).ToList();
        foreach (var item in hidden)
        {
            var mItem = new MenuFlyoutItem { Text = item.Title ?? item.DockId ?? "(untitled pane)" };
            mItem.Click += (_, _) => item.IsOpen = true;
            menu.Items.Add(mItem);
        }

        // Narrow-hidden items follow a separator and open as flyouts through OpenFlyout instead of
        // changing IsOpen, since they are open already.
        var abnormalItems = _narrowHidden.ToList();
        if (abnormalItems.Count > 0 && menu.Items.Count > 0)
        {
            menu.Items.Add(new MenuFlyoutSeparator());
        }

        foreach (var item in abnormalItems)
        {
            var mItem = new MenuFlyoutItem { Text = "Show " + (item.Title ?? item.DockId ?? "(untitled pane)") };
            mItem.Click += (_, _) => OpenFlyout(item);
            menu.Items.Add(mItem);
        }
        menu.ShowAt(pill);
    };

    wrapper.Children.Add(pill);
    return wrapper;
}

/// <summary>
/// Wraps inner in one grid with four tracks along the edge axis: rail, region, splitter and
/// content. Returns inner unchanged when the edge has neither docked items nor auto-hidden items,
/// so empty edges add no nesting.
/// </summary>
private FrameworkElement WrapWithEdgeLayer(
    FrameworkElement inner,
    DockEdge edge,
    List<DockItem> items,
    List<DockItem> autoHidden)
{
    bool hasRegion = items.Count > 0;
    bool hasAutoHide = autoHidden.Any(i => i.Edge == edge);

    if (!hasRegion && !hasAutoHide)
        return inner;

    var grid = new Grid();

    bool far = edge.IsFarSide();

    // Track order is [Rail][Region][Splitter][Content], reversed on the far side.
    // Handle Left/Right vs Top/Bottom automatically

    var visualOrderLength = new GridLength[]
    {
        GridLength.Auto,  // rail
        GridLength.Auto,  // region
        GridLength.Auto,  // splitter
        new(1, GridUnitType.Star) // content
    };

    // visualOrderIndex maps each track position to a child role, and trackOf is its inverse. For a
    // far-side edge, position 0 gets role 3 (content, star) and position 3 gets role 0 (rail). The
    // rail therefore ends up outermost on the right or bottom, with the content filling the near
    // side.
    int[] visualOrderIndex = far
        ? new[] { 3, 2, 1, 0 } // reverse
        : new[] { 0, 1, 2, 3 };

    int[] trackOf = new int[4];

    bool horizontal = edge.IsHorizontal();

    for (int v = 0; v < 4; v++)
    {
        int childIndex = visualOrderIndex[v];
        trackOf[childIndex] = v;

        if (horizontal)
        {
            grid.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = visualOrderLength[childIndex]
            });
        }
        else
        {
            grid.RowDefinitions.Add(new RowDefinition
            {
                Height = visualOrderLength[childIndex]
            });
        }
    }

    // Region and rail
    bool anyItemOpen;
    // AddRegion returns true only when it also added a splitter, so the content is padded only
    // when a splitter sits on its seam.
    if (horizontal)
    {
        anyItemOpen = AddRegion(grid, items, edge, column: trackOf[1], splitterColumn: trackOf[2]);
        AddRail(grid, autoHidden, edge, column: trackOf[0]);
    }
    else
    {
        anyItemOpen = AddRegion(grid, items, edge, row: trackOf[1], splitterRow: trackOf[2]);
        AddRail(grid, autoHidden, edge, row: trackOf[0]);
    }

    if (anyItemOpen)
    {
        // The clearance keeps the document clear of the splitter on the seam; PadAgainstSeam adds
        // no wrapper when every side of the clearance is zero.
        inner = PadAgainstSeam(inner, DockSplitter.ClearanceOppositeOf(edge)); 
    }

    FrameworkElement content = inner;

    if (horizontal)
        Grid.SetColumn(content, trackOf[3]);
    else
        Grid.SetRow(content, trackOf[3]);

    grid.Children.Add(content);

    return grid;
}

/// <summary>
/// Region size is the largest DockLength clamped between the largest MinLength and the largest
/// MaxLength. Example: lengths 300 and 180, minimums 200 and 150, maximums 250 and 400 give
/// Clamp(300, 200, 400) = 300. Math.Clamp throws if the largest minimum exceeds the largest
/// maximum.
/// </summary>
private bool AddRegion(Grid target,
    List<DockItem> items,
    DockEdge edge,
    int column = -1,
    int splitterColumn = -1,
    int row = -1,
    int splitterRow = -1)
{
    if (items.Count == 0)
    {
        return false;
    }

    bool horizontal = edge.IsHorizontal();
    var region = BuildRegionStack(items);

    double length = Math.Clamp(
        items.Max(i => i.DockLength),
        items.Max(i => i.MinLength),
        items.Max(i => i.MaxLength));

    if (horizontal)
        region.Width = length;
    else
        region.Height = length;

    // Track Placements (Grid)
    if (column >= 0)
        Grid.SetColumn(region, column);

    if (row >= 0)
        Grid.SetRow(region, row);

    target.Children.Add(region);

    // Splitter
    if (items.Any(i => i.CanResize))
    {
        var splitter = new DockSplitter(
            horizontal ? Orientation.Vertical : Orientation.Horizontal,
            ActualTheme,
            edge);
        bool farSide = edge.IsFarSide();
        double min = items.Max(i => i.MinLength);
        double max = items.Max(i => i.MaxLength);
        double startExtent = length;

        // The drag start reads the laid-out size rather than the computed length, so a region that
        // layout has shrunk resizes from what is on screen.
        splitter.DragStarted += (_, _) =>
            startExtent = horizontal ? region.ActualWidth : region.ActualHeight;

        splitter.Dragged += cumulative =>
        {
            // Dragged reports the offset from the drag start. On far-side edges the sign is
            // flipped so that moving the splitter toward the centre grows the region. Example: a
            // Right region starting at 300 with cumulative +40 becomes 260.
            double signed = farSide ? -cumulative : cumulative;
            double clamped = Math.Clamp(startExtent + signed, min, max);

            if (horizontal)
                region.Width = clamped;
            else
                region.Height = clamped;
        };

        // At the end, the measured size is written into every item of the region without
        // triggering a rebuild, and the layout is saved at once instead of debounced.
        splitter.DragCompleted += (_, _) =>
        {
            double measured = horizontal ? region.ActualWidth : region.ActualHeight;
            foreach (var i in items)
            {
                i.SetDockLengthSilently(measured);
            }
            PersistLayoutAsync();
        };

        if (splitterColumn >= 0)
            Grid.SetColumn(splitter, splitterColumn);

        if (splitterRow >= 0)
            Grid.SetRow(splitter, splitterRow);

        target.Children.Add(splitter);
        return true;
    }
    return false;
}

/// <summary>
/// A negative index means "leave that attached property alone", which lets one helper place
/// elements in either a row or a column layout.
/// </summary>
private static void Place(FrameworkElement element, int column, int row)
{
    if (column >= 0)
    {
        Grid.SetColumn(element, column);
    }

    if (row >= 0)
    {
        Grid.SetRow(element, row);
    }
}

    /// <summary>
    /// Returns the element itself for an all-zero thickness; otherwise it wraps it in a padded
    /// grid, which adds one level to the element's parent chain.
    /// </summary>
    private static FrameworkElement PadAgainstSeam(FrameworkElement content, Thickness clearance)
    {
        if (clearance.Left == 0 && clearance.Top == 0 && clearance.Right == 0 && clearance.Bottom == 0)
        {
            return content;
        }

        var host = new Grid { Padding = clearance };
        host.Children.Add(content);
        return host;
    }

    /// <summary>
    /// Items first merge into slots by TabGroup, in order of first appearance, and slots then merge
    /// into layers by the first item's LayerGroup. Example: A(tab t), B, C(tab t) give slots [A,C]
    /// and [B]; if A's layer group is L and B's is also L, both slots share one layer. Layers stack
    /// as rows with splitter rows between them.
    /// </summary>
    private Grid BuildRegionStack(List<DockItem> items)
    {
        var finalSlots = new List<List<DockItem>>();

        var tabGroupIndex = new Dictionary<string, int>();
        foreach (var item in items)
        {
            if (string.IsNullOrEmpty(item.TabGroup))
            {
                finalSlots.Add(new List<DockItem> { item });
                continue;
            }

            if (tabGroupIndex.TryGetValue(item.TabGroup, out var tabIndex))
            {
                finalSlots[tabIndex].Add(item);
                continue;
            }

            tabGroupIndex[item.TabGroup] = finalSlots.Count;
            finalSlots.Add(new List<DockItem> { item });
        }

        var layers = new List<List<int>>();
        var layerGroupIndex = new Dictionary<string, int>();

        for (var index = 0; index < finalSlots.Count; index++)
        {
            var logicalGroup = finalSlots[index][0].LayerGroup;

            if (string.IsNullOrEmpty(logicalGroup))
            {
                layers.Add(new List<int> { index }); 
                continue;
            }

            if (layerGroupIndex.TryGetValue(logicalGroup, out var layerIndex))
            {
                layers[layerIndex].Add(index);
                continue;
            }

            layerGroupIndex[logicalGroup] = layers.Count;
            layers.Add(new List<int> { index });
        }

        // Callers pass items of a single edge, so the first item's edge stands for the whole
        // region.
        DockEdge edge = items[0].Edge;

        var stack = new Grid();
        var trackIndex = new List<int>();

        for (var layerOrdinal = 0; layerOrdinal < layers.Count; layerOrdinal++)
        {
            if (layerOrdinal > 0)
            {
                stack.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            }

            // A layer's row weight comes from its first slot's key, with an average or 1.0 as the
            // fallback in WeightFor.
            double height = WeightFor(finalSlots[layers[layerOrdinal][0]]);

            stack.RowDefinitions.Add(new RowDefinition
            {
                Height = new GridLength(height, GridUnitType.Star)
            });

            // Records each layer's row index, which with splitter rows in between comes out as 0,
            // 2, 4 and so on.
            trackIndex.Add(stack.RowDefinitions.Count - 1);
        }

        var visualTrack = 0;

        for (var layerOrdinal = 0; layerOrdinal < layers.Count; layerOrdinal++)
        {
            if (layerOrdinal > 0)
            {
                var vSplitter = new DockSplitter(Orientation.Horizontal, ActualTheme, DockEdge.None);

                int prevTrack = trackIndex[layerOrdinal - 1];
                int nextTrack = trackIndex[layerOrdinal];

                string prevKey = SlotKey(finalSlots[layers[layerOrdinal - 1][0]][0]);
                string nextKey = SlotKey(finalSlots[layers[layerOrdinal][0]][0]);

                double startPrev = 0;
                double startNext = 0;

                // Pixel heights at drag start fix the total that the two rows share during the
                // drag.
                vSplitter.DragStarted += (_, _) =>
                {
                    startPrev = stack.RowDefinitions[prevTrack].ActualHeight;
                    startNext = stack.RowDefinitions[nextTrack].ActualHeight;
                };

                vSplitter.Dragged += cumulative =>
                {
                    double total = startPrev + startNext;

                    const double minLayerSize = 60;
                    // Each layer keeps at least 60. Example: total 200 and a drag of -180 from 150
                    // gives Clamp(-30, 60, 140) = 60. If the total is under 120 the minimum is
                    // half of the total instead.
                    double minPrev = Math.Min(minLayerSize, total / 2);
                    double newPrev = Math.Clamp(startPrev + cumulative, minPrev, total - minPrev);
                    double newNext = total - newPrev;

                    // Star heights equal to pixel values keep the pair's total, so only these two
                    // rows change size and the other layers keep theirs.
                    stack.RowDefinitions[prevTrack].Height =
                        new GridLength(newPrev, GridUnitType.Star);
                    stack.RowDefinitions[nextTrack].Height =
                        new GridLength(newNext, GridUnitType.Star);
                };

                // The final heights are stored as weights keyed by each layer's first slot and
                // saved at once. A row measured at zero height is not recorded, so collapsed rows
                // cannot write weights that would hide them.
                vSplitter.DragCompleted += (_, _) =>
                {
                    double heightPrev = stack.RowDefinitions[prevTrack].ActualHeight;
                    double heightNext = stack.RowDefinitions[nextTrack].ActualHeight;

                    if (heightPrev > 0 && heightNext > 0)
                    {
                        _slotWeights[prevKey] = heightPrev;
                        _slotWeights[nextKey] = heightNext;
                        PersistLayoutAsync();
                    }
                };

                // Rows alternate between splitter and layer, and visualTrack walks them in the
                // same order the row definitions were added.
                Place(vSplitter, -1, visualTrack);
                stack.Children.Add(vSplitter);
                visualTrack++;
            }

            var group = layers[layerOrdinal];
            var layer = BuildLayer(edge, finalSlots, group);

            // Padding is added only on sides that face a splitter: the top when a layer sits
            // above, the bottom when one sits below.
            const double layerMargin = DockSplitter.StraddleClearance;

            var layerHost = PadAgainstSeam(
                layer,
                new Thickness(
                    0,
                    layerOrdinal > 0 ? layerMargin : 0,
                    0,
                    layerOrdinal < layers.Count - 1 ? layerMargin : 0));

            Place(layerHost, -1, visualTrack);

            stack.Children.Add(layerHost);
            visualTrack++;
        }

        return stack;
    }

    /// <summary>
    /// Lays one layer out as a single slot or as columns side by side, and records each slot in
    /// _slotRegistry for drag hit testing. Slot i sits in column 2i and the splitter before it in
    /// column 2i-1.
    /// </summary>
    private FrameworkElement BuildLayer(
        DockEdge edge,
        List<List<DockItem>> slots,
        List<int> slotIndexes)
    {
        List<DockItem> CurrentLayerItems()
            => slotIndexes.SelectMany(s => slots[s]).ToList();

        FrameworkElement BuildSlotChrome(List<DockItem> slot)
        {
            return slot.Count == 1
                ? BuildItemChrome(slot[0])
                : BuildTabGroupChrome(slot);
        }

        double? ResolveWidthWeight(int s)
        {
            // Persisted width weight of this slot's first tab item (if any)
            var firstInSlot = slots[s][0];
            var key = SlotKey(firstInSlot);

            return _columnWeights.TryGetValue(key, out var w) && w > 0
                ? w
                : null;
        }

        // A lone slot is registered with its own chrome as both container and layer host, so
        // inserts above or below preview over the slot itself.
        if (slotIndexes.Count == 1)
        {
            var slot = slots[slotIndexes[0]];
            var content = BuildSlotChrome(slot);
            _slotRegistry.Add((edge, slot, content, CurrentLayerItems(), content));
            return content;
        }

        // Slots without a stored width take the average of the stored ones. Example: stored 200
        // and 400 with one missing slot give the missing one 300. With none stored, every slot
        // weighs 1.0.
        var widthWeights = slotIndexes.Select(ResolveWidthWeight).ToList();

        var widthWeightValues = widthWeights.Where(w => w.HasValue).Select(w => w!.Value).ToList();
        double avgWidthWeight = widthWeightValues.Count > 0 ? widthWeightValues.Average() : 1.0;

        var layerGrid = new Grid();

        for (int i = 0; i < slotIndexes.Count; i++)
        {
            if (i > 0)
            {
                layerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            }

            double weight = widthWeights[i] ?? avgWidthWeight;
            layerGrid.ColumnDefinitions.Add(new ColumnDefinition
            {
                Width = new GridLength(weight, GridUnitType.Star)
            });
        }

        for (int i = 0; i < slotIndexes.Count; i++)
        {
            if (i > 0)
            {
                var hSplitter = new DockSplitter(Orientation.Vertical, ActualTheme, DockEdge.None);
                // prevColumn and nextColumn are the even columns that hold slots i-1 and i, and
                // the splitter goes into the odd column between them.
                int prevColumn = (i - 1) * 2;
                int nextColumn = i * 2;

                string prevKey = SlotKey(slots[slotIndexes[i - 1]][0]);
                string nextKey = SlotKey(slots[slotIndexes[i]][0]);

                double startPrev = 0, startNext = 0;

                hSplitter.DragStarted += (_, _) =>
                {
                    startPrev = layerGrid.ColumnDefinitions[prevColumn].ActualWidth;
                    startNext = layerGrid.ColumnDefinitions[nextColumn].ActualWidth;
                };

                // Same rule as for layer rows: each column keeps at least 60 DIPs, or half of the
                // pair's total when that is smaller.
                hSplitter.Dragged += cumulative =>
                {
                    double total = startPrev + startNext;
                    const double minSlotWidthDip = 60;
                    double minPrev = Math.Min(minSlotWidthDip, total / 2);

                    double newPrev = Math.Clamp(
                        startPrev + cumulative,
                        minPrev,
                        total - minPrev);

                    double newNext = total - newPrev;

                    layerGrid.ColumnDefinitions[prevColumn].Width =
                        new GridLength(newPrev, GridUnitType.Star);

                    layerGrid.ColumnDefinitions[nextColumn].Width =
                        new GridLength(newNext, GridUnitType.Star);
                };

                // Measured widths become weights keyed by each slot's SlotKey and are saved at
                // once; a zero width is ignored.
                hSplitter.DragCompleted += (_, _) =>
                {
                    double prevWidth = layerGrid.ColumnDefinitions[prevColumn].ActualWidth;
                    double nextWidth = layerGrid.ColumnDefinitions[nextColumn].ActualWidth;

                    if (prevWidth > 0 && nextWidth > 0)
                    {
                        _columnWeights[prevKey] = prevWidth;
                        _columnWeights[nextKey] = nextWidth;
                        PersistLayoutAsync();
                    }
                };

                Grid.SetColumn(hSplitter, nextColumn - 1);
                layerGrid.Children.Add(hSplitter);
            }

            var slot = slots[slotIndexes[i]];
            var slotChrome = BuildSlotChrome(slot);

            const double layerMargin = DockSplitter.StraddleClearance;

            var panel = PadAgainstSeam(
                slotChrome,
                new Thickness(i > 0 ? layerMargin : 0, 0, i < slotIndexes.Count - 1 ? layerMargin : 0, 0));

            Grid.SetColumn(panel, i * 2);
            layerGrid.Children.Add(panel);

            // The container recorded is the unpadded slot chrome, so hit rects and previews match
            // the visible pane; the layer host is the whole column grid.
            _slotRegistry.Add((edge, slot, slotChrome, CurrentLayerItems(), layerGrid));
        }

        return layerGrid;
    }

    /// <summary>
    /// Gives the slot's container bounds in overlay coordinates, grown by inflate on every side.
    /// Example: a container at (100, 50) sized 200 by 300 with inflate 8 gives (92, 42, 216, 316).
    /// </summary>
    private Rect SlotHitRect(int slotIndex, double inflate)
    {
        var container = _slotRegistry[slotIndex].container;
        var origin = container.TransformToVisual(_overlayLayer).TransformPoint(new Point(0, 0));
        return new Rect(origin.X - inflate, origin.Y - inflate,
            container.ActualWidth + inflate * 2, container.ActualHeight + inflate * 2);
    }

    private Rect LayerHitRect(int slotIndex)
    {
        var layerHost = _slotRegistry[slotIndex].layerHost;
        var origin = layerHost.TransformToVisual(_overlayLayer).TransformPoint(new Point(0, 0));
        return new Rect(origin.X, origin.Y, layerHost.ActualWidth, layerHost.ActualHeight);
    }

    /// <summary>
    /// Keys by TabGroup when the item has one, else by DockId. Items with neither share one key,
    /// and with it the same stored weights.
    /// </summary>
    private static string SlotKey(DockItem first) => first.TabGroup ?? first.DockId ?? string.Empty;

    /// <summary>
    /// Falls back to the average of all stored row weights, so a new layer starts at a typical
    /// share; with nothing stored the weight is 1.0.
    /// </summary>
    private double WeightFor(List<DockItem> slot)
    {
        var key = SlotKey(slot[0]);
        return _slotWeights.TryGetValue(key, out var weight) && weight > 0
            ? weight
            : (_slotWeights.Count > 0 ? _slotWeights.Values.Average() : 1.0);
    }

    /// <summary>
    /// Only the selected item's content is placed in the tree; the other group members stay
    /// detached until selected. The pin and close buttons act on the selected item only.
    /// </summary>
    private FrameworkElement BuildTabGroupChrome(List<DockItem> group)
    {
        var key = group[0].TabGroup!;
        var selected = _tabSelection.TryGetValue(key, out var remembered) && group.Contains(remembered)
            ? remembered
            : group[0];

        var wrapper = new Grid();
        wrapper.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        wrapper.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

        var strip = new Grid
        {
            Height = 26,
            Background = new SolidColorBrush(Color.FromArgb(20, 128, 128, 128))
        };
        // Column 0: the tabs.
        // Column 1: pin toggle (Auto). Column 2: close button (Auto).
        strip.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        strip.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        strip.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        strip.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });

        var surface = ComponentTheme.Surface(ActualTheme);
        var border = ComponentTheme.SurfaceOutline(ActualTheme);

        var tabsPanel = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 2,
            VerticalAlignment = VerticalAlignment.Bottom,
            Margin = new Thickness(4, 0, 0, 0)
        };

        var tabs = new List<(Border Tab, DockItem Item)>();
        foreach (var item in group)
        {
            // Reference comparison picks the selected tab, which gets the surface background, an
            // open-bottom border and bold text.
            var active = ReferenceEquals(item, selected);

            var tab = new Border
            {
                Padding = new Thickness(10, 3, 10, 3),
                CornerRadius = new CornerRadius(5, 5, 0, 0),
                Background = active ? surface : new SolidColorBrush(Microsoft.UI.Colors.Transparent),
                BorderBrush = border,
                BorderThickness = active ? new Thickness(1, 1, 1, 0) : new Thickness(0),
                VerticalAlignment = VerticalAlignment.Bottom,
                Child = new TextBlock
                {
                    Text = item.Title,
                    FontSize = 12,
                    Opacity = active ? 1 : 0.65,
                    FontWeight = active ? FontWeights.SemiBold : FontWeights.Normal,
                    TextWrapping = TextWrapping.NoWrap,
                    VerticalAlignment = VerticalAlignment.Center
                }
            };

            // Hover feedback is wired only on inactive tabs, so the active tab keeps its surface
            // background.
            if (!active)
            {
                tab.PointerEntered += (s, _) =>
                    ((Border)s).Background = new SolidColorBrush(Color.FromArgb(24, 128, 128, 128));
                tab.PointerExited += (s, _) =>
                    ((Border)s).Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent);
            }

            tabsPanel.Children.Add(tab);
            tabs.Add((tab, item));
        }

        // Shared PointerPress/Move/Release wiring — see WireTabStripDrag below.
        WireTabStripDrag(strip, tabs,
            select: item =>
            {
                _tabSelection[key] = item;
                Rebuild();
                SchedulePersist();
            });

        Grid.SetColumn(tabsPanel, 0);
        strip.Children.Add(tabsPanel);

        if (selected.ShowPinToggle)
        {
            var pinButton = DockItemHeader.BuildIconButton("\uE718", "Unpin (auto-hide)");
            pinButton.Click += (_, _) => AnimateUnpinSlideOut(selected, selected);
            Grid.SetColumn(pinButton, 1);
            strip.Children.Add(pinButton);
        }

        if (selected.CanClose)
        {
            var close = DockItemHeader.BuildButton("\u2715", "Close");
            close.Click += (_, _) => RequestClose(selected);
            Grid.SetColumn(close, 2);
            strip.Children.Add(close);
        }

        // The selected item is detached from any earlier parent before it is added to the new
        // wrapper.
        Orphan(selected);

        Grid.SetRow(strip, 0);
        // Setting the row on the item itself needs no wrapper, since the item is a direct child of
        // this grid.
        Grid.SetRow(selected, 1);

        wrapper.Children.Add(strip);
        wrapper.Children.Add(selected);
        return wrapper;
    }

    /// <summary>
    /// Arms drag-out on tab strip tabs: press anywhere over a tab (close/pin have their own
    /// buttons on the neighbouring Grid columns), and the next move past a small threshold
    /// captures the pointer and arms the real <see cref="_dragItem"/> mechanism
    /// (<see cref="BeginHeaderDrag"/>/<see cref="UpdateHeaderDrag"/>/<see cref="CommitHeaderDrag"/>) —
    /// exactly like grabbing a pane's own header, just from the tab bar instead. The grab point is
    /// measured against the hit tab's own bounds. On release without a move having exceeded the
    /// threshold the tab counts as selected (a plain click).
    /// </summary>
    private void WireTabStripDrag(
        Grid strip,
        List<(Border Tab, DockItem Item)> tabs,
        Action<DockItem> select)
    {
        var armed = false;       // pointer pressed on a tab, not yet confirmed as a drag
        var dragging = false;    // float drag actually started
        uint armedPointer = 0;
        Windows.Foundation.Point pressPoint = default;   // overlay-layer coordinates at press
        Windows.Foundation.Point grabOffset = default;   // press point relative to the hit tab's own top-left
        Border? armedTab = null;
        DockItem? armedItem = null;

        void Reset(bool commit)
        {
            if (dragging)
            {
                if (commit)
                {
                    CommitHeaderDrag();
                }
                else
                {
                    CancelHeaderDrag();
                }
            }
            armed = dragging = false;
            armedTab = null;
            armedItem = null;
        }

        // handledEventsToo lets the strip see presses that tabs or buttons already handled. The
        // hit test uses each tab's local coordinates, so a press on the pin or close button
        // matches no tab and arms nothing.
        strip.AddHandler(UIElement.PointerPressedEvent, new PointerEventHandler((_, e) =>
        {
            // Ignores a second press while armed, and any press during another drag, so one strip
            // never starts overlapping drags.
            if (armed || _dragItem != null)
            {
                return;
            }

            foreach (var (tab, item) in tabs)
            {
                var p = e.GetCurrentPoint(tab).Position;
                if (p.X < 0 || p.Y < 0 || p.X > tab.ActualWidth || p.Y > tab.ActualHeight)
                {
                    continue;
                }

                armed = true;
                dragging = false;
                armedPointer = e.Pointer.PointerId;
                armedTab = tab;
                armedItem = item;
                grabOffset = p;   // tab-local: where on the tab the grab is
                pressPoint = e.GetCurrentPoint(_overlayLayer).Position;
                return;
            }
        }), handledEventsToo: true);

        strip.AddHandler(UIElement.PointerMovedEvent, new PointerEventHandler((_, e) =>
        {
            if (!armed || e.Pointer.PointerId != armedPointer)
            {
                return;
            }

            var point = e.GetCurrentPoint(_overlayLayer).Position;

            if (!dragging)
            {
                // The drag starts once the squared distance reaches 36, that is 6 DIPs. Example: a
                // move of (4, 4) gives 32 and stays a possible click; (5, 4) gives 41 and starts
                // the drag.
                const double dragThresholdSq = 6 * 6;
                var dx = point.X - pressPoint.X;
                var dy = point.Y - pressPoint.Y;

                if (dx * dx + dy * dy < dragThresholdSq)
                {
                    return;
                }

                dragging = true;
                // Capturing the pointer keeps move and release events coming to the strip after
                // the pointer leaves it, which the drag needs to reach the host edges.
                strip.CapturePointer(e.Pointer);
                BeginHeaderDrag(armedItem!, armedTab!, grabOffset);
            }

            // UpdateHeaderDrag expects the offset from the drag start, and the press point is that
            // start, matching the _dragPointer that BeginHeaderDrag set from the same grab offset.
            UpdateHeaderDrag(new Windows.Foundation.Point(point.X - pressPoint.X, point.Y - pressPoint.Y));
        }), handledEventsToo: true);

        strip.AddHandler(UIElement.PointerReleasedEvent, new PointerEventHandler((_, e) =>
        {
            if (!armed || e.Pointer.PointerId != armedPointer)
            {
                return;
            }

            var wasDragging = dragging;
            var tab = armedTab;
            var item = armedItem;
            // Reset runs before select, so a commit has finished and cleared the drag state before
            // a selection rebuild runs.
            Reset(commit: true);

            if (!wasDragging && tab != null && item != null)
            {
                var p = e.GetCurrentPoint(tab).Position;
                // A press and release without a drag selects the tab only when the release is
                // still over the same tab, so sliding off a tab cancels the click.
                if (p.X >= 0 && p.Y >= 0 && p.X <= tab.ActualWidth && p.Y <= tab.ActualHeight)
                {
                    select(item);
                }
            }
        }), handledEventsToo: true);

        strip.AddHandler(UIElement.PointerCanceledEvent, new PointerEventHandler((_, e) =>
        {
            // A cancelled pointer ends any drag without applying a drop.
            if (armed && e.Pointer.PointerId == armedPointer)
            {
                Reset(commit: false);
            }
        }), handledEventsToo: true);

        strip.PointerCaptureLost += (_, e) =>
        {
            if (armed && dragging && e.Pointer.PointerId == armedPointer &&
                ReferenceEquals(e.OriginalSource, strip))
            {
                // Capture lost unexpectedly (alt-tab, etc.) — cancel the drag, deferred to the
                // dispatcher to avoid re-entrancy; run it directly when it can't be queued.
                if (strip.DispatcherQueue?.TryEnqueue(() =>
                {
                    if (armed && dragging) Reset(commit: false);
                }) != true)
                {
                    if (armed && dragging) Reset(commit: false);
                }
            }
        };
    }

    /// <summary>
    /// An element can have only one parent, so each chrome builder calls this before it inserts an
    /// item into a new container.
    /// </summary>
    private static void Orphan(DockItem item)
    {
        if (item.Parent is Panel parent)
        {
            parent.Children.Remove(item);
        }
    }

    /// <summary>
    /// RaiseCloseRequested returns false when a handler vetoes the close; only an approved close
    /// sets IsOpen to false, which then goes through OnItemIsOpenChanged.
    /// </summary>
    private static void RequestClose(DockItem item)
    {
        if (item.RaiseCloseRequested(floating: false))
        {
            item.IsOpen = false;
        }
    }

    /// <summary>
    /// Without a header the item is returned bare, so it has no close, pin, float or drag controls
    /// of its own.
    /// </summary>
    private FrameworkElement BuildItemChrome(DockItem item)
    {
        Orphan(item);

        if (!item.ShowHeader)
        {
            return item;
        }

        var wrapper = new Grid();
        wrapper.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        wrapper.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

        var header = new DockItemHeader(item, PlatformServices.SupportsFloatingWindows);
        header.CloseRequested += (_, _) => RequestClose(item);

        // Pinning back only flips the flag and saves; unpinning goes through the snapshot
        // slide-out, which sets the flag itself.
        header.PinRequested += (_, _) =>
        {
            if (!item.IsPinned)
            {
                item.IsPinned = true; // Pinning back needs no slide animation
                PersistLayoutAsync();
                return;
            }

            AnimateUnpinSlideOut(item, wrapper);
        };

        // Pop: float the item to its remembered (or new default) window.
        header.FloatRequested += (_, _) => FloatItem(item);
        // The header's drag events feed the shared drag state directly, the same path that
        // WireTabStripDrag uses for tab-strip drags.
        header.DragStarted += (_, grabOffset) => BeginHeaderDrag(item, header, grabOffset);
        header.DragMoved += cumulative => UpdateHeaderDrag(cumulative);
        header.DragCompleted += (_, _) => CommitHeaderDrag();
        header.DragCanceled += (_, _) => CancelHeaderDrag();

        Grid.SetRow(header, 0);
        Grid.SetRow(item, 1);
        wrapper.Children.Add(header);
        wrapper.Children.Add(item);
        return wrapper;
    }
#pragma warning disable

    /// <summary>
    /// Logs only when the platform services are Win32DockPlatformServices with a Log delegate set;
    /// otherwise it does nothing.
    /// </summary>
    private void Trace(string line) =>
        (PlatformServices as Win32DockPlatformServices)?.Log?.Invoke(line);

    /// <summary>
    /// Does nothing for an item that is already floating or that is not allowed to float, and when
    /// the platform has no floating windows. It tries a pooled window first and then one new
    /// window. If neither can be shown, it reverts the item to docked and returns.
    /// </summary>
    private void FloatItem(
        DockItem item,
        Windows.Foundation.Point? pointer = null,
        double grabX = DefaultGrabX,
        DockWindowBounds? restoreBounds = null)
    {
        if (item.IsFloating || !item.AllowFloat || !PlatformServices.SupportsFloatingWindows)
        {
            return;
        }

        // The pane's screen bounds are read before the item leaves the tree, since afterwards it
        // has no laid-out position to measure.
        var pane = TryGetPaneScreenBounds(item);
        item.IsFloating = true;

        if (item.Parent is Panel parent)
        {
            parent.Children.Remove(item);
        }

        var warmSw = Stopwatch.StartNew();
        Microsoft.UI.Xaml.Window? window = null;
        try
        {
            window = PlatformServices.TryAcquireFloatWindow(); // warm pool — see Win32DockPlatformServices
        }
        catch (Exception ex) // pooling is a host capability, never a reason to fail a float
        {
            Trace("[DockPerf] FloatItem: pool threw — " + ex.GetType().Name);
        }

        var warm = window != null;

        // The item is never parented directly under the window's Content: every window gets a
        // fresh wrapper here, including a pooled one.
        var wrapper = new Grid();
        wrapper.Children.Add(item);

        // A false result means the pooled window could not take the content; the fallback below
        // then gets one fresh attempt.
        var presented = window != null && TryPresentFloatWindow(item, window, wrapper);
        if (!presented)
        {
            if (warm)
            {
                Trace("[DockPerf] FloatItem: pooled window failed to present — constructing fresh");
            }
            if (window != null)
            {
                // Not safe to pool after a failed presentation: close it, then one real attempt
                // at a brand-new window.
                CloseWindowGuarded(window);
            }

            warm = false;
            window = null;
            try
            {
                window = PlatformServices.CreateFloatWindow();
            }
            catch (Exception ex) // construction can fail where Content assignment works, and vice versa
            {
                Trace("[DockPerf] FloatItem: window construction threw — " + ex.GetType().Name);
            }

            if (window == null || !TryPresentFloatWindow(item, window, wrapper))
            {
                // Neither window presented: close the fresh one if it exists and revert the float.
                if (window != null)
                {
                    CloseWindowGuarded(window);
                }
                // Takes the item back out of the wrapper so the next Rebuild can parent it again.
                if (item.Parent is Panel revertParent)
                {
                    revertParent.Children.Remove(item);
                }
                item.IsFloating = false;
                Trace("[DockPerf] FloatItem: fresh window also failed — float reverted");
                return;
            }
        }

        // Reaching this line means one of the windows was shown, so window is not null.
        PlaceFloatWindow(item, window!, pane, pointer, grabX, restoreBounds);

        item.RaiseReparented();
        SchedulePersist();
        Trace($"[DockPerf] FloatItem: warm={warm}, total={warmSw.ElapsedMilliseconds}ms");
    }

    /// <summary>
    /// Works in physical pixels throughout, converting DIP inputs with the rasterization scale.
    /// Example at scale 1.5: grabX 60 becomes 90, and an item with DockLength 200 gets a fallback
    /// client size of Max(200, 240) × 1.5 = 360 by 480. Any exception leaves the window where the
    /// platform put it and is only logged.
    /// </summary>
    private void PlaceFloatWindow(
        DockItem item,
        Microsoft.UI.Xaml.Window window,
        DockWindowBounds? pane,
        Windows.Foundation.Point? pointer,
        double grabX,
        DockWindowBounds? restoreBounds)
    {
        try
        {
            var scale = XamlRoot?.RasterizationScale ?? 1.0;
            var win32 = PlatformServices as Win32DockPlatformServices;

            // Title bar chrome makes a window's outer bounds larger than its client area, and the
            // two have different top-left corners. `FrameInsets` carries that difference; it is
            // measured per placement when the platform can, and a caption-height estimate is
            // only the fallback.
            var insets = win32?.TryGetFrameInsets(window)
                         ?? new FrameInsets(0, (int)Math.Round(EstimatedCaptionDip * scale), 0, 0);

            (int X, int Y)? anchor = null;
            if (pointer is { } p && OverlayToScreen(p) is { } screen)
            {
                anchor = (screen.X, screen.Y);
            }

            // Explicit restore bounds from a saved layout take precedence over bounds remembered
            // from an earlier float.
            var remembered = restoreBounds ?? item.LastFloatBounds;

            if (pane == null && anchor == null && remembered == null)
            {
                return; // no signal at all, keep the platform's own placement
            }

            var result = FloatPlacement.Plan(new FloatPlacementRequest
            {
                Pane = pane,
                Remembered = remembered,
                Cursor = anchor,
                GrabX = (int)Math.Round(grabX * scale),
                Insets = insets,
                FallbackClientSize = (
                    (int)(Math.Max(item.DockLength, 240) * scale),
                    (int)(320 * scale)),
                WorkAreas = win32?.GetWorkAreas() ?? Array.Empty<DockWindowBounds>()
            });

            // The planned bounds are applied and also stored, so the next float of this item
            // reuses them.
            window.AppWindow.Resize(new Windows.Graphics.SizeInt32 { Width = result.Width, Height = result.Height });
            window.AppWindow.Move(new Windows.Graphics.PointInt32 { X = result.X, Y = result.Y });
            item.LastFloatBounds = result;
        }
        catch (Exception failed)
        {
            Trace("[DockPerf] float placement failed — " + failed.GetType().Name);
        }
    }

    /// <summary>
    /// Converts the pane's DIP rectangle into screen pixels. Example: host client origin (100,
    /// 200), pane top-left (40, 20) and size 240 by 400 at scale 1.25 give (150, 225, 300, 500).
    /// Returns null for panes that are not laid out or have no host origin.
    /// </summary>
    private DockWindowBounds? TryGetPaneScreenBounds(DockItem item)
    {
        try
        {
            // Prefer the item's parent chrome when it has been laid out; fall back to the item itself.
            var anchor = (item.Parent is FrameworkElement dockContainer && dockContainer.ActualWidth > 0)
                ? dockContainer
                : (FrameworkElement)item;

            if (anchor.XamlRoot == null || anchor.ActualWidth <= 0 || anchor.ActualHeight <= 0)
            {
                return null;
            }

            var hostOrigin = HostClientOrigin();
            if (hostOrigin is not { } origin)
            {
                return null;
            }

            var rasterizationScale = XamlRoot?.RasterizationScale ?? 1.0;
            var topLeft = anchor.TransformToVisual(null).TransformPoint(new Windows.Foundation.Point(0, 0));
            return new DockWindowBounds(
                origin.X + (int)Math.Round(topLeft.X * rasterizationScale),
                origin.Y + (int)Math.Round(topLeft.Y * rasterizationScale),
                (int)Math.Round(anchor.ActualWidth * rasterizationScale),
                (int)Math.Round(anchor.ActualHeight * rasterizationScale));
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Uses the exact client origin when the Win32 services can measure it; otherwise it takes the
    /// window position plus an estimated caption height, so the estimate is off by any difference
    /// in frame size.
    /// </summary>
    private Windows.Graphics.PointInt32? HostClientOrigin()
    {
        if (PlatformServices.HostWindow is not { } hostWindow)
        {
            return null;
        }

        if ((PlatformServices as Win32DockPlatformServices)?.TryGetClientOrigin(hostWindow) is { } client)
        {
            return client;
        }

        try
        {
            var rasterizationScale = XamlRoot?.RasterizationScale ?? 1.0;
            var position = hostWindow.AppWindow.Position;
            return new Windows.Graphics.PointInt32 { X = position.X, Y = position.Y + (int)Math.Round(EstimatedCaptionDip * rasterizationScale) };
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Maps an overlay point to screen pixels by adding the overlay's offset in the window,
    /// scaling, and adding the client origin. Example: client (100, 200), overlay at (0, 0), point
    /// (50, 30) at scale 2 give (200, 260).
    /// </summary>
    private Windows.Graphics.PointInt32? OverlayToScreen(Windows.Foundation.Point point)
    {
        if (HostClientOrigin() is not { } clientOrigin)
        {
            return null;
        }

        try
        {
            var rasterizationScale = XamlRoot?.RasterizationScale ?? 1.0;
            var overlayOrigin = _overlayLayer.TransformToVisual(null).TransformPoint(new Windows.Foundation.Point(0, 0));

            return new Windows.Graphics.PointInt32
            {
                X = clientOrigin.X + (int)Math.Round((overlayOrigin.X + point.X) * rasterizationScale),
                Y = clientOrigin.Y + (int)Math.Round((overlayOrigin.Y + point.Y) * rasterizationScale),
            };
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Shows the window first and only then installs handlers. A failure while showing, including a
    /// fault raised by ThrowIfFaulted, unloads the content and returns false without leaving
    /// handlers or an entry behind.
    /// </summary>
    private bool TryPresentFloatWindow(DockItem item, Microsoft.UI.Xaml.Window window, UIElement wrapper)
    {
        try
        {
            ThrowIfFaulted(DockFault.FloatWindow);
            window.Title = item.Title ?? "Panel";
            window.Content = wrapper;
            window.Activate();
        }
        catch
        {
            try
            {
                window.Content = null;
            }
            catch
            {
                // Already torn down; nothing left to revert.
            }

            return false;
        }

        // Tells apart a user close that was approved in Closing from a close that arrives at
        // Closed with no Closing first.
        var closeAsked = false;
        TypedEventHandler<AppWindow, AppWindowClosingEventArgs> onClosing = (_, args) =>
        {
            // A host-initiated close must not be mistaken for a user close request.
            if (_closingWindowProgrammatically)
            {
                return;
            }

            closeAsked = true;
            RememberFloatBounds(item);
            // A vetoed close cancels the window close and resets the flag, so the pane stays
            // floating.
            if (!item.RaiseCloseRequested(floating: true))
            {
                args.Cancel = true;
                closeAsked = false;
            }
        };

        TypedEventHandler<object, WindowEventArgs> onClosed = (_, _) =>
        {
            // A programmatic close already ran its teardown.
            if (_closingWindowProgrammatically)
            {
                return;
            }

            if (closeAsked)
            {
                DockItemBack(item, reopen: false, windowAlreadyClosed: true);
                return;
            }

            // Closed without a close request: dock back without persisting.
            _suppressPersist++;
            try
            {
                DockItemBack(item, reopen: false, windowAlreadyClosed: true);
            }
            finally
            {
                _suppressPersist--;
            }
        };

        TypedEventHandler<AppWindow, AppWindowChangedEventArgs> onChanged = (_, args) =>
        {
            // Only moves and resizes are remembered and saved; other AppWindow changes are
            // ignored.
            if (!args.DidPositionChange && !args.DidSizeChange)
            {
                return;
            }
            RememberFloatBounds(item);
            SchedulePersist();
        };

        window.Closed += onClosed;
        var appWindowHooked = false;
        // If attaching to AppWindow events throws, the Detach action later skips removing them.
        try
        {
            window.AppWindow.Closing += onClosing;
            window.AppWindow.Changed += onChanged;
            appWindowHooked = true;
        }
        catch
        {
            // AppWindow unavailable; close still arrives through Window.Closed.
        }

        var tracker = PlatformServices.TrackFloatingWindowDrag(
            window,
            screen => OnFloatDragMoved(item, screen),
            screen => OnFloatDragDropped(item, screen));

        // The Detach closure captures the exact handler instances, so DockItemBack removes the
        // same delegates that were added.
        _floatingWindows[item] = new FloatingWindowEntry(window, new Action(() =>
    {
        // Unhook the window's handlers.
        window.Closed -= onClosed;
        if (!appWindowHooked)
        {
            return;
        }

        try
        {
            window.AppWindow.Closing -= onClosing;
            window.AppWindow.Changed -= onChanged;
        }
        catch
        {
            // Already closed.
        }
    }), tracker);

        PlatformServices.OnWindowSpawned(window);

        return true;
    }

    /// <summary>
    /// Does nothing for items that are not floating, so calls from a close handler and from an
    /// IsOpen change cannot both run the teardown.
    /// </summary>
    private void DockItemBack(DockItem item, bool reopen, bool windowAlreadyClosed = false)
    {
        if (!item.IsFloating)
        {
            return;
        }

        // A floating redock drag that ends some other way must not leave the drag shell (or its
        // Escape hook) behind.
        if (_redockActive && ReferenceEquals(_dragItem, item))
        {
            ClearDragState();
        }

        if (!windowAlreadyClosed)
        {
            RememberFloatBounds(item);
        }

        Microsoft.UI.Xaml.Window? windowToClose = null;
        // Detaches the window handlers before clearing IsOpen below, so the closing window's
        // Closed handler cannot run a second dock-back.
        if (_floatingWindows.Remove(item, out var entry))
        {
            entry.Detach();
            entry.DragTracker?.Dispose();

            // The item is removed from the window's wrapper so the next Rebuild can place it in
            // the docked layout.
            if (item.Parent is Panel windowParent)
            {
                windowParent.Children.Remove(item);
            }

            if (!windowAlreadyClosed)
            {
                windowToClose = entry.Window;
            }
        }

        // Flip IsFloating back to false FIRST. If we flipped IsOpen first then a subscriber
        // would observe the transitional state (open but still floating).
        var warmBackSw = Stopwatch.StartNew();
        item.IsFloating = false;
        var afterFloatFlip = warmBackSw.ElapsedMilliseconds;
        item.IsOpen = reopen;
        var afterOpenFlip = warmBackSw.ElapsedMilliseconds;
        item.RaiseReparented();
        SchedulePersist();
        Trace($"[DockPerf] DockItemBack sync path: IsFloating flip={afterFloatFlip}ms, IsOpen flip={afterOpenFlip - afterFloatFlip}ms, total={warmBackSw.ElapsedMilliseconds}ms");

        if (windowToClose != null)
        {
            // Released after a short delay rather than synchronously, so the window's own
            // dispatch has unwound; it is held off the pool while the timer pends.
            DeferWindowRelease(windowToClose);
        }
    }

    /// <summary>
    /// Releases the window 200 ms later. The tick clears its content and offers the window back to
    /// the pool, and closes it if the pool declines. Until the tick, the window is listed in
    /// _deferredCloses so an unload can close it directly.
    /// </summary>
    private void DeferWindowRelease(Microsoft.UI.Xaml.Window window)
    {
        var timer = DispatcherQueue.CreateTimer();
        timer.Interval = TimeSpan.FromMilliseconds(200);
        timer.IsRepeating = false;
        timer.Tick += (_, _) =>
        {
            _deferredCloses.RemoveAll(x => ReferenceEquals(x.Window, window));

            var releaseSw = Stopwatch.StartNew();
            long contentMs;
            try
            {
                // Reset before release, always, so a pooled window never shows the previous
                // item's content on its next checkout.
                window.Content = null;
                contentMs = releaseSw.ElapsedMilliseconds;
            }
            catch
            {
                // Window already gone — nothing left to release or close.
                Trace("[DockPerf] DeferWindowRelease: window already gone");
                return;
            }

            if (PlatformServices.TryReleaseFloatWindow(window))
            {
                Trace($"[DockPerf] DeferWindowRelease: content={contentMs}ms → released to host pool ({releaseSw.ElapsedMilliseconds - contentMs}ms)");
            }
            else
            {
                CloseWindowGuarded(window);
                Trace($"[DockPerf] DeferWindowRelease: content={contentMs}ms, declined by pool, close={releaseSw.ElapsedMilliseconds - contentMs}ms");
            }
        };

        _deferredCloses.Add((timer, window));
        timer.Start();
    }

    /// <summary>
    /// The flag is raised for the whole Close call, so handlers that Close runs synchronously see
    /// it. An exception means the window was already gone, which is the state wanted anyway.
    /// </summary>
    private void CloseWindowGuarded(Microsoft.UI.Xaml.Window window)
    {
        _closingWindowProgrammatically = true;
        try
        {
            window.Close();
        }
        catch
        {
            // Window already torn down — desired state.
        }
        finally
        {
            _closingWindowProgrammatically = false;
        }
    }

    /// <summary>
    /// Reads the window's outer position and size in screen pixels; a missing entry, a zero size or
    /// an exception gives null.
    /// </summary>
    private DockWindowBounds? TryGetFloatBounds(DockItem item)
    {
        if (!_floatingWindows.TryGetValue(item, out var entry))
            return null;

        try
        {
            var aw = entry.Window.AppWindow;
            var pos = aw.Position;
            var size = aw.Size;

            if (size.Width <= 0 || size.Height <= 0)
                return null;

            return new DockWindowBounds(pos.X, pos.Y, size.Width, size.Height);
        }
        catch
        {
            return null;
        }
        
    }

    /// <summary>
    /// Keeps the last known bounds unchanged when the window cannot be read.
    /// </summary>
    private void RememberFloatBounds(DockItem item)
    {
        if (TryGetFloatBounds(item) is { } bounds)
        {
            item.LastFloatBounds = bounds;
        }
    }

    /// <summary>
    /// Floats are queued at low priority so they run after the rebuild that RestoreLayoutAsync just
    /// did. Each item is checked again when the queued work runs, since it may have been removed,
    /// closed or floated in the meantime.
    /// </summary>
    private void RestoreFloatingItems(List<(DockItem Item, DockWindowBounds? Bounds)> floats)
    {
        if (floats.Count == 0)
        {
            return;
        }

        if (!PlatformServices.SupportsFloatingWindows)
        {
            return;
        }

        DispatcherQueue.TryEnqueue(Microsoft.UI.Dispatching.DispatcherQueuePriority.Low, () =>
        {
            foreach (var (item, bounds) in floats)
            {
                if (!Items.Contains(item) || !item.IsOpen || item.IsFloating || !item.AllowFloat)
                {
                    continue;
                }

                var savedBounds = bounds;
                FloatItem(item, restoreBounds: savedBounds);
            }
        });
    }

    /// <summary>
    /// Only items with a DockId are written, because ApplyLayout matches records back to items by
    /// DockId.
    /// </summary>
    private string SerializeLayout()
    {
        return DockLayoutDocument.Serialize(Items
            .Where(i => !string.IsNullOrWhiteSpace(i.DockId))
            .Select(ToLayoutRecord));
    }

    /// <summary>
    /// Applies each record to the item with the same DockId and skips records with no match. Fields
    /// added in later record versions are read only when Version is at least 2 or 5, so older
    /// documents leave those properties as they are. Returns the items that were floating, with
    /// their bounds, so the caller can float them after rebuilding.
    /// </summary>
    private List<(DockItem Item, DockWindowBounds? Bounds)> ApplyLayout(string document)
    {
        var orderedIds = new List<string>();

        var floatingItems = new List<(DockItem Item, DockWindowBounds? Bounds)>();

        foreach (var record in DockLayoutDocument.Parse(document))
        {
            var item = Items.FirstOrDefault(i => i.DockId == record.DockId);

            if (item == null)
            {
                continue;
            }

            orderedIds.Add(record.DockId);

            // A saved edge the item no longer allows is ignored, and the item keeps its current
            // edge.
            if (record.Edge is { } edge && item.AllowedDockEdges.HasFlag(edge))
            {
                item.Edge = edge;
            }

            if (record.Length is { } length)
            {
                // A saved length is clamped to the item's current limits and set without raising a
                // rebuild.
                item.SetDockLengthSilently(Math.Clamp(length, item.MinLength, item.MaxLength));
            }

            if (RestoreItemOpenState)
            {
                item.IsOpen = record.IsOpen;
            }

            if (record.Version >= 2)
            {
                item.TabGroup = record.TabGroup;

                if (record.IsPinned is { } p)
                {
                    item.IsPinned = p;
                }
            }

            if (record.SlotWeight is { } sw)
            {
                var key = SlotKey(item);
                _slotWeights[key] = sw;
            }

            if (record.Band is { } band)
            {
                item.Band = band;
            }

            if (record.Version >= 5)
            {
                item.LayerGroup = record.LayerGroup;
            }

            if (record.ColumnWeight is { } cw)
            {
                _columnWeights[SlotKey(item)] = cw;
            }

            if (record.IsSelectedTab)
            {
                if (item.TabGroup is { } tabGroup)
                {
                    _tabSelection[tabGroup] = item;
                }
            }

            if (record.FloatBounds is { } floatBounds)
            {
                item.LastFloatBounds = floatBounds;
            }

            if (record.IsFloating)
            {
                floatingItems.Add((item, record.FloatBounds));
            }
        }

        RestoreItemOrder(orderedIds);
        return floatingItems;
    }

    /// <summary>
    /// Moves the listed items to the front in saved order and keeps the rest in their current
    /// relative order. Example: Items [A, B, C, D] and saved ids [C, A] give [C, A, B, D]. Each
    /// Move raises CollectionChanged, and with it a Rebuild.
    /// </summary>
    private void RestoreItemOrder(List<string> orderedIds)
    {
        if (orderedIds.Count == 0)
        {
            return;
        }

        var list = (ObservableCollection<DockItem>)Items;

        var ordered = orderedIds.Select(id => list.FirstOrDefault(i => i.DockId == id))
            .Where(i => i != null)
            .Cast<DockItem>()
            .Concat(list.Where(i => !orderedIds.Contains(i.DockId ?? string.Empty)))
            .ToList();

        for (var target = 0; target < ordered.Count; target++)
        {
            var current = list.IndexOf(ordered[target]);

            if (current != target)
            {
                list.Move(current, target);
            }
        }
    }

    /// <summary>
    /// Debounces saves: each call restarts the 300 ms timer, so only the last change in a burst
    /// leads to a write. Without a dispatcher the save runs immediately.
    /// </summary>
    private void SchedulePersist()
    {
        if (Persistence == null || string.IsNullOrWhiteSpace(PersistenceKey) || !_restoreCompleted)
        {
            return;
        }

        if (_suppressPersist > 0)
        {
            return;
        }

        // No dispatcher: persist now rather than silently dropping the change.
        var queue = DispatcherQueue;
        if (queue == null)
        {
            PersistLayoutAsync();
            return;
        }

        if (_persistTimer == null)
        {
            _persistTimer = queue.CreateTimer();
            _persistTimer.Interval = PersistDebounce;
            _persistTimer.IsRepeating = false;
            _persistTimer.Tick += (_, _) => PersistLayoutAsync();
        }

        _persistTimer.Stop();
        _persistTimer.Start();
    }

    /// <summary>
    /// Writes only when a debounced save is still pending, so an unload does not cause a save that
    /// nothing asked for.
    /// </summary>
    private void FlushPendingPersist()
    {
        if (_persistTimer is not { IsRunning: true })
        {
            return;
        }

        // A save is pending; write it now, since no later tick will run after unloading.
        PersistLayoutAsync();
    }

    /// <summary>
    /// Serializes the layout at call time and writes it without waiting for completion. The same
    /// checks as SchedulePersist apply here, except the suppression counter. Stopping the timer
    /// first makes a direct save also count as the pending debounced one.
    /// </summary>
    private async void PersistLayoutAsync()
    {
        _persistTimer?.Stop();
        var provider = Persistence;
        if (provider == null || string.IsNullOrWhiteSpace(PersistenceKey) || !_restoreCompleted)
        {
            return;
        }

        try
        {
            await provider.SaveAsync(PersistenceKey, SerializeLayout(), CancellationToken.None);
        }
        catch
        {
            // A failing store must not take the docking surface down, it just won't be remembered.
        }
    }

    private async Task RestoreLayoutAsync()
    {
        var provider = Persistence;
        if (provider == null || string.IsNullOrWhiteSpace(PersistenceKey))
        {
            return;
        }

        // If the key or provider changes while the load is awaited, the newer restore increases
        // the counter and this one drops its result.
        var generation = ++_restoreGeneration;
        var key = PersistenceKey!;
        string? document = null;
        try
        {
            document = await provider.LoadAsync(key, CancellationToken.None);
        }
        catch
        {
            // No readable layout: keep defaults.
        }

        if (generation != _restoreGeneration)
        {
            return;
        }

        try
        {
            if (!string.IsNullOrWhiteSpace(document))
            {
                var floatingItems = ApplyLayout(document!);
                Rebuild();
                RestoreFloatingItems(floatingItems);
            }
        }
        catch
        {
            // Corrupt layout: keep defaults.
        }

        // Set even when nothing was stored or parsing failed, so saving resumes and the next save
        // replaces an unreadable document.
        _restoreCompleted = true;
    }
    /// <summary>
    /// Starts a header or tab-strip drag without touching the pane itself. It records the start
    /// geometry, shows the outer markers and document compass, hooks Escape, and adds a ghost under
    /// the pointer.
    /// </summary>
    private void BeginHeaderDrag(DockItem item, FrameworkElement handle, Windows.Foundation.Point grabOffset)
    {
        // Never replace an active drag in place.
        if (_dragItem != null)
        {
            return;
        }

        _dragItem = item;
        _dragHoverEdge = DockEdge.None;
        _dropKind = DropKind.None;
        _hoverSlotIndex = -1;

        // The pane itself stays in place through the whole drag; a ghost under the cursor
        // shows what is being dragged.
        _dragOrigin = handle.TransformToVisual(_overlayLayer).TransformPoint(new Windows.Foundation.Point(0, 0));
        // The pointer's start position is the handle's top-left plus where on the handle the press
        // landed, all in overlay coordinates.
        _dragPointer = new Windows.Foundation.Point(_dragOrigin.X + grabOffset.X, _dragOrigin.Y + grabOffset.Y);
        _dragLastPointer = _dragPointer;

        ShowDragGuides(item);
        HookEscape();

        // The ghost: title + a float hint, nothing else.
        _dragGhostFloatHint = new TextBlock
        {
            Text = "❐ float",
            Foreground = new SolidColorBrush(Color.FromArgb(0xB0, 0xFF, 0xFF, 0xFF)),
            FontSize = 12,
            TextWrapping = TextWrapping.NoWrap,
            VerticalAlignment = VerticalAlignment.Center,
            Visibility = Visibility.Collapsed
        };

        _dragGhost = new Border
        {
            Background = new SolidColorBrush(Color.FromArgb(0xC0, 0x40, 0x40, 0x40)),
            CornerRadius = new CornerRadius(4),
            Padding = new Thickness(12, 6, 12, 6),
            HorizontalAlignment = HorizontalAlignment.Left,
            VerticalAlignment = VerticalAlignment.Top,
            IsHitTestVisible = false,
            RenderTransform = new TranslateTransform { X = _dragOrigin.X, Y = _dragOrigin.Y },
            Child = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Spacing = 8,
                Children =
                {
                    new TextBlock
                    {
                        Text = item.Title,
                        Foreground = new SolidColorBrush(Microsoft.UI.Colors.White),
                        FontSize = 13,
                        TextWrapping = TextWrapping.NoWrap,
                        VerticalAlignment = VerticalAlignment.Center
                    },
                    _dragGhostFloatHint
                }
            }
        };

        _overlayLayer.Children.Add(_dragGhost);
        // Measuring now gives the ghost a DesiredSize before its first layout, so
        // PositionGhostUnder can centre it straight away.
        _dragGhost.Measure(new Windows.Foundation.Size(double.PositiveInfinity, double.PositiveInfinity));
        PositionGhostUnder(_dragPointer);
    }

    /// <summary>
    /// Guides show only for edges the item allows; a disallowed edge gets neither a compass arm nor
    /// an outer marker.
    /// </summary>
    private void ShowDragGuides(DockItem item)
    {
        _guidePalette = DockGuidePalette.For(ActualTheme);
        ShowDocumentCompass(item);

        foreach (var edge in new[] { DockEdge.Left, DockEdge.Right, DockEdge.Top, DockEdge.Bottom })
        {
            if (!item.AllowedDockEdges.HasFlag(edge))
            {
                continue;
            }

            var (cx, cy) = MarkerCenter(edge);
            // A plate with zero arm lengths is the plain disc behind a single outer marker.
            var (plates, _) = DockGuideVisuals.Plate(cx, cy, 0, 0, 0, 0, _guidePalette);
            AddGuidePlates(_guidePlates, plates);

            var marker = DockGuideVisuals.Button(GuideGlyph.EdgeOuter, edge, _guidePalette, cx - 15, cy - 15);
            marker.Tag = edge;
            _dragZones.Add(marker);
            _overlayLayer.Children.Add(marker);
        }
    }

    /// <summary>
    /// Marker centres sit 35 DIPs inside each edge at the mid-point of that side. Example: an 800
    /// by 600 overlay gives Left (35, 300), Right (765, 300), Top (400, 35) and Bottom (400, 565).
    /// </summary>
    private (double Cx, double Cy) MarkerCenter(DockEdge edge)
    {
        var w = _overlayLayer.ActualWidth;
        var h = _overlayLayer.ActualHeight;
        const double inset = 35;

        return edge switch
        {
            DockEdge.Left => (inset, h / 2),
            DockEdge.Right => (w - inset, h / 2),
            DockEdge.Top => (w / 2, inset),
            _ => (w / 2, h - inset)
        };
    }

    private void AddGuidePlates(List<UIElement> registry, UIElement[] plates)
    {
        foreach (var plate in plates)
        {
            registry.Add(plate);
            _overlayLayer.Children.Add(plate);
        }
    }

    /// <summary>
    /// Esc cancels an active header drag (not a redock drag). Hooked on the XamlRoot content,
    /// including already-handled key events, and marks the key handled.
    /// </summary>
    private void HookEscape()
    {
        // Hooked once per drag: an existing target is kept, and with no XamlRoot content Escape
        // simply is not available.
        if (_escapeTarget == null && XamlRoot?.Content is UIElement content)
        {
            _escapeHandler = (_, e) =>
            {
                if (e.Key != Windows.System.VirtualKey.Escape || _dragItem == null || _redockActive)
                {
                    return;
                }

                e.Handled = true;
                CancelHeaderDrag();
            };
            try
            {
                content.AddHandler(UIElement.KeyDownEvent, _escapeHandler, true);
                _escapeTarget = content;
            }
            catch
            {
                _escapeHandler = null;
            }
        }
    }

    private void UnhookEscape()
    {
        if (_escapeTarget != null && _escapeHandler != null)
        {
            try
            {
                _escapeTarget.RemoveHandler(UIElement.KeyDownEvent, _escapeHandler);
            }
            catch
            {
                // Window already gone; nothing to unhook.
            }
        }

        _escapeTarget = null;
        _escapeHandler = null;
    }

    private void PositionGhostUnder(Windows.Foundation.Point pointer)
    {
        if (_dragGhost == null)
        {
            return;
        }

        // The ghost is centred horizontally on the cursor and sits just below it.
        var w = _dragGhost.ActualWidth > 0 ? _dragGhost.ActualWidth : _dragGhost.DesiredSize.Width;
        var t = (TranslateTransform)_dragGhost.RenderTransform;
        t.X = pointer.X - w / 2;
        t.Y = pointer.Y + GhostCursorGap;
    }

    /// <summary>
    /// Turns the cumulative offset into an absolute overlay point, moves the ghost, and either
    /// tears the pane out or updates the drop tracking.
    /// </summary>
    private void UpdateHeaderDrag(Windows.Foundation.Point cumulative)
    {
        if (_dragItem == null || _dragGhost == null)
        {
            return;
        }

        var pointer = new Windows.Foundation.Point(_dragPointer.X + cumulative.X, _dragPointer.Y + cumulative.Y);
        PositionGhostUnder(pointer);

        // Leaving the host by more than a caption's height tears the pane out into a floating
        // window, which continues as a native window drag; a later release back over the host
        // redocks through OnFloatDragDropped.
        if (_dragItem.AllowFloat && PlatformServices.SupportsFloatingWindows)
        {
            const double floatTearThreshold = EstimatedCaptionDip; // one estimated caption height of slack past the host edge
            // Tearing out needs the pointer more than 32 DIPs past any host edge. Example: with an
            // overlay 800 wide, X = 832 keeps docking and X = 833 floats the pane.
            if (pointer.X < -floatTearThreshold ||
                pointer.Y < -floatTearThreshold ||
                pointer.X > _overlayLayer.ActualWidth + EstimatedCaptionDip ||
                pointer.Y > _overlayLayer.ActualHeight + EstimatedCaptionDip)
            {
                TearOutToFloat(pointer);

                return;
            }
        }

        UpdateDragTracking(pointer);
    }

    /// <summary>
    /// Zone resolution, in order: cluster guides of the hovered slot, then document compass
    /// guides, then the outer edge markers. Without a guide hit, whichever dock slot the pointer
    /// overlaps gets its cluster of guides built. First match wins.
    /// </summary>
    private void UpdateDragTracking(Windows.Foundation.Point pointer)
    {
        if (_dragItem == null)
        {
            return;
        }

        _dragLastPointer = pointer;
        _dropKind = DropKind.None;
        var hoverEdge = DockEdge.None;
        var hoverBand = DockBand.Outer;

        // Cluster guides win over all others; the first rect containing the pointer decides the
        // drop kind, and only Edge-kind guides set a hover edge.
        foreach (var (guide, kind, edge, rect) in _clusterGuides)
        {
            if (!rect.Contains(pointer))
            {
                continue;
            }

            _dropKind = kind;

            if (kind != DropKind.Edge)
            {
                break;
            }

            hoverEdge = edge;

            break;
        }

        // 2. Document guides (outer indicator zone)
        if (_dropKind == DropKind.None)
        {
            foreach (var (guide, edge, band, rect) in _documentGuides)
            {
                if (!rect.Contains(pointer))
                {
                    continue;
                }

                _dropKind = DropKind.Edge;
                hoverEdge = edge;
                hoverBand = band;

                break;
            }
        }

        // 3. Edge markers (arm-plus-halo zone)
        if (_dropKind == DropKind.None)
        {
            foreach (var edge in new[] { DockEdge.Left, DockEdge.Right, DockEdge.Top, DockEdge.Bottom })
            {
                if (!_dragItem.AllowedDockEdges.HasFlag(edge))
                {
                    continue;
                }

                if (!GuideRect(edge).Contains(pointer))
                {
                    continue;
                }

                hoverEdge = edge;
                hoverBand = DockBand.Outer;
                _dropKind = DropKind.Edge;
            
                break;
            }
        }

        // Overlap slot detection and cluster building
        _dragHoverEdge = hoverEdge;
        _dragHoverBand = hoverBand;

        // Once a slot is hovered, it stays hovered while the pointer is within 8 DIPs of it or
        // inside its cluster, so moving onto cluster guides that stick out past the slot keeps the
        // cluster. Otherwise the first other slot under the pointer whose edge the item allows is
        // picked, skipping the dragged item's own slot.
        var slot = _hoverSlotIndex;
        if (_dropKind == DropKind.None)
        {
            slot = -1;

            if (_hoverSlotIndex >= 0 && _hoverSlotIndex < _slotRegistry.Count &&
                (SlotHitRect(_hoverSlotIndex, 8).Contains(pointer) ||
                 (_clusterBounds.Width > 0 && _clusterBounds.Contains(pointer))))
            {

                slot = _hoverSlotIndex;

            }
            else
            {
                for (var s = 0; s < _slotRegistry.Count; s++)
                {
                    var region = _slotRegistry[s];

                    if (region.slot.Contains(_dragItem)) continue; // skip self

                    if (!_dragItem.AllowedDockEdges.HasFlag(region.edge)) continue; // skip invalid

                    if (SlotHitRect(s, 0).Contains(pointer))
                    {
                        slot = s; 
                        break;
                    }
                }
            }
        }

        // The cluster is rebuilt only when the hovered slot changes, which keeps guide elements
        // from being recreated on every move.
        if (slot != _hoverSlotIndex)
        {
            _hoverSlotIndex = slot;
            RebuildSlotCluster(slot);
        }

        // 4. Hover lighting
        var anyOuterGuideHovered = false;

        // Edge markers
        foreach (var marker in _dragZones)
        {
            // An outer marker lights up only when the pointer is inside its own guide rect, which
            // tells the outer markers apart from outer-band compass guides on the same edge.
            var hovered = _dropKind == DropKind.Edge && (DockEdge)marker.Tag == hoverEdge
                && hoverBand == DockBand.Outer && GuideRect(hoverEdge).Contains(pointer);

            anyOuterGuideHovered |= hovered;
            DockGuideVisuals.SetHover(marker, hovered, _guidePalette);
        }

        // Document guides
        foreach (var (guide, edge, band, _) in _documentGuides)
        {
            // A compass guide stays unlit while an outer marker is lit, so only one guide is
            // highlighted for a given edge and band.
            var hovered = !anyOuterGuideHovered && _dropKind == DropKind.Edge
                          && edge == hoverEdge && band == hoverBand;

            DockGuideVisuals.SetHover(guide, hovered, _guidePalette);
        }

        foreach (var (guide, kind, edge, rect) in _clusterGuides)
        {
            var hovered = _dropKind == kind && (kind != DropKind.Edge || edge == hoverEdge);

            DockGuideVisuals.SetHover(guide, hovered, _guidePalette); // Cluster
        }

        // 5. Float preview when no dock target is hit
        var floatable = _dropKind == DropKind.None && !_redockActive
                        && _dragItem.AllowFloat && PlatformServices.SupportsFloatingWindows
                        && !IsOverOwnSlot(_dragItem, pointer);

        // A dock target's preview takes precedence; the float rectangle fills in only when there
        // is none.
        var previewRect = ComputePreviewRect(hoverEdge, hoverBand, slot);

        if (previewRect == null && floatable)
        {
            previewRect = FloatPreviewRect(pointer);
        }

        ApplyPreview(previewRect);

        if (_dragGhostFloatHint != null)
        {
            _dragGhostFloatHint.Visibility = floatable ? Visibility.Visible : Visibility.Collapsed;
        }
    }

    /// <summary>
    /// Size comes from the remembered float bounds converted to DIPs, else from the pane's size
    /// when larger than 40, else DockLength by 260. The grab point is clamped GuideInset from each
    /// side. Example: width 300 with a grab of 5 gives 16, and a grab of 400 gives 284. The rect
    /// starts 12 DIPs above the pointer and is never smaller than FloatPlacement's minimums.
    /// </summary>
    private Windows.Foundation.Rect FloatPreviewRect(Windows.Foundation.Point pointer)
    {
        var item = _dragItem!;
        var scale = XamlRoot?.RasterizationScale ?? 1.0;
        
        // Size from the remembered float bounds, else from the pane's laid-out size.
        var paneHost = item.Parent as FrameworkElement ?? item;

        double width, height;
        if (item.LastFloatBounds is { } remembered)
        {
            width = remembered.Width / scale;
            height = remembered.Height / scale;
        }
        else
        {
            width = paneHost.ActualWidth > 40 ? paneHost.ActualWidth : item.DockLength;
            height = paneHost.ActualHeight > 40 ? paneHost.ActualHeight : 260;
        }

        var grabX = Math.Clamp(DragGrabX(), GuideInset, Math.Max(GuideInset, width - GuideInset));

        return new Windows.Foundation.Rect(
            pointer.X - grabX,
            pointer.Y - 12,
            Math.Max(width, FloatPlacement.MinWidth / scale),
            Math.Max(height, FloatPlacement.MinHeight / scale));
    }

    /// <summary>
    /// Where on the handle the drag began, measured from its left edge and never negative; for a
    /// redock session origin and pointer are equal, so it is 0.
    /// </summary>
    private double DragGrabX() => Math.Max(_dragPointer.X - _dragOrigin.X, 0);

    private void TearOutToFloat(Windows.Foundation.Point pointer)
    {
        // The item and grab point are read before ClearDragState, which sets _dragItem to null.
        var item = _dragItem!;
        var grabX = DragGrabX();

        ClearDragState();
        FloatAtPointer(item, pointer, grabX);

        // Only a successful float has an entry here; a float that was reverted leaves the pane
        // docked, and only the log is written.
        if (_floatingWindows.TryGetValue(item, out var entry))
        {
            // The live window continues as a native drag; dropping inside the host redocks
            // through the floating redock path.
            var osDrag = false;
            try
            {
                osDrag = PlatformServices.BeginWindowDrag(entry.Window);
            }
            catch (Exception ex)
            {
                Trace("[DockPerf] tear-out: BeginWindowDrag threw — " + ex.GetType().Name);
            }

            Trace($"[DockPerf] tear-out float committed (osDrag={osDrag})");
        }
        else
        {
            Trace("[DockPerf] tear-out float committed");
        }
    }

    /// <summary>
    /// Floats an item so the pointer lands on its title bar at the grab point the header drag used.
    /// </summary>
    private void FloatAtPointer(DockItem item, Windows.Foundation.Point pointer, double grabX)
    {
        FloatItem(item, pointer, grabX);
    }

    // Window wiring (close button, drag tracking) lives in TryPresentFloatWindow above, shared
    // with the floating redock drag.

    private void RebuildSlotCluster(int slotIndex)
    {
        foreach (var (gb, kind, edge, _) in _clusterGuides)
        {
            _overlayLayer.Children.Remove(gb);
        }

        foreach (var plate in _clusterPlates)
        {
            _overlayLayer.Children.Remove(plate);
        }

        _clusterGuides.Clear();
        _clusterPlates.Clear();

        _clusterBounds = new Windows.Foundation.Rect(); // invalid until cluster built

        if (slotIndex < 0 || slotIndex >= _slotRegistry.Count)
        {
            return;
        }

        var container = _slotRegistry[slotIndex].container;
        var origin = container.TransformToVisual(_overlayLayer).TransformPoint(new Windows.Foundation.Point(0, 0));
        var centerX = origin.X + container.ActualWidth / 2;
        var centerY = origin.Y + container.ActualHeight / 2;

        // Rounded plate behind the cluster. 
        var (rectElements, clusterBounds) = DockGuideVisuals.Plate(centerX, centerY, 1, 1, 1, 1, _guidePalette);
        AddGuidePlates(_clusterPlates, rectElements);

        AddClusterGuide(GuideGlyph.Tab, DockEdge.None, centerX, centerY, DropKind.Group);
        AddClusterGuide(GuideGlyph.Split, DockEdge.Top, centerX, centerY - DockGuideVisuals.Cell, DropKind.InsertAbove);
        AddClusterGuide(GuideGlyph.Split, DockEdge.Bottom, centerX, centerY + DockGuideVisuals.Cell, DropKind.InsertBelow);
        AddClusterGuide(GuideGlyph.Split, DockEdge.Left, centerX - DockGuideVisuals.Cell, centerY, DropKind.InsertLeft);
        AddClusterGuide(GuideGlyph.Split, DockEdge.Right, centerX + DockGuideVisuals.Cell, centerY, DropKind.InsertRight);

        _clusterBounds = clusterBounds;
    }

    /// <summary>
    /// The hit rect is a Cell-sized square centred on (cx, cy), the same square the visual button
    /// covers.
    /// </summary>
    private void AddClusterGuide(GuideGlyph glyph, DockEdge direction, double cx, double cy, DropKind kind)
    {
        const double size = DockGuideVisuals.Cell;
        var left = cx - size / 2;
        var top = cy - size / 2;

        var guide = DockGuideVisuals.Button(glyph, direction, _guidePalette, left, top);
        _overlayLayer.Children.Add(guide);

        _clusterGuides.Add((guide, kind, DockEdge.None, new Windows.Foundation.Rect(left, top, size, size)));
    }

    /// <summary>
    /// Builds a cross of guides at the document centre: a home disc, an inner-band guide one Cell
    /// out and an outer-band guide two Cells out for each allowed edge. Arms of length 2 are drawn
    /// only toward allowed edges.
    /// </summary>
    private void ShowDocumentCompass(DockItem item)
    {
        int Arm(DockEdge edge) => item.AllowedDockEdges.HasFlag(edge) ? 2 : 0;

        Windows.Foundation.Point origin;
        double docWidth, docHeight;
        try
        {
            origin = _documentHost.TransformToVisual(_overlayLayer).TransformPoint(new Windows.Foundation.Point(0, 0));
            docWidth = _documentHost.ActualWidth;
            docHeight = _documentHost.ActualHeight;
        }
        catch
        {
            return; // No XamlRoot
        }

        // A document with no size yet gets no compass; the outer markers still work.
        if (docWidth <= 0 || docHeight <= 0)
        {
            return; // not displayed yet
        }

        var centerX = origin.X + docWidth / 2;
        var centerY = origin.Y + docHeight / 2;

        var (plates, _) = DockGuideVisuals.Plate(centerX, centerY,
            Arm(DockEdge.Top), Arm(DockEdge.Right), Arm(DockEdge.Bottom), Arm(DockEdge.Left),
            _guidePalette);
        AddGuidePlates(_guidePlates, plates);

        // home disk
        var home = DockGuideVisuals.Button(GuideGlyph.Document, DockEdge.None, _guidePalette, centerX - 15, centerY - 15);
        _guidePlates.Add(home);
        _overlayLayer.Children.Add(home);

        foreach (var edge in new[] { DockEdge.Left, DockEdge.Right, DockEdge.Top, DockEdge.Bottom })
        {
            if (!item.AllowedDockEdges.HasFlag(edge))
            {
                continue;
            }

            var (dx, dy) = edge switch
            {
                DockEdge.Left => (-1, 0),
                DockEdge.Right => (1, 0),
                DockEdge.Top => (0, -1),
                _ => (0, 1)
            };

            AddDocumentGuide(GuideGlyph.EdgeInner, centerX + dx * DockGuideVisuals.Cell, centerY + dy * DockGuideVisuals.Cell, edge, DockBand.Inner);
            AddDocumentGuide(GuideGlyph.EdgeOuter, centerX + dx * (DockGuideVisuals.Cell * 2), centerY + dy * (DockGuideVisuals.Cell * 2), edge, DockBand.Outer);
        }
    }

    private void AddDocumentGuide(GuideGlyph glyph, double cx, double cy, DockEdge edge, DockBand band)
    {
        const double size = DockGuideVisuals.Cell;
        var left = cx - size / 2;
        var top = cy - size / 2;

        var guide = DockGuideVisuals.Button(glyph, edge, _guidePalette, left, top);
        _overlayLayer.Children.Add(guide);

        _documentGuides.Add((guide, edge, band, new Windows.Foundation.Rect(left, top, size, size)));
    }

    /// <summary>
    /// A 54 by 54 hit square around the marker centre. Example: the Left marker on a 600-high
    /// overlay gives (8, 273, 54, 54).
    /// </summary>
    private Windows.Foundation.Rect GuideRect(DockEdge edge)
    {
        var (cx, cy) = MarkerCenter(edge);
        const double half = 27;

        return new Windows.Foundation.Rect(cx - half, cy - half, half * 2, half * 2);
    }

/// <summary>
/// The area the drop preview covers for the current drop kind: an outer edge drop covers that
/// edge of the whole host, an inner edge drop that edge of the document, a group drop the whole
/// slot, and inserts half of the slot or layer. Null when there is nothing to preview.
/// </summary>
private Windows.Foundation.Rect? ComputePreviewRect(DockEdge edge, DockBand band, int slotIndex)
{
    switch (_dropKind)
    {
        case DropKind.Edge when edge is not DockEdge.None && band == DockBand.Outer:
            {
                var overlayW = _overlayLayer.ActualWidth;
                var overlayH = _overlayLayer.ActualHeight;

                // The preview is as thick as the dragged item's DockLength, but at least 72 and at
                // most half the host. Example: DockLength 300 on an 800-wide host gives 300,
                // DockLength 40 gives 72, and DockLength 600 gives 400.
                var thickness = Math.Max(
                    PreviewThickness,
                    Math.Min(
                        _dragItem?.DockLength ?? PreviewThickness,
                        (edge.IsHorizontal() ? overlayW : overlayH) / 2));

                Windows.Foundation.Rect rect = edge switch
                {
                    DockEdge.Left => new(0, 0, thickness, overlayH),
                    DockEdge.Right => new(overlayW - thickness, 0, thickness, overlayH),
                    DockEdge.Top => new(0, 0, overlayW, thickness),
                    _ => new(0, overlayH - thickness, overlayW, thickness)
                };

                return rect;
            }

        // Inner-band drops preview against the document area instead of the whole host, using the
        // same thickness rule with the document's size.
        case DropKind.Edge when edge is not DockEdge.None:
            {
                Windows.Foundation.Point origin;
                double docW, docH;
                try
                {
                    origin = _documentHost.TransformToVisual(_overlayLayer).TransformPoint(new Windows.Foundation.Point(0, 0));
                    docW = _documentHost.ActualWidth;
                    docH = _documentHost.ActualHeight;
                }
                catch
                {
                    return null;
                }

                var t = Math.Max(
                    PreviewThickness,
                    Math.Min(
                        _dragItem?.DockLength ?? PreviewThickness,
                        (edge.IsHorizontal() ? docW : docH) / 2));

                Windows.Foundation.Rect rect = edge switch
                {
                    DockEdge.Left => new(origin.X, origin.Y, t, docH),
                    DockEdge.Right => new(origin.X + docW - t, origin.Y, t, docH),
                    DockEdge.Top => new(origin.X, origin.Y, docW, t),
                    _ => new(origin.X, origin.Y + docH - t, docW, t)
                };

                return rect;
            }

        // A group drop covers the whole slot, since the item would join it as another tab.
        case DropKind.Group:
            if (slotIndex >= 0 && slotIndex < _slotRegistry.Count)
            {
                return SlotHitRect(slotIndex, 0);
            }
            break;

        case DropKind.InsertAbove:
        case DropKind.InsertBelow:
            if (slotIndex >= 0 && slotIndex < _slotRegistry.Count)
            {
                var lr = LayerHitRect(slotIndex);
                var isBelow = _dropKind == DropKind.InsertBelow;

                // Above and below cover half of the layer host, because the item becomes a new
                // layer spanning the region's width.
                return new Windows.Foundation.Rect(lr.X, isBelow ? lr.Y + lr.Height / 2 : lr.Y, lr.Width, lr.Height / 2);
            }
            break;

        case DropKind.InsertLeft:
        case DropKind.InsertRight:
            if (slotIndex >= 0 && slotIndex < _slotRegistry.Count)
            {
                var slRect = SlotHitRect(slotIndex, 0);

                // Left and right cover half of the slot only, because the item becomes a new
                // column beside that slot within its layer.
                return new Windows.Foundation.Rect(
                    _dropKind == DropKind.InsertRight ? slRect.X + slRect.Width / 2 : slRect.X,
                    slRect.Y, slRect.Width / 2, slRect.Height);
            }
            break;
    }

    return null;
}

/// <summary>
/// Shows/moves the drop preview overlay. Null removes it — an absent preview is itself the
/// "invalid here" affordance, no separate red state. Painted in _overlayLayer.
/// </summary>
private void ApplyPreview(Windows.Foundation.Rect? rect)
{
    if (rect is not { } r)
    {
        if (_dragPreview != null)
        {
            _overlayLayer.Children.Remove(_dragPreview);
            _dragPreview = null;
        }
        return;
    }

    if (_dragPreview == null)
    {
        _dragPreview = new Border
        {
            Background = _guidePalette.Preview,
            BorderBrush = _guidePalette.PreviewOutline,
            BorderThickness = new Thickness(2),
            IsHitTestVisible = false,
            HorizontalAlignment = HorizontalAlignment.Left,
            VerticalAlignment = VerticalAlignment.Top,
            RenderTransform = new TranslateTransform()
        };

        _overlayLayer.Children.Insert(0, _dragPreview); // below ghost/guides so it renders first
    }

    // The same preview element is moved and resized on every update instead of being recreated.
    var translate = (TranslateTransform)_dragPreview.RenderTransform;
    translate.X = r.X;
    translate.Y = r.Y;
    _dragPreview.Width = r.Width;
    _dragPreview.Height = r.Height;
}

/// <summary>
/// Removes all overlay visuals and clears drag-state references so nothing is left on screen.
/// </summary>
    private void ClearDragState()
    {
        TeardownVisual(_dragGhost);
        TeardownVisual(_dragPreview);

        foreach (var marker in _dragZones)
        {
            TeardownVisual(marker);
        }

        foreach (var (guide, _, _, _) in _documentGuides)
        {
            TeardownVisual(guide);
        }

        foreach (var (guide, _, _, _) in _clusterGuides)
        {
            TeardownVisual(guide);
        }

        foreach (var plate in _guidePlates)
        {
            TeardownVisual(plate);
        }

        foreach (var plate in _clusterPlates)
        {
            TeardownVisual(plate);
        }

        // Guarded on purpose: this runs from every drag-end/cancel path, possibly after the
        // XamlRoot is gone, and must not stop the clearing below.
        try
        {
            UnhookEscape();
        }
        catch (Exception ex)
        {
            Trace("[DockPerf] drag teardown: unhooking Escape threw — " + ex.GetType().Name);
        }

        // _dragOrigin and _dragPointer keep their last values; every drag start sets them again
        // before use.
        _dragItem = null;
        _dragGhost = null;
        _dragGhostFloatHint = null;
        _dragPreview = null;
        _dragZones.Clear();
        _documentGuides.Clear();
        _clusterGuides.Clear();
        _guidePlates.Clear();
        _clusterPlates.Clear();
        _clusterBounds = new Windows.Foundation.Rect();
        _dragHoverEdge = DockEdge.None;
        _dragHoverBand = DockBand.Outer;
        _dropKind = DropKind.None;
        _hoverSlotIndex = -1;
        // Ending a drag also ends redock mode, so the next header drag commits and cancels
        // normally.
        _redockActive = false;
    }

    /// <summary>
    /// Removes one overlay visual; a failing removal (e.g. after the XamlRoot is gone) is
    /// logged and does not stop the rest of the teardown.
    /// </summary>
    private void TeardownVisual(UIElement? element)
    {
        if (element == null)
        {
            return;
        }

        try
        {
            _overlayLayer.Children.Remove(element);
        }
        catch (Exception ex)
        {
            Trace("[DockPerf] drag teardown: removing a visual threw — " + ex.GetType().Name);
        }
    }

    private void CancelHeaderDrag()
    {
        // A redock session is ended by the window's drop callback or by leaving the host, so
        // Escape and tab-strip cancels are ignored during it.
        if (_dragItem == null || _redockActive)
        {
            return;
        }

        ClearDragState();
        Trace("[DockPerf] drag canceled");
    }

private void CommitHeaderDrag()
{
    // Redock-preview drags commit through the floating window's drop callback.
    if (_dragItem == null || _redockActive)
    {
        return;
    }

    // Every value needed for the drop is copied before ClearDragState resets the fields.
    var item = _dragItem;
    var kind = _dropKind;
    var edge = _dragHoverEdge;
    var band = _dragHoverBand;
    var slot = _hoverSlotIndex;
    var releasePoint = _dragLastPointer;

    // Capture grab offset before clearing so float drop preserves pointer placement
    var grabX = DragGrabX();

    // Clear first, so no drag visual is left behind even if the placement below throws.
    ClearDragState();

    // No drop target: the pane floats at the release point with the original grab offset, unless
    // floating is unavailable or the release is back over its own slot. In those cases nothing
    // changes.
    if (kind == DropKind.None)
    {
        // Not released over a drop target: float the pane, unless it was released back over
        // its own slot, where nothing should change.
        if (item.AllowFloat && PlatformServices.SupportsFloatingWindows && !IsOverOwnSlot(item, releasePoint))
        {
            FloatAtPointer(item, releasePoint, grabX);
            Trace("[DockPerf] none-drop float committed");
        }

        return;
    }

    var placed = false;
    try
    {
        placed = ApplyDropPlacement(item, kind, edge, band, slot);
        
    }
    catch(Exception ex)
    {
        Trace("[DockPerf] drop placement threw — " + ex.GetType().Name + ": " + ex.Message);
    }
    finally
    {
        // Rebuilds even if placement threw or changed nothing, so the layout always matches the
        // item properties after a drop.
        Rebuild();
    }

    // Only a drop that changed something is saved.
    if (placed)
    {
        PersistLayoutAsync();
    }
}

/// <summary>
/// Checks only the first slot that holds the item, grown by 8 DIPs, matching the slack
/// UpdateDragTracking gives a hovered slot.
/// </summary>
private bool IsOverOwnSlot(DockItem item, Windows.Foundation.Point pointer)
{
    for (var s = 0; s < _slotRegistry.Count; s++)
    {
        if (!_slotRegistry[s].slot.Contains(item))
        {
            continue;
        }

        return SlotHitRect(s, 8).Contains(pointer);
    }

    return false;
}

/// <summary>
/// Turns a drop into item properties and an Items position, and returns whether anything changed;
/// the caller rebuilds afterwards. A slot drop with an index outside _slotRegistry matches no case
/// and changes nothing.
/// </summary>
private bool ApplyDropPlacement(DockItem item, DropKind kind, DockEdge targetEdge, DockBand targetBand, int slotIndex)
{
    ThrowIfFaulted(DockFault.ApplyDrop);

    var placed = false;

    switch (kind)
    {
        case DropKind.Edge when targetEdge != DockEdge.None:
            // An edge drop changes nothing when the item already sits ungrouped on that edge and
            // band; otherwise it leaves its groups and moves to the outermost end of that region.
            if (targetEdge != item.Edge || targetBand != item.Band || item.TabGroup != null || item.LayerGroup != null)
            {
                item.TabGroup = null;
                item.LayerGroup = null;
                item.Edge = targetEdge;
                item.Band = targetBand;
                MoveItemBorderMost(item, targetEdge, targetBand);
                placed = true;
            }

            break;

        case DropKind.Group when slotIndex >= 0 && slotIndex < _slotRegistry.Count:
        {
                var region = _slotRegistry[slotIndex];
                var (regionEdge, regionSlot, _, regionAllOfLayer2, _) = region;
                var first = regionSlot[0];
                string? group = first.TabGroup; 
                if (string.IsNullOrEmpty(group))
                {
                    // A slot without a group gets a new name derived from its first item. Example:
                    // DockId "tools" gives "group-tools", and an item without a DockId gets the
                    // next counter value. The first item is assigned the name too, so both form
                    // one tab group.
                    group = "group-" + (string.IsNullOrWhiteSpace(first.DockId) ? (++_generatedGroupCounter).ToString() : first.DockId); 

                    first.TabGroup = group;
                }
                item.TabGroup = group;
                item.Edge = regionEdge;
                item.Band = first.Band; 
                item.LayerGroup = first.LayerGroup;
                // The item moves right after the slot's last member in Items and becomes the
                // selected tab, so the drop shows what was dropped.
                MoveItemNear(item, regionSlot, after: true);
                _tabSelection[group] = item;
                placed = true;

                break;
        }

        case DropKind.InsertAbove when slotIndex >= 0 && slotIndex < _slotRegistry.Count:
        case DropKind.InsertBelow when slotIndex >= 0 && slotIndex < _slotRegistry.Count:
        {
                var ins = _slotRegistry[slotIndex];
                item.TabGroup = null;
                item.LayerGroup = null;
                item.Edge = ins.edge;
                // Inserting above or below leaves the item without a layer group, so it becomes
                // its own layer, placed before or after the whole target layer in Items order.
                item.Band = ins.allOfLayer[0].Band;
                MoveItemNear(item, ins.allOfLayer, after: kind == DropKind.InsertBelow);
                placed = true;

                break;
        }

        case DropKind.InsertLeft when slotIndex >= 0 && slotIndex < _slotRegistry.Count:
        case DropKind.InsertRight when slotIndex >= 0 && slotIndex < _slotRegistry.Count:
        {
                var colDrop = _slotRegistry[slotIndex];
                var anchorItem = colDrop.slot[0];
                string? columnGroup = anchorItem.LayerGroup;

                // When the target layer has no group yet, every member gets the new name, so the
                // existing slots and the dropped item end up in one layer as columns.
                if (string.IsNullOrEmpty(columnGroup))
                {
                    columnGroup = "layer-" + (string.IsNullOrWhiteSpace(anchorItem.DockId) ? (++_generatedGroupCounter).ToString() : anchorItem.DockId);
                    foreach (var member in colDrop.allOfLayer)
                    {
                        member.LayerGroup = columnGroup;
                    }
                }

                item.TabGroup = null;
                item.LayerGroup = columnGroup;
                item.Edge = colDrop.edge;
                item.Band = anchorItem.Band; 
                MoveItemNear(item, colDrop.slot, after: kind == DropKind.InsertRight);
                placed = true;

                break;
        }
    }

    if (placed)
    {
        // Any successful drop pins the item, so a pane dragged from a rail or flyout becomes
        // docked.
        item.IsPinned = true;
    }

    return placed;
}

    /// <summary>
    /// Places the item before the first anchor or after the last one, so it lands next to the whole
    /// group instead of inside it.
    /// </summary>
    private void MoveItemNear(DockItem item, List<DockItem> slotItems, bool after)
    {
        // The dropped item moves right before the first, or right after the last, item of the
        // anchor group in the Items collection.
        var anchor = after ? slotItems[^1] : slotItems[0];
        MoveItemTo(item, anchor, after);
    }

    /// <summary>
    /// Adjusts for removal: when the item sits before the anchor, removing it shifts the anchor
    /// down one. Example: [A, B, C, D] with A moved after C gives old 0, anchor 2 adjusted to 1 and
    /// new index 2, which makes [B, C, A, D]. Moving an item next to itself, or an item not in
    /// Items, does nothing.
    /// </summary>
    private void MoveItemTo(DockItem item, DockItem anchor, bool after)
    {
        var list = (ObservableCollection<DockItem>)Items;
        var oldIndex = list.IndexOf(item);
        var anchorIndex = list.IndexOf(anchor);
        if (oldIndex < 0 || anchorIndex < 0 || ReferenceEquals(item, anchor))
        {
            return;
        }

        if (oldIndex < anchorIndex)
        {
            anchorIndex--;
        }

        int newIndex = after ? anchorIndex + 1 : anchorIndex;
        if (newIndex != oldIndex)
        {
            list.Move(oldIndex, newIndex);
        }
    }

    /// <summary>
    /// A near-side edge puts the item before the first item of the same edge and band, and a far
    /// side after the last. The layout builder follows Items order, so the item becomes the
    /// region's outermost slot.
    /// </summary>
    private void MoveItemBorderMost(DockItem item, DockEdge edge, DockBand band)
    {
        // Reordering the model collection puts the item at the outermost end of its new region,
        // leaving other edges' order untouched.
        var others = Items.Where(i => !ReferenceEquals(i, item) && i.Edge == edge && i.Band == band).ToList();
        if (others.Count == 0)
        {
            return;
        }

        var farSide = edge.IsFarSide();
        if (farSide)
        {
            MoveItemTo(item, others[^1], after: true);
        }
        else
        {
            MoveItemTo(item, others[0], after: false);
        }
    }

    /// <summary>
    /// Called with screen positions while a floating window is dragged. It starts, updates or ends
    /// a redock session depending on whether the pointer is over the host.
    /// </summary>
    private void OnFloatDragMoved(DockItem item, Windows.Graphics.PointInt32 screen)
    {
        if (!item.IsFloating)
        {
            return; // lost a race against close/dock-back
        }

        var pointer = ScreenToOverlay(screen);
        if (pointer is not { } p)
        {
            return;
        }

        // The enter margin is RedockEnterMargin on every side.
        var insideHost = p.X >= -RedockEnterMargin && p.Y >= -RedockEnterMargin &&
                        p.X <= _overlayLayer.ActualWidth + RedockEnterMargin &&
                        p.Y <= _overlayLayer.ActualHeight + RedockEnterMargin;

        if (_redockActive && ReferenceEquals(_dragItem, item))
        {
            if (insideHost)
            {
                UpdateDragTracking(p);
            }
            else
            {
                // Leaving the host ends the session and rebuilds, which restores the docked layout
                // that the guides were drawn over.
                ClearDragState();
                Rebuild();
            }

            return;
        }

        // Start a redock session once the pointer enters the host and no other drag is active.
        if (_dragItem == null && insideHost)
        {
            _dragItem = item;
            _redockActive = true;
            _dragHoverEdge = DockEdge.None;
            _dropKind = DropKind.None;
            _hoverSlotIndex = -1;

            // Origin and pointer start at the same point, so the grab offset is 0 for the whole
            // session.
            _dragOrigin = p;
            _dragPointer = p;

            ShowDragGuides(item);
            UpdateDragTracking(p);
        }
    }

    /// <summary>
    /// Ignores drops from windows that are not in an active redock session. Without a target the
    /// window stays floating; otherwise the properties are placed first and the item docks back.
    /// </summary>
    private void OnFloatDragDropped(DockItem item, Windows.Graphics.PointInt32 screen)
    {
        if (!_redockActive || !ReferenceEquals(_dragItem, item))
        {
            return;
        }

        var kind = _dropKind;
        var edge = _dragHoverEdge;
        var band = _dragHoverBand;
        var slot = _hoverSlotIndex;
        ClearDragState();
        if (kind == DropKind.None)
        {
            return; // no target — item stays floating where it was released
        }

        try
        {
            ApplyDropPlacement(item, kind, edge, band, slot);
        }
        catch (Exception ex)
        {
            Trace("[DockPerf] float-drag drop placement threw — " + ex.GetType().Name + ": " + ex.Message);
            Rebuild();
            return;
        }

        // DockItemBack reopens the item and closes its window, and its IsOpen change triggers the
        // rebuild that shows the item at its new place.
        DockItemBack(item, reopen: true);
        PersistLayoutAsync();
        Trace("[DockPerf] float-drag redock committed");
    }

    /// <summary>
    /// Inverse of OverlayToScreen. Example: client (100, 200), scale 2, overlay at (0, 0) and
    /// screen (200, 260) give (50, 30).
    /// </summary>
    private Windows.Foundation.Point? ScreenToOverlay(Windows.Graphics.PointInt32 screen)
    {
        if (HostClientOrigin() is not { } clientOrigin)
        {
            return null;
        }

        try
        {
            var rasterizationScale = XamlRoot?.RasterizationScale ?? 1.0;
            var overlayOrigin = _overlayLayer.TransformToVisual(null).TransformPoint(new Windows.Foundation.Point(0, 0));
            return new Windows.Foundation.Point(
                (screen.X - clientOrigin.X) / rasterizationScale - overlayOrigin.X,
                (screen.Y - clientOrigin.Y) / rasterizationScale - overlayOrigin.Y);
        }
        catch
        {
            return null;
        }
    }

    /// <summary>
    /// Builds the strip of tabs for this edge's auto-hidden items; left and right rails stack their
    /// tabs vertically, top and bottom ones horizontally.
    /// </summary>
    private void AddRail(Grid target, List<DockItem> autoHidden, DockEdge edge, int column = -1, int row = -1)
    {
        var items = autoHidden.Where(i => i.Edge == edge).ToList();
        if (items.Count == 0)
        {
            return;
        }

        var horizontal = edge.IsHorizontal();
        var strip = new StackPanel
        {
            Orientation = horizontal ? Orientation.Vertical : Orientation.Horizontal,
            Background = new SolidColorBrush(Color.FromArgb(16, 128, 128, 128)),
            Spacing = 4,
            Padding = edge switch
            {
                DockEdge.Left => new Thickness(0, 2, 2, 2),
                DockEdge.Right => new Thickness(2, 2, 0, 2),
                DockEdge.Top => new Thickness(2, 0, 2, 2),
                _ => new Thickness(2, 2, 2, 0)
            }
        };
        foreach (var item in items)
        {
            strip.Children.Add(BuildRailTab(item, edge));
        }

        Place(strip, column, row);

        target.Children.Add(strip);
    }

    /// <summary>
    /// Left and right tabs show the title rotated by -90 degrees inside a canvas sized from the
    /// text. Example: text 60 by 16 gives a canvas of Max(26, 26) by 88, with the text placed at
    /// (-17, 36). The text is then rotated about its own centre, so it appears vertical and
    /// centred.
    /// </summary>
    private Button BuildRailTab(DockItem item, DockEdge edge)
    {
        var horizontal = edge.IsHorizontal();
        var button = new Button
        {
            Padding = new Thickness(0),
            Background = new SolidColorBrush(Color.FromArgb(24, 128, 128, 128)),
            BorderBrush = new SolidColorBrush(Color.FromArgb(0x90, 0x55, 0x55, 0x55)),
            BorderThickness = edge switch

            {
                DockEdge.Left => new Thickness(0, 1, 1, 1),
                DockEdge.Right => new Thickness(1, 1, 0, 1),
                DockEdge.Top => new Thickness(1, 0, 1, 1),
                _ => new Thickness(1, 1, 1, 0)
            },
            CornerRadius = edge switch
            {
                DockEdge.Left => new CornerRadius(0, 8, 8, 0),
                DockEdge.Right => new CornerRadius(8, 0, 0, 8),
                DockEdge.Top => new CornerRadius(0, 0, 8, 8),
                _ => new CornerRadius(8, 8, 0, 0)
            }
        };

        ToolTipService.SetToolTip(button, item.Title);

        var text = new TextBlock
        {
            Text = item.Title,
            FontSize = 12,
            TextWrapping = TextWrapping.NoWrap,
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center
        };

        if (horizontal)
        {
            var canvas = new Canvas
            {
                Width = 26,
                Height = 80,
            };
            canvas.Children.Add(text);

            text.SizeChanged += (_, e) =>
            {
                var textWidth = e.NewSize.Width;
                var textHeight = e.NewSize.Height;

                if (textWidth <= 0 || textHeight <= 0)
                {
                    return;
                }

                // Canvas size adapts to the text bounds
                canvas.Width = Math.Max(textHeight + 10, 26);
                canvas.Height = textWidth + 28;

                // Position relative to center
                Canvas.SetLeft(text, (canvas.Width - textWidth) / 2);
                Canvas.SetTop(text, (canvas.Height - textHeight) / 2);
                text.RenderTransformOrigin = new Windows.Foundation.Point(0.5, 0.5);
                text.RenderTransform = new RotateTransform { Angle = -90 };

            };

            button.Content = canvas;
        }
        else
        {
            text.Margin = new Thickness(12, 3, 12, 3);

            button.Content = new Grid            {
                Height = 26,
                Children = { text }
            };
        }

        // Clicking a rail tab opens the item as a slide-in flyout; it stays unpinned.
        button.Click += (_, _) => OpenAutoHideFlyout(item);
        return button;
    }

    /// <summary>
    /// Clears the overlay and shows a scrim plus the item's chrome sliding in from its edge.
    /// Calling it again for the item already shown does nothing. The overlay is cleared before the
    /// flyout is drawn, so any other flyout or overlay content disappears.
    /// </summary>
    private void OpenAutoHideFlyout(DockItem item)
    {
        if (ReferenceEquals(_autoHideFlyoutItem, item))
        {
            return; // Already showing flyout
        }

        _overlayLayer.Children.Clear();
        _overlayLayer.IsHitTestVisible = true;
        _autoHideFlyoutItem = item;

        var scrim = new Border { Background = new SolidColorBrush(Color.FromArgb(0x40, 0, 0, 0)) };
        scrim.Tapped += (_, _) =>
        {
            var args = new FlyoutDismissEventArgs(item);
            FlyoutDismissRequested?.Invoke(this, args);
            if (!args.Cancel)
            {
                CloseAutoHideFlyout();
            }
        };

        _overlayLayer.Children.Add(scrim);

        // Header + content, so the flyout can be dragged like a docked pane.
        var chrome = new Border
        {
            Background = ComponentTheme.Surface(ActualTheme),
            BorderBrush = new SolidColorBrush(Color.FromArgb(0x90, 0x55, 0x55, 0x55)),
            BorderThickness = item.Edge switch
            {
                DockEdge.Left => new Thickness(0, 1, 1, 1),
                DockEdge.Right => new Thickness(1, 1, 0, 1),
                DockEdge.Top => new Thickness(1, 0, 1, 1),
                _ => new Thickness(1, 1, 1, 0)
            },
            Child = BuildItemChrome(item)
        };

        var horizontal = item.Edge.IsHorizontal();
        var farSide = item.Edge.IsFarSide();
        // The flyout never exceeds the host along its axis. Example: DockLength 400 on a host 300
        // wide gives 300.
        var overhangDimension = horizontal ? ActualWidth : ActualHeight;
        var flyoutDimension = Math.Min(item.DockLength, overhangDimension);

        var panel = new Grid
        {
            HorizontalAlignment = item.Edge switch
            {
                DockEdge.Left => HorizontalAlignment.Left,
                DockEdge.Right => HorizontalAlignment.Right,
                _ => HorizontalAlignment.Stretch
            },
            VerticalAlignment = item.Edge switch
            {
                DockEdge.Top => VerticalAlignment.Top,
                DockEdge.Bottom => VerticalAlignment.Bottom,
                _ => VerticalAlignment.Stretch
            }
        };

        if (horizontal)
        {
            panel.Width = flyoutDimension;
        }
        else
        {
            panel.Height = flyoutDimension;
        }

        // The splitter sits on the flyout's inner side, facing the document: after the content for
        // near edges, before it for far edges.
        var contentTrack = farSide ? 1 : 0;
        var splitterTrack = farSide ? 0 : 1;

        var trackLengths = new GridLength[2];
        trackLengths[contentTrack] = new GridLength(1, GridUnitType.Star);
        trackLengths[splitterTrack] = GridLength.Auto;

        foreach (var definitionLength in trackLengths)
        {
            if (horizontal)
            {
                panel.ColumnDefinitions.Add(new ColumnDefinition { Width = definitionLength });
            }
            else
            {
                panel.RowDefinitions.Add(new RowDefinition { Height = definitionLength });
            }
        }

        Place(chrome, horizontal ? contentTrack : -1, horizontal ? -1 : contentTrack);
        panel.Children.Add(chrome);

        if (item.CanResize)
        {
            var splitter = new DockSplitter(horizontal ? Orientation.Vertical : Orientation.Horizontal,
                ActualTheme, item.Edge);
            var min = item.MinLength;
            // The resize limit is the smaller of MaxLength and the host size, but never below
            // MinLength. Example: MinLength 150, MaxLength 500 and a 300-wide host give 300.
            var max = Math.Max(min, Math.Min(item.MaxLength, overhangDimension));
            var startExtent = flyoutDimension;

            splitter.DragStarted += (_, _) =>
                startExtent = horizontal ? panel.ActualWidth : panel.ActualHeight;

            splitter.Dragged += cumulative =>
            {
                var signed = farSide ? -cumulative : cumulative;
                var clamped = Math.Clamp(startExtent + signed, min, max);

                if (horizontal)
                {
                    panel.Width = clamped;
                    return;
                }
                panel.Height = clamped;
            };

            splitter.DragCompleted += (_, _) =>
            {
                var measured = horizontal ? panel.ActualWidth : panel.ActualHeight;
                // Silent: no rebuild while the flyout is open.
                item.SetDockLengthSilently(measured);
                // Updating the stored offset makes the close animation slide the resized panel
                // fully out of view instead of by its old size.
                _flyoutOffset = farSide ? measured + 1 : -(measured + 1);
                PersistLayoutAsync();
            };

            Place(splitter, horizontal ? splitterTrack : -1, horizontal ? -1 : splitterTrack);
            panel.Children.Add(splitter);
        }

        var clipHost = new Grid();
        clipHost.SizeChanged += (_, e) =>
            clipHost.Clip = new RectangleGeometry { Rect = new Rect(0, 0, e.NewSize.Width, e.NewSize.Height) };
        clipHost.Children.Add(panel);
        _overlayLayer.Children.Add(clipHost);

        var slide = new TranslateTransform();
        panel.RenderTransform = slide;

        // Starts one DIP past the panel's own size, outside the visible area, and slides to 0; the
        // clip host hides the part outside the overlay.
        var offset = item.Edge switch
        {
            DockEdge.Left => -(flyoutDimension + 1),
            DockEdge.Right => flyoutDimension + 1,
            DockEdge.Top => -(flyoutDimension + 1),
            _ => flyoutDimension + 1
        };

        _flyoutClipHost = clipHost;
        _flyoutSlide = slide;
        _flyoutOffset = offset;
        _flyoutAxisX = item.Edge.IsHorizontal();

        var storyboard = new Storyboard();
        var animation = new DoubleAnimation
        {
            From = offset,
            To = 0,
            Duration = new Duration(TimeSpan.FromMilliseconds(250)),
            EasingFunction = new CubicEase { EasingMode = EasingMode.EaseOut }
        };

        Storyboard.SetTarget(animation, slide);
        Storyboard.SetTargetProperty(animation, _flyoutAxisX ? nameof(TranslateTransform.X) : nameof(TranslateTransform.Y));
        storyboard.Children.Add(animation);
        storyboard.Begin();

        FlyoutOpened?.Invoke(this, item);
    }

    /// <summary>
    /// Clears the flyout fields first, so the item can be reopened while the slide-out runs. The
    /// rebuild on completion removes the old visuals only if the clip host is still in the tree; a
    /// rebuild in between has already removed it.
    /// </summary>
    private void CloseAutoHideFlyout()
    {
        var clipHost = _flyoutClipHost;
        var slide = _flyoutSlide;
        var offset = _flyoutOffset;
        var horizontal = _flyoutAxisX;

        _autoHideFlyoutItem = null;
        _flyoutClipHost = null;
        _flyoutSlide = null;

        if (clipHost == null || slide == null)
        {
            return;
        }

        var storyboard = new Storyboard();
        var animation = new DoubleAnimation
        {
            To = offset,
            Duration = new Duration(TimeSpan.FromMilliseconds(200)),
            EasingFunction = new CubicEase { EasingMode = EasingMode.EaseIn }
        };

        Storyboard.SetTarget(animation, slide);
        Storyboard.SetTargetProperty(animation, horizontal ? nameof(TranslateTransform.X) : nameof(TranslateTransform.Y));
        storyboard.Children.Add(animation);

        storyboard.Completed += (_, _) =>
        {
            if (clipHost.Parent != null)
            {
                Rebuild(); // Removes the closed flyout.
            }
        };
        storyboard.Begin();
    }

    /// <summary>
    /// Takes a snapshot of the chrome before unpinning, because unpinning rebuilds the layout and
    /// removes it. The snapshot then slides off toward the item's edge on the transient layer.
    /// Without a usable snapshot, the unpin happens with no animation.
    /// </summary>
    private async void AnimateUnpinSlideOut(DockItem item, FrameworkElement chrome)
    {
        Windows.Foundation.Point origin = default;
        double theWidth = 0;
        double theHeight = 0;
        RenderTargetBitmap? snapshot = null;
        try
        {
            origin = chrome.TransformToVisual(_transientLayer).TransformPoint(new Windows.Foundation.Point(0, 0));
            theWidth = chrome.ActualWidth;
            theHeight = chrome.ActualHeight;

            var scale = chrome.XamlRoot?.RasterizationScale ?? 1.0;
            if (Math.Round(theWidth * scale) >= 1 && Math.Round(theHeight * scale) >= 1)
            {
                snapshot = new RenderTargetBitmap();
                await snapshot.RenderAsync(chrome);
                if (snapshot.PixelWidth == 0)
                {
                    snapshot = null;
                }
            }
        }
        catch
        {
            snapshot = null;
        }

        // Switch to auto-hide layout immediately so the rail button and sizes are correct.
        item.IsPinned = false;
        PersistLayoutAsync();

        if (snapshot == null)
        {
            return;
        }

        var ghost = new Image
        {
            Source = snapshot,
            Width = theWidth,
            Height = theHeight,
            Stretch = Microsoft.UI.Xaml.Media.Stretch.Fill,
            IsHitTestVisible = false,
            HorizontalAlignment = HorizontalAlignment.Left,
            VerticalAlignment = VerticalAlignment.Top,
            Margin = new Thickness(origin.X, origin.Y, 0, 0)
        };
        var translate = new TranslateTransform();
        ghost.RenderTransform = translate;
        _transientLayer.Children.Add(ghost);

        // adjust direction
        double targetOut;
        // Each target distance moves the snapshot fully past the host edge. Example: on the Left
        // edge, origin X 0 and width 250 give -250; on the Right edge, a 1000-wide layer with
        // origin X 750 gives 250.
        switch (item.Edge)
        {
            case DockEdge.Left: targetOut = -(origin.X + theWidth); break;
            case DockEdge.Right: targetOut = Math.Max(0, _transientLayer.ActualWidth - origin.X); break;
            case DockEdge.Top: targetOut = -(origin.Y + theHeight); break;
            default: targetOut = Math.Max(0, _transientLayer.ActualHeight - origin.Y); break;
        }

        var storyboard = new Storyboard();
        var animation = new DoubleAnimation
        {
            From = 0,
            To = targetOut,
            Duration = new Duration(TimeSpan.FromMilliseconds(200)),
            EasingFunction = new CubicEase { EasingMode = EasingMode.EaseIn }
        };

        Storyboard.SetTarget(animation, translate);
        Storyboard.SetTargetProperty(animation, item.Edge.IsHorizontal()
            ? nameof(TranslateTransform.X) : nameof(TranslateTransform.Y));
        storyboard.Children.Add(animation);
        storyboard.Completed += (_, _) => _transientLayer.Children.Remove(ghost);
        storyboard.Begin();
    }

    /// <summary>
    /// Shows Narrow-zone Overlay panes over the layout with a scrim. Tapping the scrim asks about
    /// each pane in turn, and each can be kept open by cancelling its own event.
    /// </summary>
    private void BuildOverlay(List<DockItem> overlaid)
    {
        if (overlaid.Count == 0)
        {
            return;
        }

        _overlayLayer.IsHitTestVisible = true;

        // Scrim behind the overlay: tapping it closes the overlaid items (a flyout, not a tile).
        var scrim = new Border { Background = new SolidColorBrush(Color.FromArgb(0x40, 0, 0, 0)) };
        scrim.Tapped += (_, _) =>
        {
            foreach (var item in overlaid)
            {
                var args = new FlyoutDismissEventArgs(item);
                FlyoutDismissRequested?.Invoke(this, args);
                if (!args.Cancel)
                {
                    item.IsOpen = false;
                }
            }
        };

        _overlayLayer.Children.Add(scrim);

        foreach (var item in overlaid)
        {
            var chrome = BuildItemChrome(item);
            chrome.HorizontalAlignment = item.Edge switch
            {
                DockEdge.Left => HorizontalAlignment.Left,
                DockEdge.Right => HorizontalAlignment.Right,
                _ => HorizontalAlignment.Stretch
            };

            chrome.VerticalAlignment = item.Edge switch
            {
                DockEdge.Top => VerticalAlignment.Top,
                DockEdge.Bottom => VerticalAlignment.Bottom,
                _ => VerticalAlignment.Stretch
            };

            if (item.Edge.IsHorizontal())
            {
                // The overlay pane is limited to the host size along its axis, the same limit the
                // flyout uses.
                chrome.Width = Math.Min(item.DockLength, ActualWidth);
            }
            else
            {
                chrome.Height = Math.Min(item.DockLength, ActualHeight);
            }

            _overlayLayer.Children.Add(chrome);
        }
    }

#pragma warning restore
    /// <summary>
    /// When set, ThrowIfFaulted throws at each named point for which it returns true, which sends
    /// the float and drop paths into their recovery branches.
    /// </summary>
    internal Func<DockFault, bool>? FaultInjector { get; set; }

    private void ThrowIfFaulted(DockFault point)
    {
        if (FaultInjector != null && FaultInjector(point))
        {
            throw new InvalidOperationException($"Injected fault: {point}");
        }
    }

    /// <summary>
    /// True while any drag is running, header, tab-strip or redock.
    /// </summary>
    internal bool IsDragActive => _dragItem != null;

    /// <summary>
    /// Total overlay-layer drag visuals currently alive (edge markers + document/cluster guides +
    /// ghost + preview + plates). Distinct from <see cref="OverlayChildCount"/>, since overlay
    /// children also include the auto-hide flyout scrim layer.
    /// </summary>
    internal int DragVisualCount =>
        _dragZones.Count + _documentGuides.Count + _clusterGuides.Count +
        _guidePlates.Count + _clusterPlates.Count +
        (_dragGhost == null ? 0 : 1) + (_dragPreview == null ? 0 : 1);

    internal int OverlayChildCount => _overlayLayer.Children.Count;

    internal int EdgeMarkerCount => _dragZones.Count;

    internal int DocumentGuideCount => _documentGuides.Count;

    internal int ClusterGuideCount => _clusterGuides.Count;

    /// <summary>
    /// Starts a drag as if grabbed at (20, 11) on the item's header. Returns false when the item is
    /// not inside a header wrapper from BuildItemChrome or when no drag started.
    /// </summary>
    internal bool SelfTestBeginDrag(DockItem item)
    {
        if (item.Parent is not Grid wrapper)
        {
            return false;
        }

        var header = wrapper.Children.OfType<DockItemHeader>().FirstOrDefault();
        if (header == null)
        {
            return false;
        }

        BeginHeaderDrag(item, header, new Windows.Foundation.Point(20, 11));
        return _dragItem != null;
    }

    /// <summary>
    /// Takes an absolute overlay point and turns it into the cumulative offset that
    /// UpdateHeaderDrag expects, measured from the drag start.
    /// </summary>
    internal void SelfTestMoveTo(Windows.Foundation.Point point) =>
        UpdateHeaderDrag(new Windows.Foundation.Point(point.X - _dragPointer.X, point.Y - _dragPointer.Y));

    internal void SelfTestRelease() => CommitHeaderDrag();

    internal void SelfTestCancel() => CancelHeaderDrag();

    internal void SelfTestRebuild() => Rebuild();

    /// <summary>
    /// Returns null when the edge has no outer marker in the current drag.
    /// </summary>
    internal Windows.Foundation.Point? SelfTestMarkerCenter(DockEdge edge)
    {
        if (!_dragZones.Any(z => z.Tag is DockEdge e && e == edge))
        {
            return null;
        }

        var (cx, cy) = MarkerCenter(edge);
        return new Windows.Foundation.Point(cx, cy);
    }

    internal Windows.Foundation.Point? SelfTestDocumentGuideCenter(DockEdge edge, DockBand band)
    {
        foreach (var (_, e, b, rect) in _documentGuides)
        {
            if (e == edge && b == band)
            {
                return new Windows.Foundation.Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);
            }
        }

        return null;
    }

    /// <summary>
    /// Reads the document centre in overlay coordinates; this needs the host to be laid out.
    /// </summary>
    internal Windows.Foundation.Point SelfTestDocumentCenter()
    {
        var origin = _documentHost.TransformToVisual(_overlayLayer).TransformPoint(new Windows.Foundation.Point(0, 0));
        return new Windows.Foundation.Point(
            origin.X + _documentHost.ActualWidth / 2,
            origin.Y + _documentHost.ActualHeight / 2);
    }

    internal Windows.Foundation.Point SelfTestItemCenter(DockItem item)
    {
        var anchor = item.Parent as FrameworkElement ?? item;
        var origin = anchor.TransformToVisual(_overlayLayer).TransformPoint(new Windows.Foundation.Point(0, 0));
        return new Windows.Foundation.Point(origin.X + anchor.ActualWidth / 2, origin.Y + anchor.ActualHeight / 2);
    }

    /// <summary>
    /// A floating item records its window's live bounds, else the last remembered ones.
    /// IsSelectedTab is true only for the item stored as its group's selection, so each group saves
    /// at most one selected tab.
    /// </summary>
    private DockLayoutRecord ToLayoutRecord(DockItem i) => new(i.DockId!)
    {
        Edge = i.Edge,
        Length = i.DockLength,
        IsOpen = i.IsOpen,
        TabGroup = i.TabGroup,

        IsPinned = i.IsPinned,
        SlotWeight = _slotWeights.TryGetValue(SlotKey(i), out var wt) ? wt : null,
        Band = i.Band,
        LayerGroup = i.LayerGroup,
        IsFloating = i.IsFloating,
        FloatBounds = (i.IsFloating ? TryGetFloatBounds(i) : null) ?? i.LastFloatBounds,
        IsSelectedTab = i.TabGroup != null && _tabSelection.TryGetValue(i.TabGroup, out var sel) && ReferenceEquals(sel, i),
        ColumnWeight = _columnWeights.TryGetValue(SlotKey(i), out var cw) ? cw : null
    };

    /// <summary>
    /// Detach removes the window's event handlers; DragTracker, when present, is disposed on
    /// dock-back and on unload.
    /// </summary>
    private sealed record FloatingWindowEntry(Microsoft.UI.Xaml.Window Window, Action Detach, IDisposable? DragTracker);

    /// <summary>
    /// Edge drops dock along a host or document edge, Group adds a tab to a slot, and the Insert
    /// kinds add a layer above or below, or a column left or right.
    /// </summary>
    private enum DropKind
    {
        None,
        Edge,
        Group,
        InsertAbove,
        InsertBelow,
        InsertLeft,
        InsertRight,
    }

    /// <summary>
    /// Zone chosen by ApplyResponsiveLayout; Narrow applies each item's NarrowBehavior.
    /// </summary>
    private enum WidthZone
    {
        Narrow,
        Wide,
    }
}
