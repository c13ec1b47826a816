/*
 * Renders a dock of equal-width columns holding stacked panels of card chips, a tray of set-aside
 * cards below them, and an overlay on top that draws drop previews without taking input. Every
 * edit goes through Commit, which applies a CardDockerLayoutRules operation to the private layout
 * copy. It then normalizes the layout against the card ids and column count, rebuilds every visual
 * from scratch, and raises LayoutChanged only when the layout signature changed. A pointer press
 * on a chip or panel handle becomes a drag after a small threshold; the drag snapshots drop zones
 * from rendered bounds, tracks the smallest zone under the pointer and commits on release.
 * Ctrl+arrow and Delete keys offer the same moves from the keyboard, and a grip under each panel
 * resizes its minimum height. Each rebuild discards all controls, so the id-keyed dictionaries are
 * refilled every time and used to find drop targets and restore focus.
 */
using System.Collections.Generic;
using System.Linq;
using Windows.Foundation;
using Windows.System;
using Windows.UI;
using Windows.UI.Core;
using Microsoft.UI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Input;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Galtaro.Components.Core;

namespace Galtaro.Components.Cards;

/// <summary>
/// A dock of columns, each holding one or more panels of cards. Cards can be
/// dragged within and across panels, set aside in a tray, or moved into new
/// panels; panels can be moved between columns and resized.
/// </summary>
public class CardDockerControl : ContentControl
{
    /// <summary>
    /// Changing the column count calls Refresh rather than Rebuild, so the layout is normalized
    /// against the new count before the columns are drawn.
    /// </summary>
    public static readonly DependencyProperty ColumnCountProperty =
        DependencyProperty.Register(nameof(ColumnCount), typeof(int), typeof(CardDockerControl),
            new PropertyMetadata(3, (d, _) => ((CardDockerControl)d).Refresh()));

    /// <summary>
    /// The text and visibility properties only feed visuals, so their change callback rebuilds
    /// without renormalizing the layout.
    /// </summary>
    public static readonly DependencyProperty ShowPanelActionProperty =
        DependencyProperty.Register(nameof(ShowPanelAction), typeof(bool), typeof(CardDockerControl), new PropertyMetadata(false, OnVisualPropertyChanged));

    public static readonly DependencyProperty PanelActionLabelProperty =
        DependencyProperty.Register(nameof(PanelActionLabel), typeof(string), typeof(CardDockerControl), new PropertyMetadata("Hide", OnVisualPropertyChanged));

    public static readonly DependencyProperty TrayHeaderProperty =
        DependencyProperty.Register(nameof(TrayHeader), typeof(string), typeof(CardDockerControl), new PropertyMetadata("Set aside", OnVisualPropertyChanged));

    public static readonly DependencyProperty TrayPlaceholderTextProperty =
        DependencyProperty.Register(nameof(TrayPlaceholderText), typeof(string), typeof(CardDockerControl), new PropertyMetadata("Drag a card here to set it aside.", OnVisualPropertyChanged));

    public static readonly DependencyProperty NewPanelTextProperty =
        DependencyProperty.Register(nameof(NewPanelText), typeof(string), typeof(CardDockerControl), new PropertyMetadata("New panel", OnVisualPropertyChanged));

    /// <summary>
    /// The three brush properties have no change callback; they are read only when the drag preview
    /// and insertion bar are created, so a new brush appears the next time a drag creates them.
    /// </summary>
    public static readonly DependencyProperty DropTargetBackgroundProperty =
        DependencyProperty.Register(nameof(DropTargetBackground), typeof(Brush), typeof(CardDockerControl), new PropertyMetadata(null));

    public static readonly DependencyProperty DropTargetBorderBrushProperty =
        DependencyProperty.Register(nameof(DropTargetBorderBrush), typeof(Brush), typeof(CardDockerControl), new PropertyMetadata(null));

    public static readonly DependencyProperty InsertionMarkerBrushProperty =
        DependencyProperty.Register(nameof(InsertionMarkerBrush), typeof(Brush), typeof(CardDockerControl), new PropertyMetadata(null));

    /// <summary>
    /// These bounds are used both when panels are drawn and when resize heights are clamped, so a
    /// stored MinHeight outside 60..1200 is shown and edited inside that range.
    /// </summary>
    public const int MinPanelHeight = 60;
    public const int MaxPanelHeight = 1200;
    /// <summary>
    /// Distance in pixels the pointer must travel from the press point, along X or Y, before a
    /// press becomes a drag.
    /// </summary>
    private const double DragThreshold = 6;
    private const double PanelSpacing = 6;
    private const double ColumnSpacing = 8;

    private readonly Grid _root = new Grid();
    private readonly Grid _columnsGrid = new Grid();
    private readonly Border _trayBox;
    private readonly TextBlock _trayHeader = new TextBlock { FontWeight = FontWeights.SemiBold };
    private readonly StackPanel _trayItems = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
    /// <summary>
    /// Sits above the columns and tray in the same root cell; it holds only the drag preview and
    /// the insertion bar.
    /// </summary>
    private readonly Grid _overlayLayer = new Grid();
    /// <summary>
    /// The four id-keyed registries point to controls from the latest Rebuild; they are cleared and
    /// refilled each time, so entries never outlive the controls they name.
    /// </summary>
    private readonly Dictionary<string, Border> _panelBoxes = new Dictionary<string, Border>(System.StringComparer.Ordinal);
    private readonly Dictionary<string, Grid> _cardRows = new Dictionary<string, Grid>(System.StringComparer.Ordinal);
    private readonly Dictionary<string, Control> _chipFocus = new Dictionary<string, Control>(System.StringComparer.Ordinal);
    private readonly Dictionary<string, Control> _panelFocus = new Dictionary<string, Control>(System.StringComparer.Ordinal);
    /// <summary>
    /// One entry per built column, indexed by column number; BuildZones uses its count as the
    /// number of columns to scan.
    /// </summary>
    private readonly List<Border> _emptySlots = new List<Border>();
    /// <summary>
    /// Drop targets in control coordinates, captured once when a drag begins and cleared when it
    /// ends.
    /// </summary>
    private readonly List<DropZone> _zones = new List<DropZone>();
    private Border? _dragPreview;
    private Border? _insertionBar;

    private IReadOnlyList<CardDockerCard> _cards = System.Array.Empty<CardDockerCard>();
    private CardDockerLayout _layout = new CardDockerLayout();
    /// <summary>
    /// During a press, exactly one of these ids is set, which tells a card drag from a panel drag.
    /// </summary>
    private string? _pressedCardId;
    private string? _pressedPanelId;
    private Point _pressStart;
    private bool _isDragging;
    private UIElement? _capturedElement;
    private Pointer? _capturedPointer;
    private DropZone? _hoverZone;

    public CardDockerControl()
    {
        _columnsGrid.ColumnSpacing = ColumnSpacing;
        _trayHeader.Text = TrayHeader;

        _trayBox = new Border { Padding = new Thickness(8), MinHeight = 52, CornerRadius = new CornerRadius(4), BorderThickness = new Thickness(1) };
        _trayBox.Child = new StackPanel { Orientation = Orientation.Vertical, Spacing = 4, Children = { _trayHeader, _trayItems } };
        var stack = new StackPanel { Orientation = Orientation.Vertical, Spacing = 12 };
        stack.Children.Add(_columnsGrid);
        stack.Children.Add(_trayBox);
        // Not hit-testable, so pointer input passes through the preview to the chips and handles
        // beneath it.
        _overlayLayer.IsHitTestVisible = false;
        _root.Children.Add(stack);
        _root.Children.Add(_overlayLayer);
        Content = _root;
        HorizontalContentAlignment = HorizontalAlignment.Stretch;
        VerticalContentAlignment = VerticalAlignment.Stretch;
        // Brushes are taken from the theme at build time, so a theme change needs a full rebuild.
        ActualThemeChanged += (_, _) => Rebuild();
    }

    public int ColumnCount
    {
        get => (int)GetValue(ColumnCountProperty);
        set => SetValue(ColumnCountProperty, value);
    }

    public IReadOnlyList<CardDockerCard> Cards
    {
        get => _cards;
        // Null becomes an empty list, so later lookups never see a null collection.
        set { _cards = value ?? System.Array.Empty<CardDockerCard>(); Refresh(); }
    }

    public CardDockerLayout Layout
    {
        // Returns a copy, and the setter stores a copy, so outside code can change the internal
        // layout only by assigning it again.
        get => _layout.Clone();
        set { _layout = value?.Clone() ?? new CardDockerLayout(); Refresh(); }
    }

    /// <summary>Raised after a user edit changes the layout.</summary>
    public event System.EventHandler? LayoutChanged;

    /// <summary>When true, every panel shows an action button at its right edge.</summary>
    public bool ShowPanelAction
    {
        get => (bool)GetValue(ShowPanelActionProperty);
        set => SetValue(ShowPanelActionProperty, value);
    }

    public string PanelActionLabel
    {
        get => (string)GetValue(PanelActionLabelProperty);
        set => SetValue(PanelActionLabelProperty, value);
    }

    /// <summary>Raised with the panel id when that panel's action button is clicked.</summary>
    public event System.EventHandler<string>? PanelActionInvoked;

    public string TrayHeader
    {
        get => (string)GetValue(TrayHeaderProperty);
        set => SetValue(TrayHeaderProperty, value);
    }

    public string TrayPlaceholderText
    {
        get => (string)GetValue(TrayPlaceholderTextProperty);
        set => SetValue(TrayPlaceholderTextProperty, value);
    }

    public string NewPanelText
    {
        get => (string)GetValue(NewPanelTextProperty);
        set => SetValue(NewPanelTextProperty, value);
    }

    /// <summary>Overrides the default fill of the drop-zone preview.</summary>
    public Brush? DropTargetBackground
    {
        get => (Brush?)GetValue(DropTargetBackgroundProperty);
        set => SetValue(DropTargetBackgroundProperty, value);
    }

    public Brush? DropTargetBorderBrush
    {
        get => (Brush?)GetValue(DropTargetBorderBrushProperty);
        set => SetValue(DropTargetBorderBrushProperty, value);
    }

    /// <summary>Overrides the color of the bar marking where a dragged card or panel is inserted.</summary>
    public Brush? InsertionMarkerBrush
    {
        get => (Brush?)GetValue(InsertionMarkerBrushProperty);
        set => SetValue(InsertionMarkerBrushProperty, value);
    }

    private static void OnVisualPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e) => ((CardDockerControl)d).Rebuild();

    /// <summary>
    /// Hands the rules the ids of all current cards and the column count so the layout can be
    /// brought in line with them.
    /// </summary>
    private void Normalize() => CardDockerLayoutRules.Normalize(_layout, _cards.Select(c => c.Id).ToList(), ColumnCount);

    private void Refresh()
    {
        Normalize();
        Rebuild();
    }

    /// <summary>
    /// Every user edit passes through here. The signature is taken before the edit and again after
    /// the edit and the normalization in Refresh, so LayoutChanged fires only when the resulting
    /// layout actually differs. An edit that ends up changing nothing raises no event.
    /// </summary>
    private void Commit(System.Action<CardDockerLayout> edit)
    {
        var before = CardDockerLayoutRules.Signature(_layout);
        edit(_layout);
        Refresh();
        if (CardDockerLayoutRules.Signature(_layout) != before) LayoutChanged?.Invoke(this, System.EventArgs.Empty);
    }

    private void Rebuild()
    {
        var theme = ActualTheme;
        // Every control is recreated, so the registries are cleared first and refilled as panels
        // and chips are built.
        _columnsGrid.Children.Clear();
        _columnsGrid.ColumnDefinitions.Clear();
        _panelBoxes.Clear();
        _cardRows.Clear();
        _chipFocus.Clear();
        _panelFocus.Clear();
        _emptySlots.Clear();

        // At least one column is built even when ColumnCount is zero or negative.
        for (var column = 0; column < System.Math.Max(1, ColumnCount); column++)
        {
            _columnsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            var columnStack = new StackPanel { Orientation = Orientation.Vertical, Spacing = PanelSpacing };
            foreach (var panel in CardDockerLayoutRules.PanelsIn(_layout, column))
            {
                columnStack.Children.Add(BuildPanel(panel, theme));
            }
            // Each column ends with a "new panel" box, which is the drop target for creating a
            // panel or for appending a panel at the bottom.
            var emptyBox = BuildEmptyPanel(theme);
            _emptySlots.Add(emptyBox);
            columnStack.Children.Add(emptyBox);
            Grid.SetColumn(columnStack, column);
            _columnsGrid.Children.Add(columnStack);
        }

        _trayHeader.Text = TrayHeader;
        _trayBox.BorderBrush = ComponentTheme.SurfaceOutline(theme);
        _trayItems.Children.Clear();
        // Tray ids with no matching card are skipped; the placeholder appears only when the tray
        // id list is empty.
        foreach (var id in _layout.TrayCardIds)
        {
            var card = FindCard(id);
            if (card != null) _trayItems.Children.Add(BuildChip(card, theme));
        }
        if (_layout.TrayCardIds.Count == 0)
        {
            _trayItems.Children.Add(new TextBlock { Text = TrayPlaceholderText, Opacity = 0.7, VerticalAlignment = VerticalAlignment.Center });
        }
    }

    private Border BuildPanel(CardDockerPanel panel, ElementTheme theme)
    {
        // One star column is added per card id, even for an id with no card, so each chip sits in
        // the grid column matching its position in the panel's CardIds.
        var cardRow = new Grid { ColumnSpacing = 4 };
        for (var i = 0; i < panel.CardIds.Count; i++)
        {
            cardRow.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            var card = FindCard(panel.CardIds[i]);
            if (card == null) continue;
            var chip = BuildChip(card, theme);
            Grid.SetColumn(chip, i);
            cardRow.Children.Add(chip);
        }

        var handleRow = new Grid();
        handleRow.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        handleRow.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        // The handle is a focusable strip holding a small bar. It carries the panel id in Tag and
        // serves both pointer drags of the whole panel and the Ctrl+arrow keys.
        var handle = new ContentControl
        {
            IsTabStop = true,
            UseSystemFocusVisuals = true,
            HorizontalContentAlignment = HorizontalAlignment.Stretch,
            VerticalContentAlignment = VerticalAlignment.Stretch,
            Tag = panel.Id,
            Content = new Border
            {
                Height = 14,
                Background = new SolidColorBrush(Colors.Transparent),
                Child = new Border
                {
                    Width = 28,
                    Height = 4,
                    CornerRadius = new CornerRadius(2),
                    Background = ComponentTheme.SurfaceOutline(theme),
                    HorizontalAlignment = HorizontalAlignment.Center,
                    VerticalAlignment = VerticalAlignment.Center,
                },
            },
        };
        // Screen readers get the titles of the panel's cards joined by commas, with unknown cards
        // and empty titles left out.
        AutomationProperties.SetName(handle, string.Join(", ", panel.CardIds.Select(id => FindCard(id)?.Title).Where(t => !string.IsNullOrEmpty(t))));
        handle.PointerPressed += OnPanelHandlePressed;
        handle.PointerMoved += OnDragPointerMoved;
        handle.PointerReleased += OnDragPointerReleased;
        handle.PointerCaptureLost += OnDragPointerCaptureLost;
        handle.KeyDown += OnPanelHandleKeyDown;
        handleRow.Children.Add(handle);

        if (ShowPanelAction)
        {
            var hideButton = new Button
            {
                Content = new TextBlock { Text = PanelActionLabel, FontSize = 11 },
                Padding = new Thickness(6, 1, 6, 1),
                MinWidth = 0,
                HorizontalAlignment = HorizontalAlignment.Right,
                Background = new SolidColorBrush(Colors.Transparent),
                BorderThickness = new Thickness(0),
            };
            // The id is copied into a local so each button's handler raises the event for its own
            // panel.
            var panelId = panel.Id;
            hideButton.Click += (_, _) => PanelActionInvoked?.Invoke(this, panelId);
            Grid.SetColumn(hideButton, 1);
            handleRow.Children.Add(hideButton);
        }

        // Dragging this strip up or down changes the panel's minimum height.
        var resizeGrip = new Border
        {
            Height = 6,
            Margin = new Thickness(0, 4, 0, -4),
            CornerRadius = new CornerRadius(3),
            Background = ComponentTheme.SurfaceOutline(theme),
            Opacity = 0.5,
            HorizontalAlignment = HorizontalAlignment.Stretch,
        };
        var content = new StackPanel { Orientation = Orientation.Vertical, Spacing = 4 };
        content.Children.Add(handleRow);
        content.Children.Add(cardRow);
        content.Children.Add(resizeGrip);

        // The stored height is clamped for display; for example, a MinHeight of 20 is shown as 60.
        var box = new Border
        {
            Padding = new Thickness(8, 2, 8, 8),
            MinHeight = System.Math.Clamp(panel.MinHeight, MinPanelHeight, MaxPanelHeight),
            CornerRadius = new CornerRadius(4),
            BorderThickness = new Thickness(1),
            BorderBrush = ComponentTheme.SurfaceOutline(theme),
            Background = ComponentTheme.Surface(theme),
            Child = content,
            Tag = panel.Id,
        };

        var gripPanelId = panel.Id;
        // The box is passed along so the grip handlers can resize this panel live before the
        // height is committed.
        resizeGrip.PointerPressed += (s, e) => OnGripPressed(s, e, gripPanelId, box);
        resizeGrip.PointerMoved += OnGripMoved;
        resizeGrip.PointerReleased += OnGripReleased;
        // A lost capture ends the resize without committing, because OnGripReleased then finds no
        // panel id.
        resizeGrip.PointerCaptureLost += (_, _) => { _resizePanelId = null; _resizeBox = null; };

        _panelBoxes[panel.Id] = box;
        _cardRows[panel.Id] = cardRow;
        _panelFocus[panel.Id] = handle;
        return box;
    }

    private Border BuildEmptyPanel(ElementTheme theme)
    {
        var empty = new Border
        {
            Padding = new Thickness(8),
            MinHeight = 44,
            CornerRadius = new CornerRadius(4),
            BorderThickness = new Thickness(1),
            BorderBrush = ComponentTheme.SurfaceOutline(theme),
            Opacity = 0.6,
            Child = new TextBlock { Text = NewPanelText, HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center },
        };
        return empty;
    }

    /// <summary>
    /// The Border chip receives the pointer events used for dragging, while the focusable wrapper
    /// that is returned takes keyboard focus and keys; both carry the card id in Tag.
    /// </summary>
    private ContentControl BuildChip(CardDockerCard card, ElementTheme theme)
    {
        var stack = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
        // CreateIcon is optional; when it returns an element, that element is sized to 16 by 16
        // and placed before the title.
        var icon = card.CreateIcon?.Invoke();
        if (icon != null)
        {
            icon.Width = 16;
            icon.Height = 16;
            stack.Children.Add(icon);
        }
        stack.Children.Add(new TextBlock { Text = card.Title, VerticalAlignment = VerticalAlignment.Center, TextTrimming = TextTrimming.CharacterEllipsis });
        var chip = new Border
        {
            Padding = new Thickness(8, 6, 8, 6),
            CornerRadius = new CornerRadius(3),
            BorderThickness = new Thickness(1),
            BorderBrush = ComponentTheme.SurfaceOutline(theme),
            Background = ComponentTheme.Surface(theme),
            Child = stack,
            Tag = card.Id,
        };
        chip.PointerPressed += OnChipPointerPressed;
        chip.PointerMoved += OnDragPointerMoved;
        chip.PointerReleased += OnDragPointerReleased;
        chip.PointerCaptureLost += OnDragPointerCaptureLost;

        var focus = new ContentControl
        {
            IsTabStop = true,
            UseSystemFocusVisuals = true,
            HorizontalContentAlignment = HorizontalAlignment.Stretch,
            VerticalContentAlignment = VerticalAlignment.Stretch,
            Content = chip,
            Tag = card.Id,
        };
        AutomationProperties.SetName(focus, card.Title);
        focus.KeyDown += OnChipKeyDown;
        // Registered by card id so RestoreFocus can find the rebuilt wrapper after a keyboard
        // move.
        _chipFocus[card.Id] = focus;
        return focus;
    }

    /// <summary>
    /// Linear ordinal search that returns null for unknown ids, which every caller skips.
    /// </summary>
    private CardDockerCard? FindCard(string id)
        => _cards.FirstOrDefault(c => string.Equals(c.Id, id, System.StringComparison.Ordinal));

    private void OnChipPointerPressed(object sender, PointerRoutedEventArgs e)
    {
        if (sender is FrameworkElement fe && fe.Tag is string id) BeginPress(fe, e, id, null);
    }

    private void OnPanelHandlePressed(object sender, PointerRoutedEventArgs e)
    {
        if (sender is FrameworkElement fe && fe.Tag is string id) BeginPress(fe, e, null, id);
    }

    /// <summary>
    /// Records what was pressed and where, in control coordinates, without starting a drag yet.
    /// Capture keeps move and release events coming to this element after the pointer leaves it,
    /// and the capture state is stored only when capture succeeds.
    /// </summary>
    private void BeginPress(UIElement element, PointerRoutedEventArgs e, string? cardId, string? panelId)
    {
        _pressedCardId = cardId;
        _pressedPanelId = panelId;
        _pressStart = e.GetCurrentPoint(this).Position;
        _isDragging = false;
        if (element.CapturePointer(e.Pointer))
        {
            _capturedElement = element;
            _capturedPointer = e.Pointer;
        }
    }

    private void OnDragPointerMoved(object sender, PointerRoutedEventArgs e)
    {
        // Moves with no preceding press, such as plain hovering, are ignored.
        if (_pressedCardId == null && _pressedPanelId == null) return;
        var point = e.GetCurrentPoint(this).Position;
        if (!_isDragging)
        {
            // Example: a press at (100, 100) that moves to (104, 105) stays a click; reaching
            // (106, 100) starts the drag.
            if (System.Math.Abs(point.X - _pressStart.X) < DragThreshold
                && System.Math.Abs(point.Y - _pressStart.Y) < DragThreshold) return;
            _isDragging = true;
            // Zones are measured once here from the current rendered bounds, so they match the
            // layout as it looked when the drag started.
            BuildZones();
        }

        UpdateHover(point);
        e.Handled = true;
    }

    private void OnDragPointerReleased(object sender, PointerRoutedEventArgs e)
    {
        // The hover zone and pressed ids are read before capture is released, because releasing
        // can raise PointerCaptureLost, whose handler resets all drag state. A release that never
        // passed the threshold leaves dropped null, so a plain click changes nothing.
        var dropped = _isDragging ? _hoverZone : null;
        var cardId = _pressedCardId;
        var panelId = _pressedPanelId;
        ReleaseCapture();
        ResetDrag();
        if (dropped == null) return;
        // Card drags go through ApplyCardDrop; panel drags are applied only on PanelSlot zones.
        if (cardId != null) ApplyCardDrop(cardId, dropped);
        else if (panelId != null && dropped.Kind == DropKind.PanelSlot)
            Commit(l => CardDockerLayoutRules.MovePanel(l, panelId, dropped.Column, dropped.Index));
    }

    /// <summary>
    /// When capture ends without a release, the drag is abandoned with no edit.
    /// </summary>
    private void OnDragPointerCaptureLost(object sender, PointerRoutedEventArgs e)
    {
        _capturedElement = null;
        _capturedPointer = null;
        ResetDrag();
    }

    private void ResetDrag()
    {
        ClearDragVisuals();
        _pressedCardId = null;
        _pressedPanelId = null;
        _isDragging = false;
        _hoverZone = null;
        _zones.Clear();
    }

    private void ReleaseCapture()
    {
        if (_capturedElement != null && _capturedPointer != null)
            _capturedElement.ReleasePointerCapture(_capturedPointer);
        _capturedElement = null;
        _capturedPointer = null;
    }

    /// <summary>
    /// For a panel drag, each panel is split into top and bottom halves, and the column's empty box
    /// appends at the end. For a card drag, each chip is split into left and right halves spanning
    /// the panel's height, an empty panel takes its whole area, the empty box creates a new panel,
    /// and the tray sets the card aside. Elements with no size get no zone.
    /// </summary>
    private void BuildZones()
    {
        _zones.Clear();
        for (var column = 0; column < _emptySlots.Count; column++)
        {
            var panels = CardDockerLayoutRules.PanelsIn(_layout, column);
            for (var i = 0; i < panels.Count; i++)
            {
                if (!_panelBoxes.TryGetValue(panels[i].Id, out var box)) continue;
                var rect = BoundsOf(box);
                if (rect.Width <= 0 || rect.Height <= 0) continue;
                if (_pressedPanelId != null)
                {
                    // Panel drag: the top and bottom halves of a panel place the
                    // dragged panel before or after it.
                    var half = rect.Height / 2;
                    // Example: a panel at Y 200 with height 80 gives slot i for Y 200..240 and
                    // slot i + 1 for Y 240..280.
                    _zones.Add(new DropZone(new Rect(rect.X, rect.Y, rect.Width, half), DropKind.PanelSlot, null, column, i, true));
                    _zones.Add(new DropZone(new Rect(rect.X, rect.Y + half, rect.Width, half), DropKind.PanelSlot, null, column, i + 1, false));
                    continue;
                }
                // The card row's children are the chip wrappers in build order, so s counts the
                // chips that are shown.
                var panelRow = _cardRows.TryGetValue(panels[i].Id, out var row)
                    ? row.Children.OfType<FrameworkElement>().ToList()
                    : new List<FrameworkElement>();
                if (panelRow.Count == 0)
                {
                    // An empty panel accepts cards across its full area.
                    _zones.Add(new DropZone(rect, DropKind.IntoPanel, panels[i].Id, column, 0, true));
                    continue;
                }
                for (var s = 0; s < panelRow.Count; s++)
                {
                    var card = panelRow[s];
                    var cardRect = BoundsOf(card);
                    var half = cardRect.Width / 2;
                    // Card zones use the chip's X range but the panel's Y range, so the whole
                    // panel height around a chip accepts the drop. Index s inserts before chip s,
                    // and s + 1 inserts after it.
                    _zones.Add(new DropZone(new Rect(cardRect.X, rect.Y, half, rect.Height), DropKind.IntoPanel, panels[i].Id, column, s, true));
                    _zones.Add(new DropZone(new Rect(cardRect.X + half, rect.Y, half, rect.Height), DropKind.IntoPanel, panels[i].Id, column, s + 1, false));
                }
            }

            var emptyRect = BoundsOf(_emptySlots[column]);
            if (emptyRect.Width <= 0 || emptyRect.Height <= 0) continue;
            if (_pressedPanelId != null)
                _zones.Add(new DropZone(emptyRect, DropKind.PanelSlot, null, column, panels.Count, true));
            else
                _zones.Add(new DropZone(emptyRect, DropKind.NewPanel, null, column, 0, true));
        }

        if (_pressedCardId != null)
        {
            var trayRect = BoundsOf(_trayBox);
            // Column and index have no meaning for the tray, so zeros are passed.
            if (trayRect.Width > 0) _zones.Add(new DropZone(trayRect, DropKind.Tray, null, 0, 0, true));
        }
    }

    /// <summary>
    /// The position is relative to this control, matching the pointer positions. Any exception
    /// yields an empty rect, which every caller treats as no zone.
    /// </summary>
    private Rect BoundsOf(FrameworkElement element)
    {
        try
        {
            var pos = element.TransformToVisual(this).TransformPoint(new Point(0, 0));
            return new Rect(pos.X, pos.Y, element.ActualWidth, element.ActualHeight);
        }
        catch { return default; }
    }

    private void UpdateHover(Point point)
    {
        // Where zones overlap, the smallest area wins. Example: a 40 by 80 zone (3200) beats a 200
        // by 80 zone (16000).
        var candidates = _zones.Where(z => z.Bounds.Contains(point)).ToList();
        var zone = candidates.OrderBy(z => z.Bounds.Width * z.Bounds.Height).FirstOrDefault();
        _hoverZone = zone;
        // Outside every zone the preview and bar are removed, and releasing there does nothing.
        if (zone == null) { ClearDragVisuals(); return; }
        ShowPreview(zone);
    }

    private void ShowPreview(DropZone zone)
    {
        // The preview is created on first use with the current brushes, falling back to built-in
        // colors when none are set; after that it is only moved and resized.
        _dragPreview ??= CreateAndAdd(new Border
        {
            Background = DropTargetBackground ?? new SolidColorBrush(Color.FromArgb(0x80, 0x2D, 0x5B, 0x8A)),
            BorderBrush = DropTargetBorderBrush ?? new SolidColorBrush(Color.FromArgb(0xE0, 0x4A, 0x82, 0xC4)),
            BorderThickness = new Thickness(2),
            IsHitTestVisible = false,
            HorizontalAlignment = HorizontalAlignment.Left,
            VerticalAlignment = VerticalAlignment.Top,
            RenderTransform = new TranslateTransform(),
        });
        Place(_dragPreview, zone.Bounds);

        // The 3-pixel bar is centered on the zone's leading or trailing edge: vertical for card
        // slots, horizontal for panel slots. Example: an IntoPanel zone at X 100 with width 40
        // draws the bar at X 98.5 when leading and 138.5 when trailing. New-panel and tray zones
        // get no bar.
        Rect? bar = zone.Kind switch
        {
            DropKind.IntoPanel => new Rect((zone.Leading ? zone.Bounds.X : zone.Bounds.X + zone.Bounds.Width) - 1.5, zone.Bounds.Y, 3, zone.Bounds.Height),
            DropKind.PanelSlot => new Rect(zone.Bounds.X, (zone.Leading ? zone.Bounds.Y : zone.Bounds.Y + zone.Bounds.Height) - 1.5, zone.Bounds.Width, 3),
            _ => null,
        };
        if (bar.HasValue)
        {
            _insertionBar ??= CreateAndAdd(new Border
            {
                Background = InsertionMarkerBrush ?? new SolidColorBrush(Color.FromArgb(0xFF, 0x4A, 0x82, 0xC4)),
                IsHitTestVisible = false,
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Top,
                RenderTransform = new TranslateTransform(),
            });
            Place(_insertionBar, bar.Value);
        }
        else if (_insertionBar != null)
        {
            _overlayLayer.Children.Remove(_insertionBar);
            _insertionBar = null;
        }
    }

    private T CreateAndAdd<T>(T element) where T : UIElement
    {
        _overlayLayer.Children.Add(element);
        return element;
    }

    /// <summary>
    /// Elements are aligned to the overlay's top-left and moved with a translation, so the rect's X
    /// and Y become offsets and its size becomes their width and height; negative sizes become
    /// zero.
    /// </summary>
    private static void Place(Border element, Rect rect)
    {
        var transform = (TranslateTransform)element.RenderTransform;
        transform.X = rect.X;
        transform.Y = rect.Y;
        element.Width = System.Math.Max(0, rect.Width);
        element.Height = System.Math.Max(0, rect.Height);
    }

    /// <summary>
    /// Dropping the references as well means the next drag creates the visuals again, picking up
    /// any brush changes.
    /// </summary>
    private void ClearDragVisuals()
    {
        _overlayLayer.Children.Clear();
        _dragPreview = null;
        _insertionBar = null;
    }

    /// <summary>
    /// Each drop kind maps to one layout rule; a PanelSlot zone, or an IntoPanel zone without a
    /// panel id, matches no case and changes nothing.
    /// </summary>
    private void ApplyCardDrop(string cardId, DropZone zone)
    {
        switch (zone.Kind)
        {
            case DropKind.Tray:
                Commit(l => CardDockerLayoutRules.MoveCardToTray(l, cardId));
                break;
            case DropKind.NewPanel:
                Commit(l => CardDockerLayoutRules.MoveCardToNewPanel(l, cardId, zone.Column));
                break;
            case DropKind.IntoPanel when zone.PanelId != null:
                var panelId = zone.PanelId;
                Commit(l => CardDockerLayoutRules.MoveCardToPanel(l, cardId, panelId, zone.Index));
                break;
        }
    }

    /// <summary>
    /// True when the Control key's state includes the Down flag at the moment of the key event.
    /// </summary>
    private static bool IsCtrlDown()
        => (InputKeyboardSource.GetKeyStateForCurrentThread(VirtualKey.Control) & CoreVirtualKeyStates.Down) == CoreVirtualKeyStates.Down;

    /// <summary>
    /// Keyboard moves for a focused card. A card in no panel moves into a new panel in the first
    /// column with Ctrl+Up. In a panel, Delete alone sets the card aside, Ctrl+Left and Ctrl+Right
    /// shift it within the panel, and Ctrl+Up and Ctrl+Down move it to the end of the panel above
    /// or below. Ctrl+Down on the column's last panel creates a new panel.
    /// </summary>
    private void OnChipKeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (sender is not FrameworkElement fe || fe.Tag is not string cardId) return;
        var ctrl = IsCtrlDown();
        System.Action<CardDockerLayout>? action = null;
        var panel = CardDockerLayoutRules.PanelOf(_layout, cardId);
        if (panel == null)
        {
            if (ctrl && e.Key == VirtualKey.Up) action = l => CardDockerLayoutRules.MoveCardToNewPanel(l, cardId, 0);
        }
        else if (e.Key == VirtualKey.Delete && !ctrl)
        {
            action = l => CardDockerLayoutRules.MoveCardToTray(l, cardId);
        }
        else if (ctrl)
        {
            // These indexes follow the drop-zone convention, where s + 1 means after card s, so
            // one step right targets the slot after the next card, index + 2.
            var index = panel.CardIds.IndexOf(cardId);
            var column = CardDockerLayoutRules.PanelsIn(_layout, panel.Column);
            var position = column.IndexOf(panel);
            action = e.Key switch
            {
                VirtualKey.Left when index > 0 => l => CardDockerLayoutRules.MoveCardToPanel(l, cardId, panel.Id, index - 1),
                VirtualKey.Right when index < panel.CardIds.Count - 1 => l => CardDockerLayoutRules.MoveCardToPanel(l, cardId, panel.Id, index + 2),
                VirtualKey.Up when position > 0 => l => CardDockerLayoutRules.MoveCardToPanel(l, cardId, column[position - 1].Id, int.MaxValue),
                VirtualKey.Down when position < column.Count - 1 => l => CardDockerLayoutRules.MoveCardToPanel(l, cardId, column[position + 1].Id, int.MaxValue),
                VirtualKey.Down => l => CardDockerLayoutRules.MoveCardToNewPanel(l, cardId, panel.Column),
                _ => null,
            };
        }

        // Ctrl+arrow is marked handled even when no move applies, such as at an edge, so the key
        // goes no further. Other keys with no action pass on untouched.
        if (action == null && !(ctrl && IsArrow(e.Key))) return;
        e.Handled = true;
        if (action == null) return;
        Commit(action);
        // Commit rebuilt every control, so focus goes to the new wrapper for the same card.
        RestoreFocus(_chipFocus, cardId);
    }

    /// <summary>
    /// Ctrl+arrow on a panel handle moves the panel: Up and Down move it within its column, and
    /// Left and Right move it to the same position in the neighboring column. Any Ctrl+arrow is
    /// marked handled even when the panel is already at an edge.
    /// </summary>
    private void OnPanelHandleKeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (sender is not FrameworkElement fe || fe.Tag is not string panelId || !IsCtrlDown() || !IsArrow(e.Key)) return;
        e.Handled = true;
        var panel = _layout.Panels.FirstOrDefault(p => p.Id == panelId);
        if (panel == null) return;
        var column = CardDockerLayoutRules.PanelsIn(_layout, panel.Column);
        var position = column.IndexOf(panel);
        // Down uses position + 2 because, as with the drop zones, index i + 1 means after panel i.
        var maxColumn = System.Math.Max(0, ColumnCount - 1);
        (int Column, int Index)? target = e.Key switch
        {
            VirtualKey.Up when position > 0 => (panel.Column, position - 1),
            VirtualKey.Down when position < column.Count - 1 => (panel.Column, position + 2),
            VirtualKey.Left when panel.Column > 0 => (panel.Column - 1, position),
            VirtualKey.Right when panel.Column < maxColumn => (panel.Column + 1, position),
            _ => null,
        };
        if (target is not { } move) return;
        Commit(l => CardDockerLayoutRules.MovePanel(l, panelId, move.Column, move.Index));
        RestoreFocus(_panelFocus, panelId);
    }

    private static bool IsArrow(VirtualKey key) => key is VirtualKey.Left or VirtualKey.Right or VirtualKey.Up or VirtualKey.Down;

    /// <summary>
    /// The lookup runs later on the dispatcher queue, after the current handler returns. It does
    /// nothing when the id has no control or when the queue is null.
    /// </summary>
    private void RestoreFocus(Dictionary<string, Control> registry, string id)
    {
        DispatcherQueue?.TryEnqueue(() =>
        {
            if (registry.TryGetValue(id, out var control)) control.Focus(FocusState.Keyboard);
        });
    }

    /// <summary>
    /// Resize state, set by a grip press and cleared on release or lost capture.
    /// </summary>
    private string? _resizePanelId;
    private double _resizeStartY;
    private int _resizeStartHeight;
    private Border? _resizeBox;

    private void OnGripPressed(object sender, PointerRoutedEventArgs e, string panelId, Border box)
    {
        if (sender is not Border grip) return;
        var panel = _layout.Panels.FirstOrDefault(p => p.Id == panelId);
        if (panel == null) return;
        _resizePanelId = panelId;
        _resizeStartY = e.GetCurrentPoint(this).Position.Y;
        // The start height is the panel's clamped stored minimum, not its rendered height, and the
        // drag distance is added to that value.
        _resizeStartHeight = System.Math.Clamp(panel.MinHeight, MinPanelHeight, MaxPanelHeight);
        _resizeBox = box;
        grip.CapturePointer(e.Pointer);
        e.Handled = true;
    }

    private void OnGripMoved(object sender, PointerRoutedEventArgs e)
    {
        if (_resizePanelId == null || _resizeBox == null) return;
        var delta = e.GetCurrentPoint(this).Position.Y - _resizeStartY;
        // Example: a start height of 100 and a drag of 30 pixels down gives 130, while 80 pixels
        // up gives 20, clamped to 60. Only the live box changes until release.
        _resizeBox.MinHeight = System.Math.Clamp(_resizeStartHeight + delta, MinPanelHeight, MaxPanelHeight);
        e.Handled = true;
    }

    private void OnGripReleased(object sender, PointerRoutedEventArgs e)
    {
        // A release with no active resize, such as after a lost capture, commits nothing.
        if (_resizePanelId == null) { _resizeBox = null; return; }
        // The panel id and height are copied before ReleasePointerCapture, because releasing
        // capture can raise PointerCaptureLost, whose handler clears the resize fields.
        var panelId = _resizePanelId;
        // The height is rounded to whole pixels here and clamped again inside the edit, so the
        // stored value stays within range.
        var applied = (int)System.Math.Round(_resizeBox?.MinHeight ?? _resizeStartHeight);
        if (sender is Border grip) grip.ReleasePointerCapture(e.Pointer);
        _resizePanelId = null;
        _resizeBox = null;
        Commit(l =>
        {
            var panel = l.Panels.FirstOrDefault(p => p.Id == panelId);
            if (panel != null) panel.MinHeight = System.Math.Clamp(applied, MinPanelHeight, MaxPanelHeight);
        });
    }

    private enum DropKind { IntoPanel, NewPanel, Tray, PanelSlot }

    /// <summary>
    /// Index is the card slot in a panel for IntoPanel zones, or the panel position in its column
    /// for PanelSlot zones. Leading marks whether the insertion bar sits on the zone's start edge.
    /// </summary>
    private sealed record DropZone(Rect Bounds, DropKind Kind, string? PanelId, int Column, int Index, bool Leading);
}
