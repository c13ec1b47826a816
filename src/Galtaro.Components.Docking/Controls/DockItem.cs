using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Components.Docking.Controls;

/// <summary>
/// Dockable panel whose dependency properties describe placement, size limits and state. Most
/// callbacks funnel into LayoutAffectingPropertyChanged so one owner can rebuild layout for any
/// change.
/// </summary>
public class DockItem : ContentControl
{
    /// <summary>
    /// No change callback, so editing DockId never raises a layout notification.
    /// </summary>
    public static readonly DependencyProperty DockIdProperty = DependencyProperty.Register(
        nameof(DockId), typeof(string), typeof(DockItem), new PropertyMetadata(null));

    public static readonly DependencyProperty TitleProperty = DependencyProperty.Register(
        nameof(Title), typeof(string), typeof(DockItem), new PropertyMetadata(null));

    /// <summary>
    /// Default edge is Left; changing it raises LayoutAffectingPropertyChanged.
    /// </summary>
    public static readonly DependencyProperty EdgeProperty = DependencyProperty.Register(
        nameof(Edge), typeof(DockEdge), typeof(DockItem), new PropertyMetadata(DockEdge.Left, OnLayoutAffectingPropertyChanged));

    // All edges the item may dock to. Default = All.
    public static readonly DependencyProperty AllowedDockEdgesProperty = DependencyProperty.Register(
        nameof(AllowedDockEdges), typeof(DockEdge), typeof(DockItem), new PropertyMetadata(DockEdge.All));

    /// <summary>
    /// Default band is Outer; changes raise a layout notification.
    /// </summary>
    public static readonly DependencyProperty BandProperty = DependencyProperty.Register(
        nameof(Band), typeof(DockBand), typeof(DockItem), new PropertyMetadata(DockBand.Outer, OnLayoutAffectingPropertyChanged));

    // Optional string key grouping items into the same layer.
    public static readonly DependencyProperty LayerGroupProperty = DependencyProperty.Register(
        nameof(LayerGroup), typeof(string), typeof(DockItem), new PropertyMetadata(null, OnLayoutAffectingPropertyChanged));

    // Optional string key identifying a tab group.
    public static readonly DependencyProperty TabGroupProperty = DependencyProperty.Register(
        nameof(TabGroup), typeof(string), typeof(DockItem), new PropertyMetadata(null, OnLayoutAffectingPropertyChanged));

    // The thickness of the item along its primary axis.
    public static readonly DependencyProperty DockLengthProperty = DependencyProperty.Register(
        nameof(DockLength), typeof(double), typeof(DockItem), new PropertyMetadata(280d, OnLayoutAffectingPropertyChanged));

    /// <summary>
    /// Default 120. Not tied to DockLength here: setting MinLength neither clamps DockLength nor
    /// raises a layout notification.
    /// </summary>
    public static readonly DependencyProperty MinLengthProperty = DependencyProperty.Register(
        nameof(MinLength), typeof(double), typeof(DockItem), new PropertyMetadata(120d));

    /// <summary>
    /// Default 720, with no callback; nothing here enforces MinLength &lt;= DockLength &lt;=
    /// MaxLength.
    /// </summary>
    public static readonly DependencyProperty MaxLengthProperty = DependencyProperty.Register(
        nameof(MaxLength), typeof(double), typeof(DockItem), new PropertyMetadata(720d));

    /// <summary>
    /// Resize switch, default true; toggling it raises a layout notification.
    /// </summary>
    public static readonly DependencyProperty CanResizeProperty = DependencyProperty.Register(
        nameof(CanResize), typeof(bool), typeof(DockItem), new PropertyMetadata(true, OnLayoutAffectingPropertyChanged));

    // Visibility flag. Changes raise both LayoutAffectingPropertyChanged and
    // IsOpenChanged.
    public static readonly DependencyProperty IsOpenProperty = DependencyProperty.Register(
        nameof(IsOpen), typeof(bool), typeof(DockItem), new PropertyMetadata(true, OnIsOpenChanged));

    /// <summary>
    /// Default AutoHide; changes raise a layout notification.
    /// </summary>
    public static readonly DependencyProperty NarrowBehaviorProperty = DependencyProperty.Register(
        nameof(NarrowBehavior), typeof(DockNarrowBehavior), typeof(DockItem),
        new PropertyMetadata(DockNarrowBehavior.AutoHide, OnLayoutAffectingPropertyChanged));

    // CanClose=false hides the close button and the Close menu entry on the
    // item's header.
    public static readonly DependencyProperty CanCloseProperty = DependencyProperty.Register(
        nameof(CanClose), typeof(bool), typeof(DockItem), new PropertyMetadata(true));

    // ShowPinToggle gates whether the pin button and the pin menu entry
    // appear on the item's header.
    public static readonly DependencyProperty ShowPinToggleProperty = DependencyProperty.Register(
        nameof(ShowPinToggle), typeof(bool), typeof(DockItem), new PropertyMetadata(true, OnLayoutAffectingPropertyChanged));

    // IsPinned tracks whether the item is locked visible (default) or
    // collapsed into its auto-hide form.
    public static readonly DependencyProperty IsPinnedProperty = DependencyProperty.Register(
        nameof(IsPinned), typeof(bool), typeof(DockItem), new PropertyMetadata(true, OnLayoutAffectingPropertyChanged));

    // Whether the item's panel header strip is rendered.
    public static readonly DependencyProperty ShowHeaderProperty = DependencyProperty.Register(
        nameof(ShowHeader), typeof(bool), typeof(DockItem), new PropertyMetadata(true, OnLayoutAffectingPropertyChanged));

    // Opts the item into floating. Defaults to false, so items stay docked
    // unless the developer allows floating explicitly.
    public static readonly DependencyProperty AllowFloatProperty = DependencyProperty.Register(
        nameof(AllowFloat), typeof(bool), typeof(DockItem), new PropertyMetadata(false, OnLayoutAffectingPropertyChanged));

    // Runtime-owned flag set while the item is floating. The setter is
    // internal: tenants don't write it.
    public static readonly DependencyProperty IsFloatingProperty = DependencyProperty.Register(
        nameof(IsFloating), typeof(bool), typeof(DockItem), new PropertyMetadata(false, OnLayoutAffectingPropertyChanged));

    /// <summary>
    /// Content stretches both ways by default so hosted content fills the panel area.
    /// </summary>
    public DockItem()
    {
        HorizontalContentAlignment = HorizontalAlignment.Stretch;
        VerticalContentAlignment = VerticalAlignment.Stretch;
    }

    public string DockId
    {
        get => (string)GetValue(DockIdProperty);
        set => SetValue(DockIdProperty, value);
    }

    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public DockEdge Edge
    {
        get => (DockEdge)GetValue(EdgeProperty);
        set => SetValue(EdgeProperty, value);
    }

    public DockEdge AllowedDockEdges
    {
        get => (DockEdge)GetValue(AllowedDockEdgesProperty);
        set => SetValue(AllowedDockEdgesProperty, value);
    }

    public DockBand Band
    {
        get => (DockBand)GetValue(BandProperty);
        set => SetValue(BandProperty, value);
    }

    public string LayerGroup
    {
        get => (string)GetValue(LayerGroupProperty);
        set => SetValue(LayerGroupProperty, value);
    }

    public string TabGroup
    {
        get => (string)GetValue(TabGroupProperty);
        set => SetValue(TabGroupProperty, value);
    }

    public double DockLength
    {
        get => (double)GetValue(DockLengthProperty);
        set => SetValue(DockLengthProperty, value);
    }

    public double MinLength
    {
        get => (double)GetValue(MinLengthProperty);
        set => SetValue(MinLengthProperty, value);
    }

    public double MaxLength
    {
        get => (double)GetValue(MaxLengthProperty);
        set => SetValue(MaxLengthProperty, value);
    }

    public bool CanResize
    {
        get => (bool)GetValue(CanResizeProperty);
        set => SetValue(CanResizeProperty, value);
    }

    public bool IsOpen
    {
        get => (bool)GetValue(IsOpenProperty);
        set => SetValue(IsOpenProperty, value);
    }

    public DockNarrowBehavior NarrowBehavior
    {
        get => (DockNarrowBehavior)GetValue(NarrowBehaviorProperty);
        set => SetValue(NarrowBehaviorProperty, value);
    }

    public bool CanClose
    {
        get => (bool)GetValue(CanCloseProperty);
        set => SetValue(CanCloseProperty, value);
    }

    public bool ShowPinToggle
    {
        get => (bool)GetValue(ShowPinToggleProperty);
        set => SetValue(ShowPinToggleProperty, value);
    }

    public bool IsPinned
    {
        get => (bool)GetValue(IsPinnedProperty);
        set => SetValue(IsPinnedProperty, value);
    }

    public bool ShowHeader
    {
        get => (bool)GetValue(ShowHeaderProperty);
        set => SetValue(ShowHeaderProperty, value);
    }

    public bool AllowFloat
    {
        get => (bool)GetValue(AllowFloatProperty);
        set => SetValue(AllowFloatProperty, value);
    }

    /// <summary>
    /// Only code in this assembly can set this; outside callers can read it but not write it.
    /// </summary>
    public bool IsFloating
    {
        get => (bool)GetValue(IsFloatingProperty);
        internal set => SetValue(IsFloatingProperty, value);
    }

    // Raised when the user asks to close the item. Handlers may set
    // args.Cancel = true; RaiseCloseRequested then returns false.
    public event EventHandler<DockItemCloseRequestedEventArgs>? CloseRequested;

    /// <summary>
    /// Returns true when the close may proceed. With no subscribers Cancel stays false, so the
    /// result is true.
    /// </summary>
    internal bool RaiseCloseRequested(bool floating = false)
    {
        var args = new DockItemCloseRequestedEventArgs(this, floating);
        CloseRequested?.Invoke(this, args);
        // The last handler to write args.Cancel decides, since all handlers share one args
        // instance.
        return !args.Cancel;
    }

    // Reparenting signal, raised once the item has moved into a new host.
    public event EventHandler? Reparented;

    /// <summary>
    /// Raises with EventArgs.Empty; with no subscribers this does nothing.
    /// </summary>
    internal void RaiseReparented() => Reparented?.Invoke(this, EventArgs.Empty);

    // Bounds the floating window last occupied; null when none were captured.
    internal DockWindowBounds? LastFloatBounds { get; set; }

    // Raised when a layout-affecting property changes, unless suppressed by
    // SetDockLengthSilently.
    internal event EventHandler? LayoutAffectingPropertyChanged;

    /// <summary>
    /// Raised after LayoutAffectingPropertyChanged on every IsOpen change, and never suppressed by
    /// SetDockLengthSilently.
    /// </summary>
    internal event EventHandler? IsOpenChanged;

    /// <summary>
    /// Order matters: the layout notification fires first, then IsOpenChanged, so IsOpenChanged
    /// handlers see the layout owner already notified.
    /// </summary>
    private static void OnIsOpenChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        OnLayoutAffectingPropertyChanged(d, e);
        ((DockItem)d).IsOpenChanged?.Invoke(d, EventArgs.Empty);
    }

    /// <summary>
    /// Shared callback for every layout-affecting property; it forwards no old or new value, only
    /// the sender.
    /// </summary>
    private static void OnLayoutAffectingPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var item = (DockItem)d;
        // Suppressed while SetDockLengthSilently is running.
        if (item._suppressLayoutNotification)
        {
            return;
        }
        item.LayoutAffectingPropertyChanged?.Invoke(d, EventArgs.Empty);
    }

    /// <summary>
    /// True only inside SetDockLengthSilently; it suppresses every layout-affecting notification
    /// raised during that window, not just DockLength's.
    /// </summary>
    private bool _suppressLayoutNotification;

    // Sets DockLength without raising LayoutAffectingPropertyChanged.
    // Public DockLength remains notifying.
    internal void SetDockLengthSilently(double length)
    {
        // The finally block resets the flag even if the setter throws, so later notifications are
        // not lost. Setting the same value raises no change callback anyway.
        _suppressLayoutNotification = true;
        try { this.DockLength = length; }
        finally { _suppressLayoutNotification = false; }
    }
}

/// <summary>
/// Cancel comes from CancelEventArgs and starts false.
/// </summary>
public sealed class DockItemCloseRequestedEventArgs : System.ComponentModel.CancelEventArgs
{
    public DockItemCloseRequestedEventArgs(DockItem item, bool fromFloatingWindow)
    {
        Item = item;
        FromFloatingWindow = fromFloatingWindow;
    }

    /// <summary>The DockItem the user asked to close.</summary>
    public DockItem Item { get; }

    /// <summary>True when the close originated from the floating window.</summary>
    public bool FromFloatingWindow { get; }
}
