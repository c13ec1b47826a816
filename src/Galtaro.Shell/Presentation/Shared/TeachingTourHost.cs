using Microsoft.Extensions.Logging;
using Microsoft.UI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Automation.Peers;
using Microsoft.UI.Xaml.Automation.Provider;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.UI.Xaml.Shapes;
using System.Diagnostics;
using Windows.Foundation;
using Windows.System;
using DispatcherQueueTimer = Microsoft.UI.Dispatching.DispatcherQueueTimer;
using Galtaro.Data.Dto.TeachingTips;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services.TeachingTips;

namespace Galtaro.Shell.Presentation.Shared;

/// <summary>
/// One user's teaching tips tour over a page: numbered steps with a card and a circle around each step's anchor
/// control. The host never navigates by itself - it only ever visits a step whose <see cref="TeachingTourStepDto.SelectId"/>
/// names an anchor that is already on screen - leaving the current page or clicking outside the card pauses the tour,
/// and the progress is saved so the tour can resume on the step where it stopped.
/// </summary>
public sealed class TeachingTourHost
{
    /// <summary>
    /// After a control is selected, the step waits this long before drawing, so the selection's own
    /// layout changes can land before anything is measured.
    /// </summary>
    private static readonly TimeSpan SelectSettleDelay = TimeSpan.FromMilliseconds(250);

    /// <summary>How long each step's hand-drawn circle takes to be drawn.</summary>
    private static readonly TimeSpan DrawDuration = TimeSpan.FromSeconds(0.3);

    /// <summary>Gap between the card and the circled controls when the card has to move off them, in px.</summary>
    private const double CardGap = 56;

    private readonly Canvas              _layer;
    private readonly Popup               _cardPopup;
    private readonly FlyoutPresenter     _card;
    private readonly List<Mark>          _marks = new();
    private readonly Stopwatch           _drawClock = new();
    private          bool                _drawing;
    private          DispatcherQueueTimer? _drawTimer;

    /// <summary>The tour this host is currently showing, or null when idle. Used to restart from the top.</summary>
    public TeachingTourDto? Current => _active ? _tour : null;

    private readonly TeachingTipTourService  _service;
    private readonly Microsoft.Extensions.Logging.ILogger _logger;

    private readonly TextBlock  _title;
    private readonly TextBlock  _body;
    private readonly Image      _image;
    private readonly TextBlock  _hint;
    private readonly TextBlock  _draft;
    private readonly Grid       _bars;
    private readonly Button     _end;
    private readonly Button     _back;
    private readonly Button     _next;
    private readonly Button     _close;
    private readonly Grid       _footer;

    /// <summary>When set, the host is the kept first-page tip: only the tip and its close button are shown.</summary>
    private bool _closeOnly;

    private FrameworkElement?   _root;
    private TeachingTourDto?    _tour;
    private int                 _index;
    private bool                _active;
    private string              _position = "Center";
    private int                 _showVersion;

    /// <summary>Quick tool-tips on the step bars (name the task; the card's circle already marks the control).</summary>
    private readonly List<ToolTip> _barTips = new();

    /// <summary>Watches the circled controls while a step is shown: when none of them is shown any more, the circle has nothing to circle
    /// and the card is left floating, so this timer notices and pauses the tour.</summary>
    private DispatcherQueueTimer? _anchorWatch;

    /// <summary>The step the watch was started for; a watch from an earlier step is stopped rather than left to pause the wrong tour.</summary>
    private int _watchedVersion;

    /// <summary>Pre-made strokes reused by every step's marks.</summary>
    private readonly List<Polyline> _pencilPool = new();

    /// <summary>How many strokes of <see cref="_pencilPool"/> the current step uses.</summary>
    private int _pencilsInUse;

    public string ReplayHint
    {
        get;
        set;
    }

    private string FirstStepHint => "Leave this screen and the tour picks up where you left off. " + ReplayHint;

    /// <summary>Raised when the tour pauses (a click outside the card, or leaving the page) or ends (Done / Close). <see cref="LastStopCompleted"/> says which.</summary>
    public event EventHandler? Stopped;

    /// <summary>True for the <see cref="Stopped"/> that ended the tour, false for one that paused it.</summary>
    public bool LastStopCompleted { get; private set; }

    /// <summary>True for the <see cref="Stopped"/> raised by the tip's own close button (or Esc on the kept first-page tip).</summary>
    public bool LastStopWasClose { get; private set; }

    /// <summary>True when that <see cref="Stopped"/> was a pause on a control the tip points at - an outside click that landed on one - rather than on empty space or by leaving the screen.</summary>
    public bool LastStopOnAnchor { get; private set; }

    /// <summary>The tour whose pause or finish raised the last <see cref="Stopped"/>.</summary>
    public string? LastStoppedTourKey { get; private set; }

    /// <summary>True when that <see cref="Stopped"/> was the Done button on the tour's last step, as opposed to pausing or closing.</summary>
    public bool LastStopWasDone { get; private set; }

    public void Start(TeachingTourDto tour, FrameworkElement root, int index = 0, bool closeOnly = false)
    {
        // An empty tour is ignored, and any tour already showing is left as it is.
        if (tour.Steps.Count == 0)
        {
            return;
        }

        _tour      = tour;
        _root      = root;
        _closeOnly = closeOnly;
        _active    = true;
        // A saved index can exceed a tour that has since lost steps, so it is clamped into range.
        // Start only runs on a tour with at least one step, so the upper bound is never below 0.
        Show(Math.Clamp(index, 0, tour.Steps.Count - 1));
    }

    /// <summary>Pause the tour where it is (the user clicked away from the card).</summary>
    public Task PauseAsync() => PauseAsync(onAnchor: false);

    private async Task PauseAsync(bool onAnchor, bool closed = false)
    {
        if (!_active || _tour == null)
        {
            return;
        }

        // Hide clears _tour, so the tour and its step index are copied first; otherwise the
        // progress save and LastStoppedTourKey would see null.
        var tour  = _tour;
        var index = _index;
        // The tour is taken off the screen first, then the progress is saved.
        Hide();
        await _service.SaveProgressAsync(tour, index, completed: false);
        LastStopCompleted  = false;
        LastStopWasDone    = false;
        LastStopOnAnchor   = onAnchor;
        LastStopWasClose   = closed;
        LastStoppedTourKey = tour.TourKey;
        Stopped?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>The card's own close button: a pause that is marked as closing the tip.</summary>
    private async Task CloseTipAsync()
    {
        try
        {
            // A failed save here is logged and not rethrown, so the close button's handler never
            // throws.
            await PauseAsync(onAnchor: false, closed: true);
        }
        catch (Exception exception)
        {
            _logger.LogWarning(exception, "Teaching tips: closing the tip failed.");
        }
    }

    private async Task EndAsync(bool done = false)
    {
        // EndAsync does not check _active, unlike PauseAsync; it needs only a tour.
        if (_tour == null)
        {
            return;
        }

        var tour  = _tour;
        var index = _index;
        Hide();
        // An ended tour is saved as completed at the step it ended on.
        await _service.SaveProgressAsync(tour, index, completed: true);
        LastStopCompleted  = true;
        LastStopWasDone    = done;
        LastStopOnAnchor   = false;
        LastStopWasClose   = false;
        LastStoppedTourKey = tour.TourKey;
        Stopped?.Invoke(this, EventArgs.Empty);
    }

    private void Hide()
    {
        _active = false;
        _tour                      = null;
        _anchorWatch?.Stop();
        foreach (var tip in _barTips)
        {
            tip.IsOpen = false;
        }

        ClearMarks();
        // Hide bumps the version, so any ShowStepAsync still awaiting a delay fails its
        // CurrentStep check and never redraws onto a hidden layer.
        _showVersion++;
        _cardPopup.IsOpen          = false;
    }

    private void Show(int index)
    {
        if (_tour == null || index < 0 || index >= _tour.Steps.Count)
        {
            return;
        }

        _index              = index;
        var step            = _tour.Steps[index];
        _position           = step.Position;
        var count           = _tour.Steps.Count;
        _title.Text         = step.Title;
        TipMarkdown.Fill(_body, step.Body);
        // Only the first step tells the user that leaving resumes later; every step shows the
        // replay hint.
        _hint.Text          = index == 0 ? FirstStepHint : ReplayHint;
        _draft.Visibility = _tour.IsPublished ? Visibility.Collapsed : Visibility.Visible;
        // The kept first-page tip is only its words and close button: no step bars, no nudge, no pager.
        var appearance = _closeOnly ? Visibility.Collapsed : Visibility.Visible;
        _hint.Visibility    = appearance;
        _bars.Visibility    = appearance;
        _footer.Visibility  = appearance;
        // The close button appears only on the kept first-page tip; a full tour closes through
        // outside clicks, Esc, End or Done.
        _close.Visibility   = _closeOnly ? Visibility.Visible : Visibility.Collapsed;
        BuildBars(_tour, index);
        _back.IsEnabled     = index > 0;
        _next.Content       = index == count - 1 ? "Done" : "Next";

        _ = ShowImageAsync(step);
        // The select+draw is async (settle delay in the click path, late-loading anchors on other pages), so a
        // version number travels with it and every stale step bails out before it touches the canvas.
        var version         = ++_showVersion;
        _ = ShowStepAsync(step, version);
    }

    private void BuildBars(TeachingTourDto tour, int current)
    {
        // The bar colors, resolved from the app's theme: accent for the current step, strong stroke for the rest, plain colors when the
        // resources are missing.
        Brush Resolve(string key, Windows.UI.Color fallback) => Application.Current.Resources.TryGetValue(key, out var value) && value is Brush brush ? brush : new SolidColorBrush(fallback);
        // Theme brushes are looked up on every rebuild, so the bars follow the current resources,
        // with fixed colors as the fallback.
        var currentBar    = Resolve("AccentFillColorDefaultBrush", Colors.SteelBlue);
        var otherBar      = Resolve("ControlStrongStrokeColorDefaultBrush", Colors.Gray);

        // Each bar carries the step's title as a quick tool-tip. The bar sits vertically centered in a taller transparent cell - the
        // tip's hover and press area - three times the bar's height so a mouse can actually reach it.
        foreach (var tip in _barTips)
        {
            // Open tips are closed before their bars are dropped, so none is left showing over a
            // removed bar.
            tip.IsOpen = false;
        }

        _barTips.Clear();
        _bars.Children.Clear();
        _bars.ColumnDefinitions.Clear();
        for (var i = 0; i < tour.Steps.Count; i++)
        {
            var stepIndex = i;
            _bars.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            // The current bar is 6 px with an 18 px hit cell; the others are 4 px with a 12 px
            // cell.
            var barHeight = i == current ? 6.0 : 4.0;
            var bar = new Border
            {
                Height            = barHeight,
                CornerRadius      = new CornerRadius(3),
                Background        = i == current ? currentBar : otherBar,
                Opacity           = i == current ? 1.0 : 0.45,
                VerticalAlignment = VerticalAlignment.Center,
                Margin            = new Thickness(2, 0, 2, 0)
            };
            var hit = new Grid
            {
                Height     = barHeight * 3,
                Background = new SolidColorBrush(Colors.Transparent),
                Children   = { bar }
            };
            var label = $"Step {i + 1} of {tour.Steps.Count}: {tour.Steps[i].Title}";
            AttachQuickTip(hit, label);
            AutomationProperties.SetName(hit, label);
            AutomationProperties.SetAutomationId(hit, $"TourStepBar{i + 1}");
            hit.Tapped += (_, e) =>
              {
                  e.Handled = true;
                  // Tapping the bar of the step already shown does nothing, so its circles are not
                  // redrawn.
                  if (stepIndex != _index)
                  {
                      Show(stepIndex);
                  }
              };
            Grid.SetColumn(hit, i);
            _bars.Children.Add(hit);
        }
    }

    /// <summary>A quick tool-tip for the step bars: shown on hover and dismissed on a press (a tap is ours, to jump there).</summary>
    private void AttachQuickTip(FrameworkElement target, string text)
    {
        var tip = new ToolTip { Content = text };
        _barTips.Add(tip);
        ToolTipService.SetToolTip(target, tip);
        // A tool-tip must not stay open over a bar the pointer has left, so it is opened and closed by hand.
        ((UIElement)target).PointerEntered  += (_, _) => tip.IsOpen = true;
        ((UIElement)target).PointerExited   += (_, _) => tip.IsOpen = false;
        ((UIElement)target).PointerCanceled += (_, _) => tip.IsOpen = false;
        ((UIElement)target).PointerPressed  += (_, _) => tip.IsOpen = false;
    }

    /// <summary>Shows the step's picture, if it has one, once it is decoded - unless the tour has moved to another step in the meantime.</summary>
    private async Task ShowImageAsync(TeachingTourStepDto step)
    {
        _image.Source     = null;
        _image.Visibility = Visibility.Collapsed;
        var bytes = step.ImageBytes;
        if (bytes == null || bytes.Length == 0)
        {
            return;
        }

        var bitmap = await AvatarImageHelper.ToBitmapImageAsync(bytes);
        // The decode is awaited. If another step is showing by then, its step object differs, and
        // the late bitmap is dropped instead of appearing on the wrong card.
        if (bitmap != null && ReferenceEquals(_tour?.Steps.ElementAtOrDefault(_index), step))
        {
            _image.Source     = bitmap;
            _image.Visibility = Visibility.Visible;
        }
    }

    private async Task ShowStepAsync(TeachingTourStepDto step, int version)
    {
        ClearMarks();
        // The step first selects the control it is about (its select id), so the circle that follows is drawn around what the user is
        // shown. A Select that does nothing (the anchor is not on this screen) is only logged.
        if (!string.IsNullOrEmpty(step.SelectId))
        {
            var selected = Activate(FindAnchor(step.SelectId!));
            if (selected)
            {
                // The settle delay applies only when something was actually selected or invoked.
                await Task.Delay(SelectSettleDelay);
            }
            else
            {
                _logger.LogInformation("Teaching tips: select {SelectId} of tour {TourKey} is not on screen or not selectable.", step.SelectId, _tour?.TourKey);
            }
        }

        // The select may have awaited, so the step is checked again before anything is drawn.
        if (!CurrentStep(version))
        {
            return;
        }

        var rounded = string.Equals(step.Shape, "Rectangle", StringComparison.OrdinalIgnoreCase);
        // A step may circle several controls at once ("a,b,c"); each one that is on screen gets its own hand-drawn circle, a control that
        // is not simply goes unmarked in the log rather than failing the whole step.
        foreach (var id in AnchorIds(step.AnchorId))
        {
            if (FindAnchor(id) is { } anchor)
            {
                AddMark(anchor, rounded);
            }
            else
            {
                _logger.LogInformation("Teaching tips: anchor {AnchorId} of tour {TourKey} is not on screen; no shape for it.", id, _tour?.TourKey);
            }
        }

        // The layer must be visible before Arrange, because Arrange returns early while the layer
        // is hidden.
        _layer.Visibility = Visibility.Visible;
        _cardPopup.IsOpen = true;
        Arrange();
        StartDrawing();

        // The anchor may have moved or finished laying-out after an async select, so re-arrange in a couple of cheap passes.
        foreach (var delayMs in new[] { 150, 400 })
        {
            await Task.Delay(delayMs);
            if (!CurrentStep(version))
            {
                return;
            }

            Arrange();
        }

        // The watch starts only after the re-arrange passes. A step with no marks gets no watch
        // and never pauses by itself.
        WatchAnchors(version);
    }

    /// <summary>
    /// Watches the circled controls while the step's card is shown, so the tour pauses (like it does when the user clicks away) as soon as none
    /// of them is shown any more. A watch from a finished step stops itself on its next tick, and Hide stops it outright.
    /// </summary>
    private void WatchAnchors(int version)
    {
        if (_marks.Count == 0)
        {
            return;
        }

        _watchedVersion = version;
        _anchorWatch ??= _layer.DispatcherQueue.CreateTimer();
        _anchorWatch.Interval   = TimeSpan.FromMilliseconds(250);
        _anchorWatch.IsRepeating = true;
        // Removing the handler before adding it keeps a single subscription when the one timer is
        // reused for later steps.
        _anchorWatch.Tick       -= OnAnchorWatchTick;
        _anchorWatch.Tick       += OnAnchorWatchTick;
        _anchorWatch.Start();
    }

    private async void OnAnchorWatchTick(DispatcherQueueTimer timer, object _)
    {
        // A watch whose step is gone, or whose tour is inactive, stops itself here. Hide also
        // stops the timer directly.
        if (!_active || _watchedVersion != _showVersion || _marks.Count == 0)
        {
            timer.Stop();
            return;
        }

        // Any circled control still laid out and shown keeps the tour going.
        if (_marks.Any(mark => mark.Target is { } target && IsShown(target) && Bounds(target) != null))
        {
            return;
        }

        timer.Stop();
        _logger.LogInformation("Teaching tips: the step's controls left the screen; pausing tour {TourKey}.", _tour?.TourKey);
        // The timer stops before the pause, so a slow save cannot let another tick start a second
        // pause.
        await PauseSafelyAsync();
    }

    /// <summary>Gap between the card and the screen's edge when the step puts the card at an edge or a corner, in px.</summary>
    private const double EdgeMargin = 24;

    /// <summary>How far a loop's ellipse stands out past the drawn bounds' own half-size; the loops are drawn through this ellipse, so they clear the control and read as set around it.</summary>
    private const double LoopSlack = 1.1;

    /// <summary>
    /// The card's spot for the step's position: a corner, the middle of an edge, or the middle of the screen - never next to the control it
    /// talks about; the circles say what each step is about.
    /// </summary>
    private static (double left, double top) CardSpot(string? position, double width, double height, double cardW, double cardH)
    {
        // A position starting with Top or Bottom picks the edge, and one ending in Left or Right
        // picks the side. "Center", or anything else, stays centered. Width 1000 with a 400 card
        // gives left 300.
        var left = (width - cardW) / 2;
        var top  = (height - cardH) / 2;
        var value = position ?? string.Empty;
        if (value.StartsWith("Top", StringComparison.OrdinalIgnoreCase))
        {
            top = EdgeMargin;
        }
        else if (value.StartsWith("Bottom", StringComparison.OrdinalIgnoreCase))
        {
            top = height - cardH - EdgeMargin;
        }

        if (value.EndsWith("Left", StringComparison.OrdinalIgnoreCase))
        {
            left = EdgeMargin;
        }
        else if (value.EndsWith("Right", StringComparison.OrdinalIgnoreCase))
        {
            left = width - cardW - EdgeMargin;
        }

        return (left, top);
    }

    private void Arrange()
    {
        if (!_active || _layer.Visibility != Visibility.Visible)
        {
            return;
        }

        var width  = _layer.ActualWidth;
        var height = _layer.ActualHeight;
        // Before the card is measured its ActualWidth is 0, so the set Width stands in; its height
        // may still be 0. OnCardSizeChanged arranges again once real sizes exist.
        var cardW  = _card.ActualWidth > 0 ? _card.ActualWidth : _card.Width;
        var cardH  = _card.ActualHeight;
        if (width <= 0 || height <= 0)
        {
            return;
        }

        var (left, top) = CardSpot(_position, width, height, cardW, cardH);

        // Each anchor's loop is drawn through an ellipse enlarged past the control's own extent (see LoopBounds), so it clears the control.
        var anchors = _marks.Select(mark => Bounds(mark.Target) is { } rect ? LoopBounds(rect, mark.Rounded) : (Rect?)null).ToList();
        var targets = anchors.Where(rect => rect.HasValue).Select(rect => rect!.Value).ToList();

        if (targets.Count > 0)
        {
            var union = targets.Aggregate(Union);
            // Move the card below (or above) the combined anchor area when it would sit on top of it.
            if (Intersects(Inflate(union, 28), new Rect(left, top, cardW, cardH)))
            {
                // The card goes to whichever side of the anchors has more room. With height 800
                // and anchors spanning 100..300, the room below is 500 and above is 100, so top =
                // min(800 - cardH - 16, 300 + 56). Ties go below.
                top = (height - union.Bottom) >= union.Top ? Math.Min(height - cardH - 16, union.Bottom + CardGap) : Math.Max(16, union.Top - CardGap - cardH);
            }

            // The upper bound is kept at least 16 so that Math.Clamp never gets a max below its
            // min, which would throw. This happens when the card is wider or taller than the
            // layer; the card then sits at 16.
            left = Math.Clamp(left, 16, Math.Max(16, width - cardW - 16));
            top  = Math.Clamp(top, 16, Math.Max(16, height - cardH - 16));
        }

        // The loops open toward the card's middle.
        var card       = new Rect(left, top, cardW, cardH);
        var cardCenter = new Point(left + cardW / 2, top + cardH / 2);

        for (var i = 0; i < _marks.Count; i++)
        {
            var mark = _marks[i];
            if (anchors[i] is not { } loop)
            {
                // A mark whose control is not laid out keeps its pooled strokes but gets no
                // points, so nothing is drawn for it.
                mark.ConnectorPoints = mark.OutlinePoints = [];
                mark.ConnectorLength = mark.OutlineLength = 0;
                continue;
            }

            var center = new Point(loop.X + loop.Width / 2, loop.Y + loop.Height / 2);
            // Dividing by LoopSlack undoes the enlargement LoopBounds applied, leaving the ellipse
            // the stroke is drawn through. For a rounded 100-wide control, LoopBounds gives 2 * 58
            // * 1.1 = 127.6, and 127.6 / 2 / 1.1 = 58.
            var semiX = loop.Width / 2 / LoopSlack;
            var semiY = loop.Height / 2 / LoopSlack;
            // The direction toward the card, measured in the loop's own half-size ellipse.
            var towardCard = Math.Atan2((cardCenter.Y - center.Y) / semiY, (cardCenter.X - center.X) / semiX);
            mark.OutlinePoints = PencilStroke.Loop(center, semiX, semiY, towardCard, mark.Rounded, mark.Seed);
            // The connector is a straight line from the card's edge to where the loop starts (the loop's first point).
            var toward = mark.OutlinePoints[0];
            mark.ConnectorPoints = [RectEdge(card, toward), toward];
            mark.ConnectorLength = PencilStroke.Length(mark.ConnectorPoints);
            mark.OutlineLength   = PencilStroke.Length(mark.OutlinePoints);
        }

        ApplyReveal();
        _cardPopup.HorizontalOffset = left;
        _cardPopup.VerticalOffset   = top;
    }

    /// <summary>
    /// The drawn loop's own bounds, for the card to stand clear of: larger than the control, so a card that had to be moved off the control
    /// does not sit over the stroke either.
    /// </summary>
    private static Rect LoopBounds(Rect control, bool rounded)
    {
        // Rounded loops add a fixed 8 px per side. Other loops scale up and add 5 px: a 100 x 40
        // control gets half-axes 50 * 1.16 + 5 = 63 and 20 * 1.30 + 5 = 31.
        var semiX = rounded ? control.Width / 2 + 8 : control.Width / 2 * 1.16 + 5;
        var semiY = rounded ? control.Height / 2 + 8 : control.Height / 2 * 1.30 + 5;
        var cx    = control.X + control.Width / 2;
        var cy    = control.Y + control.Height / 2;
        return new Rect(cx - semiX * LoopSlack, cy - semiY * LoopSlack, semiX * 2 * LoopSlack, semiY * 2 * LoopSlack);
    }

    /// <summary>
    /// An anchor's bounds in the canvas space; for a <see cref="NavigationView"/> the union of its shown items (see <see cref="MenuBounds"/>),
    /// so the circle goes around the menu rather than around the whole view with its content.
    /// </summary>
    private Rect? Bounds(FrameworkElement target)
    {
        if (target is not NavigationView nav)
        {
            return ElementBounds(target);
        }

        return MenuBounds(nav);
    }

    private Rect? MenuBounds(NavigationView nav)
    {
        Rect? bounds = null;
        // Every shown item of this NavigationView (not of a nested one), measured where it now lies.
        foreach (var element in Descendants(nav))
        {
            // Items of a nested NavigationView are left out, because their owner is the nested
            // view and not this one.
            if (element is not NavigationViewItem item ||
                item.ActualWidth <= 0 || item.ActualHeight <= 0 ||
                OwnerNavigationView(item) != nav || !IsShown(item) ||
                ElementBounds(item) is not { } rect)
            {
                continue;
            }

            bounds = bounds is { } current ? Union(current, rect) : rect;
        }

        // With no measurable items, the whole view's bounds are used.
        return bounds ?? ElementBounds(nav);
    }

    /// <summary>The NavigationView an element's visual tree belongs to, or null.</summary>
    private static NavigationView? OwnerNavigationView(DependencyObject element)
    {
        for (var parent = VisualTreeHelper.GetParent(element); parent != null; parent = VisualTreeHelper.GetParent(parent))
        {
            if (parent is NavigationView nav)
            {
                return nav;
            }
        }

        return null;
    }

    /// <summary>An element's own bounds in the canvas space, or null when it is not laid out.</summary>
    private Rect? ElementBounds(FrameworkElement target)
    {
        if (target.XamlRoot == null || target.ActualWidth <= 0 || target.ActualHeight <= 0)
        {
            return null;
        }

        try
        {
            // TransformToVisual throws ArgumentException when the element is not in the layer's
            // tree; that case counts as not laid out.
            return target.TransformToVisual(_layer).TransformBounds(new Rect(0, 0, target.ActualWidth, target.ActualHeight));
        }
        catch (ArgumentException)
        {
            return null;
        }
    }

    /// <summary>The controls a step circles, split from its comma-separated <see cref="TeachingTourStepDto.AnchorId"/>.</summary>
    internal static IEnumerable<string> AnchorIds(string? anchor) => (anchor ?? string.Empty).Split(',', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);

    /// <summary>
    /// Takes the next stroke of the pool (or makes one and adds it to the layer when the pool is used up) and resets it.
    /// </summary>
    private Polyline TakePencil(double thickness)
    {
        // A new stroke is made and added to the layer only when every pooled stroke is in use. The
        // pool never shrinks, so a step with many marks leaves that many strokes for later steps.
        if (_pencilsInUse == _pencilPool.Count)
        {
            var brush = Application.Current.Resources.TryGetValue("SystemFillColorCautionBrush", out var value) && value is Brush resolved ? resolved : new SolidColorBrush(Colors.DarkGoldenrod);
            var created  = new Polyline { Stroke = brush, StrokeLineJoin = PenLineJoin.Round, StrokeStartLineCap = PenLineCap.Round, StrokeEndLineCap = PenLineCap.Round, IsHitTestVisible = false };
            _layer.Children.Add(created);
            _pencilPool.Add(created);
        }

        var stroke = _pencilPool[_pencilsInUse++];
        stroke.StrokeThickness = thickness;
        // A new collection replaces the points instead of clearing the old one, so nothing else
        // holding the old collection sees it change.
        stroke.Points = new PointCollection();
        return stroke;
    }

    /// <summary>
    /// Forces one repaint of the layer without changing its content: the opacity goes to 0.995 for a frame (which looks the same as 1.0), then
    /// back on the next dispatcher pass, so the marks are not left dimmed.
    /// </summary>
    private void RepaintLayer()
    {
        // The layer goes to 0.995 and is set back to 1 on the next dispatcher pass, so emptied
        // strokes repaint without the marks staying dimmed.
        _layer.Opacity = 0.995;
        _layer.DispatcherQueue.TryEnqueue(() => _layer.Opacity = 1);
    }

    /// <summary>Marks an anchor with the tip's hand-drawn highlight: a loop around it and a short connector from the card to the loop (<see cref="Arrange"/>).</summary>
    private void AddMark(FrameworkElement target, bool rounded)
    {
        var outline   = TakePencil(2.5);
        var connector = TakePencil(2.0);
        // The seed depends on the tour, the step and the control's automation id, so the same step
        // draws the same loop. HashCode.Combine is seeded per process, so the shape is stable only
        // within one run.
        var seed     = HashCode.Combine(_tour?.TourKey, _index, AutomationProperties.GetAutomationId(target));
        // A NavigationView is always drawn rounded, whatever the step's Shape says.
        _marks.Add(new Mark(target, rounded || target is NavigationView, seed, outline, connector));
    }
    private void ClearMarks()
    {
        // The pool's strokes go empty in place: nothing is built or dropped per step.
        StopDrawing();
        foreach (var stroke in _pencilPool)
        {
            stroke.Points = new PointCollection();
        }

        _pencilsInUse = 0;
        _marks.Clear();
        RepaintLayer();
    }

    /// <summary>Restarts the drawing: every mark is drawn in from the start over <see cref="DrawDuration"/> (<see cref="ApplyReveal"/>).</summary>
    private void StartDrawing()
    {
        // The clock restarts for each step, so every step draws its marks from nothing again.
        _drawClock.Restart();
        if (_drawTimer == null)
        {
            _drawTimer      = _layer.DispatcherQueue.CreateTimer();
            _drawTimer.Interval = TimeSpan.FromMilliseconds(16);

            _drawTimer.IsRepeating = true;

            _drawTimer.Tick += OnDrawTick;
        }

        _drawing = true;
        _drawTimer.Start();
        ApplyReveal();
    }

    private void StopDrawing()
    {
        if (!_drawing)
        {
            return;
        }

        _drawing = false;
        _drawClock.Stop();
        _drawTimer?.Stop();
    }

    private void OnDrawTick(DispatcherQueueTimer sender, object e)
    {
        if (ApplyReveal())
        {
            StopDrawing();
        }
    }

    /// <summary>
    /// Shows each mark's strokes up to where the drawing has reached: the connector fully first, then the loop.
    /// </summary>
    /// <returns>True once every stroke is drawn in full (and the timer can stop).</returns>
    private bool ApplyReveal()
    {
        // When no drawing is running, the marks are shown finished.
        var progress = _drawing ? Math.Min(1.0, _drawClock.Elapsed.TotalSeconds / DrawDuration.TotalSeconds) : 1;
        foreach (var mark in _marks)
        {
            // One length budget covers both strokes. The connector uses it first, and the loop
            // receives what remains, which stays negative until the connector is complete. At the
            // end, double.MaxValue makes sure rounding never leaves a stroke cut short.
            var drawn = progress >= 1 ? double.MaxValue : progress * (mark.ConnectorLength + mark.OutlineLength);
            mark.Connector.Points = PencilStroke.Reveal(mark.ConnectorPoints, drawn);
            mark.Outline.Points   = PencilStroke.Reveal(mark.OutlinePoints, drawn - mark.ConnectorLength);
        }

        return progress >= 1;
    }

    /// <summary>The smallest rectangle holding both rectangles.</summary>
    private static Rect Union(Rect a, Rect b)
    {
        var left = Math.Min(a.Left, b.Left);
        var top  = Math.Min(a.Top, b.Top);
        return new Rect(left, top, Math.Max(a.Right, b.Right) - left, Math.Max(a.Bottom, b.Bottom) - top);
    }

    /// <summary>The rectangle grown by <paramref name="by"/> on every side.</summary>
    private static Rect Inflate(Rect r, double by) => new(r.X - by, r.Y - by, r.Width + 2 * by, r.Height + 2 * by);

    /// <summary>Whether the two rectangles overlap.</summary>
    private static bool Intersects(Rect a, Rect b) => a.Left < b.Right && b.Left < a.Right && a.Top < b.Bottom && b.Top < a.Bottom;

    /// <summary>Where a line from the rectangle's middle toward <paramref name="toward"/> leaves the rectangle.</summary>
    private static Point RectEdge(Rect rect, Point toward)
    {
        var cx = rect.X + rect.Width / 2;
        var cy = rect.Y + rect.Height / 2;
        var dx = toward.X - cx;
        var dy = toward.Y - cy;
        // A target at the card's middle has no direction; the middle is returned rather than
        // dividing by a zero offset.
        if (Math.Abs(dx) < 0.001 && Math.Abs(dy) < 0.001)
        {
            return new Point(cx, cy);
        }

        // The smaller scale is where the ray first crosses a side. For a 200 x 100 card with dx =
        // 200 and dy = 50, the scales are 0.5 and 1, so the edge point is (cx + 100, cy + 25).
        var scale = Math.Min(Math.Abs(dx) > 0.001 ? rect.Width / 2 / Math.Abs(dx) : double.MaxValue, Math.Abs(dy) > 0.001 ? rect.Height / 2 / Math.Abs(dy) : double.MaxValue);
        return new Point(cx + dx * scale, cy + dy * scale);
    }

    /// <summary>
    /// One circled control: its hand-drawn highlight - a short connector and a loop around it (see <see cref="Arrange"/>) - and the points of both
    /// strokes (a control that is off screen has none).
    /// </summary>
    private sealed class Mark(FrameworkElement target, bool rounded, int seed, Polyline outline, Polyline connector)
    {
        public FrameworkElement Target { get; } = target;

        /// <summary>Whether the loop is drawn as a rounded shape.</summary>
        public bool Rounded { get; } = rounded;

        /// <summary>The drawing's seed, stable per step so the same step draws the same way each time.</summary>
        public int Seed { get; } = seed;

        /// <summary>The loop around the control, drawn after the connector.</summary>
        public Polyline Outline { get; } = outline;

        /// <summary>The short stroke from the card to the loop's opening, drawn first.</summary>
        public Polyline Connector { get; } = connector;

        /// <summary>The connector's points, from the card's edge to the loop's opening, drawn before <see cref="OutlinePoints"/>.</summary>
        public List<Point> ConnectorPoints { get; set; } = [];

        /// <summary>The whole loop's points, from its opening along, drawn after the connector.</summary>
        public List<Point> OutlinePoints { get; set; } = [];

        /// <summary>The connector's total length.</summary>
        public double ConnectorLength { get; set; }

        /// <summary>The loop's total length.</summary>
        public double OutlineLength { get; set; }
    }

    #region When to pause

    /// <summary>
    /// Elements whose presses must not pause the tour (see <see cref="OnPagePointerPressed"/>); when it returns true for the pressed element,
    /// the press is left alone.
    /// </summary>
    public Func<DependencyObject, bool>? IsPressExempt { get; set; }

    /// <summary>A press anywhere outside the card pauses the tour, unless <see cref="IsPressExempt"/> exempts it.</summary>
    private async void OnPagePointerPressed(object sender, PointerRoutedEventArgs e)
    {
        if (!_active || _layer.Visibility != Visibility.Visible)
        {
            return;
        }

        // The exemption is checked first, so an exempt press never pauses the tour, even outside
        // the card.
        if (e.OriginalSource is DependencyObject element && (IsPressExempt?.Invoke(element) == true))
        {
            return;
        }

        var inCard = e.GetCurrentPoint(_card).Position;
        // The press is measured in the card's own coordinates. Anything inside 0..ActualWidth by
        // 0..ActualHeight belongs to the card and does not pause.
        if (inCard.X >= 0 && inCard.Y >= 0 && inCard.X <= _card.ActualWidth && inCard.Y <= _card.ActualHeight)
        {
            return;
        }

        var onAnchor = e.OriginalSource is DependencyObject source && IsOnCircledControl(source);
        try
        {
            await PauseAsync(onAnchor);
        }
        catch (Exception exception)
        {
            _logger.LogWarning(exception, "Teaching tips: pausing the tour failed.");
        }
    }

    /// <summary>
    /// True when the press landed on one of the controls the current step circles. A circled editable box (a text, password, rich edit or
    /// auto-suggest box) does not count.
    /// </summary>
    private bool IsOnCircledControl(DependencyObject element)
    {
        // The walk goes from the pressed element up through its visual parents, so a press on any
        // part of a circled control's template counts.
        for (var current = element as DependencyObject; current != null; current = VisualTreeHelper.GetParent(current))
        {
            foreach (var mark in _marks)
            {
                if (ReferenceEquals(mark.Target, current))
                {
                    // The first mark found on the way up decides. Landing inside a circled
                    // editable box counts as not on the anchor, even though the press is on a
                    // circled control.
                    return mark.Target is not (TextBox or PasswordBox or RichEditBox or AutoSuggestBox);
                }
            }
        }

        return false;
    }

    /// <summary>Esc pauses the tour (or, when the tour is shown as the closing tip, closes it).</summary>
    /// <param name="sender">Ignored.</param>
    /// <param name="e">The key event.</param>
    private async void OnPageKeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (e.Key != VirtualKey.Escape || !_active)
        {
            return;
        }

        if (_closeOnly)
        {
            await CloseTipAsync();
        }
        else
        {
            await PauseSafelyAsync();
        }
    }

    /// <summary>
    /// A pause requested by this host rather than by the user (losing an anchor, Esc): a progress save that throws is logged and
    /// dropped, so the call can be a plain fire-and-forget.
    /// </summary>
    private async Task PauseSafelyAsync()
    {
        try
        {
            await PauseAsync();
        }
        catch (Exception exception)
        {
            _logger.LogWarning(exception, "Teaching tips: pausing the tour failed.");
        }
    }

    /// <summary>An end from the card's End or Done button: a progress save that throws is logged and dropped, as in PauseSafelyAsync.</summary>
    private async Task EndSafelyAsync(bool done = false)
    {
        try
        {
            await EndAsync(done);
        }
        catch (Exception exception)
        {
            _logger.LogWarning(exception, "Teaching tips: ending the tour failed.");
        }
    }

    /// <summary>The End button: ends the tour and saves it as finished.</summary>
    private async void OnEndClicked(object _, RoutedEventArgs __) => await EndSafelyAsync();

    private void OnBackClicked(object _, RoutedEventArgs __) => Show(_index - 1);

    private async void OnNextClicked(object _, RoutedEventArgs __)
    {
        // Next on the last step acts as Done and ends the tour as finished.
        if (_tour != null && _index >= _tour.Steps.Count - 1)
        {
            // Done: the tour ends and is marked finished.
            await EndSafelyAsync(done: true);
        }
        else
        {
            Show(_index + 1);
        }
    }

    private async void OnCloseClicked(object _, RoutedEventArgs __) => await CloseTipAsync();

    /// <summary>Re-arrange the circles and the card whenever the page around the anchors resizes.</summary>
    private void OnLayoutSizeChanged(object _, SizeChangedEventArgs __) => Arrange();

    /// <summary>Re-arrange once the card has its real size (it is measured after the popup opens).</summary>
    private void OnCardSizeChanged(object _, SizeChangedEventArgs __) => Arrange();

    /// <summary>Whether a step's card is still on screen, to abandon an await that outlived its step (the version guards every showing's asynchronous drawing).</summary>
    private bool CurrentStep(int version) => _active && version == _showVersion;

    /// <summary>Selects the control (a selector bar item, or through its selection-item pattern) or else invokes it.</summary>
    /// <returns>False when there is no control or it has no interactive part for this type.</returns>
    private static bool Activate(FrameworkElement? element)
    {
        if (element == null)
        {
            return false;
        }

        if (element is SelectorBarItem selectorItem)
        {
            selectorItem.IsSelected = true;

            // A SelectorBarItem is selected directly, without going through its automation peer.
            return true;
        }

        // Through the control's own peer when it has one.
        var peer = FrameworkElementAutomationPeer.FromElement(element) ?? FrameworkElementAutomationPeer.CreatePeerForElement(element);
        if (peer?.GetPattern(PatternInterface.SelectionItem) is ISelectionItemProvider selectionItem)
        {
            selectionItem.Select();

            return true;
        }

        if (peer?.GetPattern(PatternInterface.Invoke) is IInvokeProvider invoke)
        {
            invoke.Invoke();

            return true;
        }

        // A control with neither a selection-item nor an invoke pattern counts as not selectable.
        return false;
    }

    /// <summary>Finds the anchor control by its AutomationProperties.AutomationId under the host's page (or, failing that, by its name), skipping controls that are not actually shown.</summary>
    private FrameworkElement? FindAnchor(string anchor)
    {
        if (string.IsNullOrWhiteSpace(anchor) || _root == null)
        {
            return null;
        }

        var exactShown    = (FrameworkElement?)null;
        var nameShown     = (FrameworkElement?)null;

        // Zero-size elements are skipped. An exact automation id match that is shown wins and ends
        // the search. The name is a fallback only for elements without an automation id, and the
        // first shown one is kept.
        foreach (var element in Descendants(_root).OfType<FrameworkElement>().Where(c => c.ActualWidth > 0 && c.ActualHeight > 0))
        {
            var id = AutomationProperties.GetAutomationId(element);
            if (string.Equals(id, anchor, StringComparison.Ordinal))
            {
                if (!IsShown(element))
                {
                    continue;
                }

                exactShown = element;

                break;
            }

            if (nameShown == null && string.IsNullOrEmpty(id) && string.Equals(element.Name, anchor, StringComparison.Ordinal) && IsShown(element))
            {
                nameShown = element;
            }
        }

        return exactShown ?? nameShown;
    }

    /// <summary>Whether an element is laid out rather than hidden somewhere in its own ancestry by a Visibility of Collapsed.</summary>
    private bool IsShown(FrameworkElement element)
    {
        // Walk up through the element's visual ancestry, stopping where the page takes over.
        for (DependencyObject? current = element; current != null && !ReferenceEquals(current, _root); current = VisualTreeHelper.GetParent(current))
        {
            if (current is UIElement uiElement && uiElement.Visibility == Visibility.Collapsed)
            {
                return false;
            }
        }

        return true;
    }

    /// <summary>Flattens a dependency object tree (the root and all its descendants) with an explicit stack instead of recursion.</summary>
    /// <param name="root">The root.</param>
    private static IEnumerable<DependencyObject> Descendants(DependencyObject root)
    {
        var stack = new Stack<DependencyObject>();
        stack.Push(root);
        while (stack.Count > 0)
        {
            var element = stack.Pop();
            yield return element;
            // Children are pushed in reverse so they pop in their own order, giving a depth-first,
            // pre-order walk.
            for (var i = VisualTreeHelper.GetChildrenCount(element) - 1; i >= 0; i--)
            {
                stack.Push(VisualTreeHelper.GetChild(element, i));
            }
        }
    }

    #endregion
}
