/*
 * Shows a bordered popup with tooltip content for the appointment under the pointer, placed beside
 * the pointer and kept inside the visible viewport. The constructor puts the popup into the
 * overlay panel. Show rebuilds and measures the content on each call, then places and opens it,
 * and Hide closes it. When Scroll is unset, placement uses a zero scroll offset and the overlay's
 * actual size.
 */
using System;
using Windows.Foundation;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Galtaro.Components.Scheduler.Models;

namespace Galtaro.Components.Scheduler.Rendering;

/// Popup-based tooltip shown for the appointment under the pointer.
internal sealed class HoverCard
{
    private readonly FrameworkElement _overlay;
    private readonly SchedulerPalette _palette;
    private readonly AppointmentTemplating _templating;
    private readonly Popup _popup = new();

    public HoverCard(Panel overlay, SchedulerPalette palette, AppointmentTemplating templating)
    {
        _overlay = overlay;
        _palette = palette;
        _templating = templating;
        // The popup is added once here and reused; later calls only swap its Child.
        overlay.Children.Add(_popup);
    }

    /// The scheduler's scroll viewer, so the hover card is kept inside its visible
    /// viewport (a hover popup near an edge is otherwise clipped by the viewport).
    public ScrollViewer? Scroll { get; set; }

    public void Hide() => _popup.IsOpen = false;

    public void Show(AppointmentModel? appointment, Point pt)
    {
        if (appointment is null)
        {
            // A null appointment means nothing is hovered, so any open card is closed.
            Hide();
            return;
        }

        var border = new Border
        {
            Background = _palette.SurfaceBackground,
            BorderBrush = _palette.EventBorder,
            BorderThickness = new Thickness(1),
            CornerRadius = new CornerRadius(6),
            Padding = new Thickness(10, 8, 10, 8),
            MaxWidth = 360,
            Child = EventBlockFactory.BuildTooltipContent(appointment, _palette, _templating),
        };

        _popup.Child = border;
        // The new border has not been laid out, so it is measured at its maximum width with
        // unbounded height. DesiredSize then gives the wrapped size needed for placement.
        border.Measure(new Size(border.MaxWidth, double.PositiveInfinity));
        var size = border.DesiredSize;

        // Fit within the scheduler viewport: prefer right of pointer, flip if off-screen, clamp.
        var scrollX = Scroll?.HorizontalOffset ?? 0;
        var scrollY = Scroll?.VerticalOffset ?? 0;
        // Falls back to the overlay's size when there is no scroll viewer or its viewport has not
        // been measured yet (zero).
        var viewW = Scroll is { ViewportWidth: > 0 } ? Scroll.ViewportWidth : _overlay.ActualWidth;
        var viewH = Scroll is { ViewportHeight: > 0 } ? Scroll.ViewportHeight : _overlay.ActualHeight;

        var x = pt.X + 16;
        if (x + size.Width > scrollX + viewW)
        {
            // Flips the card to the left of the pointer. With pt.X = 900, width 300 and viewport
            // 0–1000, 916 + 300 > 1000, so x = 900 − 16 − 300 = 584.
            x = pt.X - 16 - size.Width;
        }

        // Keeps a 2-pixel margin inside the viewport. If the card is wider than the viewport, Max
        // wins and the left edge is pinned at scrollX + 2.
        x = Math.Max(scrollX + 2, Math.Min(x, scrollX + viewW - size.Width - 2));

        var y = pt.Y + 8;
        if (y + size.Height > scrollY + viewH)
        {
            y = pt.Y - 8 - size.Height;
        }

        // Same clamp vertically, after the same flip test above the pointer with an 8-pixel gap.
        y = Math.Max(scrollY + 2, Math.Min(y, scrollY + viewH - size.Height - 2));

        _popup.HorizontalOffset = x;
        _popup.VerticalOffset = y;
        // The popup is opened only after both offsets are set.
        _popup.IsOpen = true;
    }
}
