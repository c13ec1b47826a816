/*
 * Draws the strings that tie corkboard cards together and handles tying, relabelling and cutting
 * them. DrawStrings takes pin positions keyed by card id, keeps only links whose two cards both
 * have a pin, and stacks shadows, cords, pin copies, knots and pin handles into StringHitCanvas in
 * that order. A knot's tap opens a flyout that relabels or cuts the string through Api, while the
 * tie menu calls TieCardsAsync. Each successful API call edits _board.Links and then clears
 * _stringSignature. _tieFrom marks a tie drag begun in PinHandle_PointerPressed; while it is set,
 * DrawStrings keeps the existing handles and the rubber string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Microsoft.UI.Xaml.Media.Imaging;
using Windows.Foundation;
using Windows.System;
using Galtaro.Api.Client.Areas.Corkboard;
using Galtaro.Data.Dto.Corkboard;
using Color = Windows.UI.Color;
using UiColors = Microsoft.UI.Colors;

namespace Galtaro.Shell.Presentation.Corkboard;

public sealed partial class CorkboardControl : UserControl
{
    /// <summary>
    /// Only the signature is blanked here; unlike ClearStrings, the canvases and handle map are
    /// left in place.
    /// </summary>
    private void InvalidateStrings() => _stringSignature = string.Empty;

    private void ClearStrings()
    {
        _stringSignature = string.Empty;
        StringCanvas.Children.Clear();
        StringHitCanvas.Children.Clear();
        _pinHandles.Clear();
    }

    private void DrawStrings(Dictionary<int, Point> pins)
    {
        // StringCanvas is always emptied, and every string visual is added to StringHitCanvas
        // instead.
        StringCanvas.Children.Clear();

        if (_tieFrom is null)
        {
            StringHitCanvas.Children.Clear();
            _pinHandles.Clear();
        }
        else
        {
            // Mid-drag, keep the pin handles and the rubber string; only the strings
            // themselves are redrawn.
            foreach (var child in StringHitCanvas.Children.Where(c => c is not Ellipse && c != _tieRubber).ToList())
            {
                // The ToList above snapshots the children so that removing them does not change
                // the collection being enumerated. Every Ellipse survives, pin handles included.
                StringHitCanvas.Children.Remove(child);
            }
        }

        // Links whose two cards both have a pin, drawn with the fainter card's opacity.
        var links = new List<(CorkboardLinkDto Link, Point A, Point B, double Opacity)>();
        foreach (var link in _board.Links)
        {
            // A link is skipped when either card has no entry in pins; _views is then indexed with
            // both ids, so each pinned id needs a view.
            if (!pins.TryGetValue(link.FromCardId, out var a) || !pins.TryGetValue(link.ToCardId, out var b))
            {
                continue;
            }

            // Taking the fainter card means that opacities of 1.0 and 0.5 draw the string at 0.5.
            links.Add((link, a, b, Math.Min(_views[link.FromCardId].Opacity, _views[link.ToCardId].Opacity)));
        }

        // Shadows go under everything (first), then the cords; pin copies go over the
        // strings (after them).
        int strings = 0;
        foreach (var (_, a, b, opacity) in links)
        {
            // Inserting at the running index, rather than appending, puts every string visual
            // ahead of the handles and rubber string kept during a drag, so those stay on top.
            StringHitCanvas.Children.Insert(strings++, TwistedString.Shadow(SagPoints(a, b), opacity));
        }

        foreach (var (_, a, b, opacity) in links)
        {
            // Cords have an opacity floor of 0.3, so a card at 0.1 still gets a cord at 0.3, while
            // its shadow keeps 0.1.
            foreach (var strand in TwistedString.Cord(SagPoints(a, b), Math.Max(0.3, opacity), StringRed))
            {
                StringHitCanvas.Children.Insert(strings++, strand);
            }
        }

        // A card can end several strings; copy its pin once.
        foreach (var id in links.SelectMany(l => new[] { l.Link.FromCardId, l.Link.ToCardId }).Distinct())
        {
            // PinCopy returns null when the pin is not laid out, cannot be transformed, or is
            // covered; such pins get no copy.
            if (PinCopy(_views[id]) is { } pinCopy)
            {
                StringHitCanvas.Children.Insert(strings++, pinCopy);
            }
        }

        // Knots on top, at the point of greatest sag, where the label / cut control sits.
        foreach (var (link, a, b, opacity) in links)
        {
            // Only the knot point is used here; the geometry from Sag is discarded.
            var (_, knot) = Sag(a, b);
            var knotView = BuildKnot(link);
            knotView.Opacity = Math.Max(0.4, opacity);
            // Measuring with unbounded space gives the knot its natural DesiredSize before layout,
            // so it can be centred on the knot point right away.
            knotView.Measure(new Size(double.PositiveInfinity, double.PositiveInfinity));
            Canvas.SetLeft(knotView, knot.X - knotView.DesiredSize.Width / 2);
            Canvas.SetTop(knotView, knot.Y - knotView.DesiredSize.Height / 2);
            StringHitCanvas.Children.Add(knotView);
        }

        // A handle over each pin's head — where you press to start tying.
        if (_tieFrom is not null || IsViewingOther)
        {
            // No new handles are made mid-drag, because the old ones were kept, or when
            // IsViewingOther is true.
            return;
        }

        foreach (var (id, basePosition) in pins)
        {
            // Ids of zero or less never get a handle, which matches the guards in TieCardsAsync
            // and BuildTieMenu.
            if (id <= 0)
            {
                continue;
            }

            // The Tag carries the card view that PinHandle_PointerPressed reads back to start the
            // drag.
            var handle = new Ellipse { Width = 22, Height = 22, Fill = new SolidColorBrush(UiColors.Transparent), Tag = _views[id] };
            AutomationProperties.SetAutomationId(handle, $"CorkCardPinHandle{id}");
            ToolTipService.SetToolTip(handle, "Drag to another card's pin to tie them with a string");
            var head = CorkboardPushpin.HeadCenter(_views[id].PinStyle, _views[id].PinLean);
            double headX = basePosition.X + head.X;
            double headY = basePosition.Y + head.Y;
            // pins holds where the pin's Base point sits, so subtracting Base gives the pin's
            // top-left and adding the head offset gives the head centre. For example, base
            // (100,50), head (8,6) and Base (10,20) give (98,36).
            var headCenter = new Point(headX - CorkboardPushpin.Base.X, headY - CorkboardPushpin.Base.Y);
            Canvas.SetLeft(handle, headCenter.X - 11); // 22x22, centred on the head
            // Horizontally the offset is half the 22 px width, but vertically it is 9, so the
            // handle's centre sits 2 px below the head centre.
            Canvas.SetTop(handle, headCenter.Y - 9);
            handle.PointerPressed += PinHandle_PointerPressed;
            handle.PointerMoved += PinHandle_PointerMoved;
            handle.PointerReleased += PinHandle_PointerReleased;
            handle.PointerCaptureLost += PinHandle_PointerCanceled;
            handle.PointerCanceled += PinHandle_PointerCanceled;
            // Keyed by card id, so a later handle for the same id replaces the entry.
            _pinHandles[id] = handle;
            StringHitCanvas.Children.Add(handle);
        }
    }

    /// <summary>
    /// A copy of a card's pin drawn over the strings, or null when a card above covers the pin.
    /// </summary>
    private FrameworkElement? PinCopy(CorkboardCardView view)
    {
        // A zero ActualWidth means the pin has not been laid out, so there is nothing to place.
        if (view.Pin.ActualWidth <= 0)
        {
            return null;
        }

        Point topLeft;
        try
        {
            // Any exception from the transform, such as the pin not sharing a visual tree with the
            // canvas, is treated as no copy.
            topLeft = view.Pin.TransformToVisual(StringHitCanvas).TransformPoint(new Point(0, 0));
        }
        catch (Exception)
        {
            return null;
        }

        var head = CorkboardPushpin.HeadCenter(view.PinStyle, view.PinLean);
        var tip = new Point(topLeft.X + CorkboardPushpin.Base.X, topLeft.Y + CorkboardPushpin.Base.Y);
        var headCenter = new Point(topLeft.X + head.X, topLeft.Y + head.Y);

        // No copy when a card drawn above covers the pin anywhere from tip to head.
        Point[] sample =
        [
            tip,
            new Point((tip.X * 2 + headCenter.X) / 3, (tip.Y * 2 + headCenter.Y) / 3),
            new Point((tip.X + headCenter.X * 2) / 3, (tip.Y + headCenter.Y * 2) / 3),
            headCenter,
        ];
        // The four samples are the tip, the points one and two thirds of the way to the head, and
        // the head itself. Only views with a strictly higher ZIndex count as above, so cards with
        // an equal z-index never hide the pin.
        int zIndex = Canvas.GetZIndex(view);
        foreach (var other in _views.Values)
        {
            if (other == view || Canvas.GetZIndex(other) <= zIndex || other.ActualWidth <= 0)
            {
                continue;
            }

            // TransformBounds gives the axis-aligned box around the card in canvas coordinates,
            // which is larger than a rotated card, so covering is tested against that box.
            var bounds = other.TransformToVisual(StringHitCanvas)
                .TransformBounds(new Rect(0, 0, other.ActualWidth, other.ActualHeight));
            if (sample.Any(bounds.Contains))
            {
                return null;
            }
        }

        var copy = CorkboardPushpin.Build(view.PinColor, view.PinStyle, view.PinLean, view.IsSmileyPin);
        // The margin is zeroed so that Canvas.Left and Top place the copy exactly over the
        // original pin's top-left.
        copy.Margin = new Thickness(0);
        copy.Opacity = view.Opacity;
        Canvas.SetLeft(copy, topLeft.X);
        Canvas.SetTop(copy, topLeft.Y);
        return copy;
    }

    /// <summary>
    /// The string's sample points along the quadratic sag curve, walked in equal steps.
    /// </summary>
    private static List<Point> SagPoints(Point a, Point b)
    {
        var c = SagControl(a, b);
        double distance = Math.Sqrt(Math.Pow(b.X - a.X, 2) + Math.Pow(b.Y - a.Y, 2));
        // For example, a distance of 100 gives 70 steps and 71 points, and a distance of 0 gives
        // 20 steps. The steps are equal in t, not in arc length.
        var steps = Math.Max(8, (int)((distance + 40) / 2));
        var points = new List<Point>(steps + 1);
        for (int i = 0; i <= steps; i++)
        {
            // This is the Bernstein form of the quadratic Bezier: (1-t)²a + 2(1-t)t·c + t²b.
            double t = i / (double)steps, u = 1 - t;
            points.Add(new Point(
                u * u * a.X + 2 * u * t * c.X + t * t * b.X,
                u * u * a.Y + 2 * u * t * c.Y + t * t * b.Y));
        }

        return points;
    }

    /// <summary>
    /// The bezier control point of the sag: the midpoint of the two pins, lowered by the sag.
    /// </summary>
    private static Point SagControl(Point a, Point b)
    {
        // A taut line for nearby pins, a deeper one for distant pins.
        double distance = Math.Sqrt(Math.Pow(b.X - a.X, 2) + Math.Pow(b.Y - a.Y, 2));
        // Because y grows downward, a positive sag lowers the curve. A distance of 100 sags 22,
        // and from a distance of 500 onward the sag is capped at 70.
        double sag = Math.Min(70, 10 + distance * 0.12);
        return new Point((a.X + b.X) / 2, (a.Y + b.Y) / 2 + sag);
    }

    private static (Geometry Geometry, Point Knot) Sag(Point a, Point b)
    {
        var c = SagControl(a, b);
        var figure = new PathFigure { StartPoint = a, IsFilled = false, IsClosed = false };
        figure.Segments.Add(new QuadraticBezierSegment { Point1 = c, Point2 = b });
        var geometry = new PathGeometry();
        geometry.Figures.Add(figure);

        // Quadratic midpoint: where the knot sits.
        var knot = new Point(0.25 * a.X + 0.5 * c.X + 0.25 * b.X, 0.25 * a.Y + 0.5 * c.Y + 0.25 * b.Y);
        return (geometry, knot);
    }

    // ---- The knot: where a string's strands meet, carrying its label and cut control ----

    private FrameworkElement BuildKnot(CorkboardLinkDto link)
    {
        FrameworkElement knot;
        // A labelled string gets a red tag whose text is trimmed to 180 px, while an unlabelled
        // one gets a 12 px dot with a darker rim.
        if (!string.IsNullOrWhiteSpace(link.Label))
        {
            knot = new Border
            {
                CornerRadius = new CornerRadius(3),
                Padding = new Thickness(6, 1, 6, 2),
                Background = CorkboardUi.Brush(StringRed),
                MaxWidth = 180,
                Child = new TextBlock
                {
                    Text = link.Label,
                    FontSize = 11,
                    Foreground = new SolidColorBrush(UiColors.White),
                    TextTrimming = TextTrimming.CharacterEllipsis,
                },
            };
        }
        else
        {
            knot = new Border
            {
                Width = 12,
                Height = 12,
                CornerRadius = new CornerRadius(6),
                Background = CorkboardUi.Brush(StringRed),
                BorderBrush = CorkboardUi.Brush(CorkboardUi.Darken(StringRed, 0.35)),
                BorderThickness = new Thickness(1),
            };
        }

        AutomationProperties.SetAutomationId(knot, $"CorkString{link.Id}");
        AutomationProperties.SetName(knot, string.IsNullOrWhiteSpace(link.Label) ? "String" : $"String: {link.Label}");
        ToolTipService.SetToolTip(knot, string.IsNullOrWhiteSpace(link.Label) ? "Label or cut this string" : link.Label);
        knot.Tapped += (_, e) =>
        {
            // The tap is marked handled even when IsViewingOther is true, so it does not bubble
            // past the knot in either case.
            e.Handled = true;
            if (!IsViewingOther)
            {
                ShowStringFlyout(link, knot);
            }
        };

        return knot;
    }

    private void ShowStringFlyout(CorkboardLinkDto link, FrameworkElement anchor)
    {
        var box = new TextBox
        {
            Text = link.Label ?? string.Empty,
            PlaceholderText = "Label (optional)",
            MaxLength = 100,
            Width = 220,
        };
        AutomationProperties.SetAutomationId(box, "CorkStringLabelBox");

        // Save uses the accent style when the app defines one.
        var save = new Button { Content = "Save label" };
        // The style is used only when the key exists in the application resources and holds a
        // Style; otherwise the default button look stays.
        if (Application.Current.Resources.TryGetValue("AccentButtonStyle", out var accentButtonStyle)
            && accentButtonStyle is Style accentButtonStyleTyped)
        {
            save.Style = accentButtonStyleTyped;
        }

        AutomationProperties.SetAutomationId(save, "CorkStringSave");
        var cut = new Button { Content = "Cut string" };
        AutomationProperties.SetAutomationId(cut, "CorkStringCut");
        var buttons = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8, HorizontalAlignment = HorizontalAlignment.Right };
        buttons.Children.Add(cut);
        buttons.Children.Add(save);
        var panel = new StackPanel { Spacing = 8 };
        panel.Children.Add(new TextBlock { Text = TieCaption(link), TextWrapping = TextWrapping.Wrap, MaxWidth = 240, Opacity = 0.75, FontSize = 12 });
        panel.Children.Add(box);
        panel.Children.Add(buttons);

        var flyout = new Flyout { Content = panel, Placement = FlyoutPlacementMode.Bottom };
        // The flyout is hidden before the await, and the label is read from box.Text at the moment
        // of the click.
        save.Click += async (_, _) =>
        {
            flyout.Hide();
            await RelabelStringAsync(link, box.Text);
        };
        box.KeyDown += async (_, e) =>
        {
            // Only Enter submits; other keys reach the box unhandled.
            if (e.Key != VirtualKey.Enter)
            {
                return;
            }

            e.Handled = true;
            flyout.Hide();
            await RelabelStringAsync(link, box.Text);
        };
        cut.Click += async (_, _) =>
        {
            flyout.Hide();
            await CutStringAsync(link);
        };
        flyout.ShowAt(anchor);
    }

    private string TieCaption(CorkboardLinkDto link)
    {
        // A missing card or a null title both fall back to "a card".
        string Title(int id) => _board.Cards.FirstOrDefault(c => c.Id == id)?.Title ?? "a card";
        return $"Ties “{Title(link.FromCardId)}” to “{Title(link.ToCardId)}”";
    }

    private async Task RelabelStringAsync(CorkboardLinkDto link, string label)
    {
        try
        {
            // The label is trimmed, so a whitespace-only entry is sent as an empty string.
            var updated = await Api.RelabelLinkAsync(link.Id, label.Trim());
            int index = _board.Links.FindIndex(l => l.Id == link.Id);
            // If the link has left the list meanwhile, the reply is dropped, but the strings are
            // still invalidated.
            if (index >= 0)
            {
                _board.Links[index] = updated;
            }

            InvalidateStrings();
        }
        catch (Exception ex)
        {
            // On failure, _board.Links is left unchanged and the strings are not invalidated.
            ShowError("The string's label could not be saved", ex);
        }
    }

    private async Task CutStringAsync(CorkboardLinkDto link)
    {
        try
        {
            await Api.CutLinkAsync(link.Id);
            // Local removal happens only after the API call returns, so a failed cut leaves the
            // string drawn.
            _board.Links.RemoveAll(l => l.Id == link.Id);
            InvalidateStrings();
        }
        catch (Exception ex)
        {
            ShowError("The string could not be cut", ex);
        }
    }

    private async Task TieCardsAsync(CorkboardCardDto from, CorkboardCardDto to)
    {
        // Unsaved cards (ids of zero or less) and self-ties return without any API call.
        if (from.Id <= 0 || to.Id <= 0 || from.Id == to.Id)
        {
            return;
        }

        try
        {
            var link = await Api.TieAsync(new CorkboardLinkSaveDto { FromCardId = from.Id, ToCardId = to.Id });
            // Removing any row with the same id before adding keeps a repeated tie from listing
            // the link twice.
            _board.Links.RemoveAll(l => l.Id == link.Id);
            _board.Links.Add(link); // a repeated tie returns the existing row
            InvalidateStrings();
        }
        catch (Exception ex)
        {
            ShowError("The cards could not be tied", ex);
        }
    }

    private MenuFlyoutSubItem BuildTieMenu(CorkboardCardDto card)
    {
        var menu = new MenuFlyoutSubItem { Text = "Tie to..." };
        AutomationProperties.SetAutomationId(menu, "CorkMenuTie");
        // The set holds the far end of every link that touches this card, so cards already tied to
        // it drop out of the menu.
        var tied = _board.Links
            .Where(l => l.FromCardId == card.Id || l.ToCardId == card.Id)
            .Select(l => l.FromCardId == card.Id ? l.ToCardId : l.FromCardId)
            .ToHashSet();
        // Candidates come from the card views, not from _board.Cards, and are ordered by title,
        // case-insensitively in the current culture.
        var others = _views.Values.Select(v => v.Card)
            .Where(c => c.Id > 0 && c.Id != card.Id && !tied.Contains(c.Id))
            .OrderBy(c => c.Title, StringComparer.CurrentCultureIgnoreCase)
            .ToList();
        foreach (var other in others)
        {
            var entry = new MenuFlyoutItem { Text = string.IsNullOrWhiteSpace(other.Title) ? $"Card {other.Id}" : other.Title };
            AutomationProperties.SetAutomationId(entry, $"CorkMenuTie{other.Id}");
            entry.Click += async (_, _) => await TieCardsAsync(card, other);
            menu.Items.Add(entry);
        }

        // The items are built regardless; the submenu is disabled for unsaved cards, in narrow
        // mode, while IsViewingOther is true, or when no candidates remain.
        menu.IsEnabled = card.Id > 0 && !_isNarrow && !IsViewingOther && others.Count > 0;
        return menu;
    }

    private void PinHandle_PointerPressed(object sender, PointerRoutedEventArgs e)
    {
        if (sender is not Ellipse {Tag: CorkboardCardView view})
        {
            return;
        }

        // A right-button press returns without starting a drag and leaves the event unhandled.
        if (e.GetCurrentPoint(this).Properties.IsRightButtonPressed)
        {
            return;
        }

        _tieFrom = view;
        _tieMoved = false;
        // The start point is in StringCanvas coordinates, not in the control's coordinates used
        // for the button check above.
        _tieStart = e.GetCurrentPoint(StringCanvas).Position;
        ((Ellipse)sender).CapturePointer(e.Pointer);
        // Marking the event handled, with the pointer captured just above, keeps the press from
        // reaching the card beneath.
        e.Handled = true;
    }
}
