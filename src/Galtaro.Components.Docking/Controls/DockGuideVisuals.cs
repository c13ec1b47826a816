/*
 * Builds the dock guide visuals in code: 30-unit guide buttons that each hold a 22x22 glyph
 * picture, the cross-shaped plate drawn behind them, and the hover state. Buttons and plate paths
 * are top-left aligned, hit-test invisible, and placed by a TranslateTransform rather than by
 * layout. All brushes come from the DockGuidePalette that the caller passes in. Plate also returns
 * its bounds, so a container can be sized with the same PlatePadding.
 */
using System;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Windows.Foundation;

namespace Galtaro.Components.Docking.Controls;

/// <summary>The guides' token-themed look: a surfaced plate and a glyph picture per
/// direction, all built in code from the theme palette.</summary>
internal static class DockGuideVisuals
{
    /// <summary>One guide cell.</summary>
    public const double Cell = 30.0;

    /// <summary>Plate padding around its cells - shared by the container sizing and the
    /// drawn plate so they can't drift.</summary>
    public const double PlatePadding = 4.0;

    /// <summary>
    /// The 20x20 frame placed at (1,1) leaves a one-unit margin inside this size.
    /// </summary>
    private const double GlyphSize = 22.0;

    /// <summary>
    /// x and y become a translate offset, which with Left/Top alignment places the cell relative to
    /// the parent's origin.
    /// </summary>
    public static Border Button(GuideGlyph glyph, DockEdge direction, DockGuidePalette palette,
        double x, double y) =>
        new()
        {
            Width = Cell,
            Height = Cell,
            CornerRadius = new CornerRadius(3),
            BorderThickness = new Thickness(1),
            BorderBrush = DockGuidePalette.Transparent,
            Background = DockGuidePalette.Transparent,
            IsHitTestVisible = false,
            HorizontalAlignment = HorizontalAlignment.Left,
            VerticalAlignment = VerticalAlignment.Top,
            RenderTransform = new TranslateTransform { X = x, Y = y },
            Child = Picture(glyph, direction, palette),
        };

    /// <summary>Hover affordance - exactly one button highlights while pointed.</summary>
    public static void SetHover(Border button, bool hover, DockGuidePalette palette)
    {
        // Only the brushes change, never the one-unit thickness, so hovering does not shift the
        // glyph.
        button.Background = hover ? palette.Hover : DockGuidePalette.Transparent;
        button.BorderBrush = hover ? palette.Landing : DockGuidePalette.Transparent;
    }

    /// <summary>The cross-shaped plate - four corner notches, its arms extruded by their
    /// neighbour-cell counts - relative to its own bounds. Returns the shadow and surface
    /// paths and the bounds.</summary>
    public static (UIElement[] Paths, Rect Bounds) Plate(
        double cx, double cy, int up, int right, int down, int left,
        DockGuidePalette palette)
    {
        // Half a cell plus padding, 15 + 4 = 19, reaches from the centre to the edge of the centre
        // square.
        var pad = Cell / 2.0 + PlatePadding;
        // Each arm grows by one cell per neighbour; for example, left = 2 gives minX = -19 - 60 =
        // -79.
        var minX = -pad - left * Cell;
        var minY = -pad - up * Cell;
        var maxX = pad + right * Cell;
        var maxY = pad + down * Cell;

        // Shifts centre-relative points so that (minX, minY) becomes the path's local origin.
        Point S(double x, double y) => new(x - minX, y - minY);
        // Twelve vertices trace the cross clockwise from the top arm's left corner; an arm with a
        // count of zero collapses onto the square's side.
        var points = new[]
        {
            S(-pad, minY),
            S(pad, minY),
            S(pad, -pad),
            S(maxX, -pad),
            S(maxX, pad),
            S(pad, pad),
            S(pad, maxY),
            S(-pad, maxY),
            S(-pad, pad),
            S(minX, pad),
            S(minX, -pad),
            S(-pad, -pad),
        };
        // Bounds are in the parent's coordinates; with cx = 100 and left = 2, X is 100 - 79 = 21.
        var bounds = new Rect(cx + minX, cy + minY, maxX - minX, maxY - minY);
        // The shadow comes first, so it is drawn beneath the plate, offset by (1.5, 2) and without
        // an outline.
        return ([
            Path(palette.PlateShadow, null, 1.5, 2, points, minX, minY, cx, cy),
            Path(palette.Plate, palette.PlateOutline, 0, 0, points, minX, minY, cx, cy),
        ], bounds);
    }

    /// <summary>A 22x22 picture: a frame (panel bounds) with a title strip, plus the
    /// glyph's bands along the direction's edge - landing bands filled, the rest
    /// outlined.</summary>
    private static Canvas Picture(GuideGlyph glyph, DockEdge direction, DockGuidePalette palette)
    {
        // Centred inside the 30-unit button, which leaves 4 units on each side.
        var canvas = new Canvas
        {
            Width = GlyphSize,
            Height = GlyphSize,
            IsHitTestVisible = false,
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
        };

        void Place(UIElement element, double x, double y)
        {
            Canvas.SetLeft(element, x);
            Canvas.SetTop(element, y);
            canvas.Children.Add(element);
        }

        Place(new Border
        {
            Width = 20,
            Height = 20,
            BorderBrush = palette.Glyph,
            BorderThickness = new Thickness(1.2),
            CornerRadius = new CornerRadius(1.5),
        }, 1, 1);

        // The title strip across the top of the frame.
        Place(Rect(18, 3, palette.Glyph), 2, 2);

        // from and to are fractions of the content area below the title strip, measured inward
        // from the direction's edge; the area runs x 3..19 (16 wide) and y 6.5..19 (12.5 tall).
        // For Left with Band(0, 0.34), the band is x = 3, 5.44 wide and the full 12.5 tall.
        void Band(double from, double to, bool landing)
        {
            var isHorizontal = direction is DockEdge.Left or DockEdge.Right;
            var length = isHorizontal ? 16.0 : 12.5;
            var offset = from * length;
            // Keeps very thin bands at least one unit thick.
            var thickness = Math.Max((to - from) * length, 1.0);
            var bandX = 3.0;
            var bandY = 6.5;
            var bandW = 16.0;
            var bandH = 12.5;
            switch (direction)
            {
                case DockEdge.Left:
                    bandX = 3 + offset;
                    bandW = thickness;
                    break;
                case DockEdge.Right:
                    // Mirrors Left from x = 19; for Right with Band(0, 0.34), bandX = 19 - 5.44 =
                    // 13.56.
                    bandX = 19 - offset - thickness;
                    bandW = thickness;
                    break;
                case DockEdge.Top:
                    bandY = 6.5 + offset;
                    bandH = thickness;
                    break;
                // Covers Bottom and any other edge, measured upward from y = 19.
                default:
                    bandY = 19 - offset - thickness;
                    bandH = thickness;
                    break;
            }

            // Landing bands are filled; the rest are outlined with Step.
            Place(landing ? Rect(bandW, bandH, palette.Landing) : Step(bandW, bandH, palette), bandX, bandY);
        }

        // EdgeOuter fills the band at the edge, EdgeInner fills a middle band between two outlined
        // ones, and Split fills the half at the edge. Any glyph value not listed draws only the
        // frame and the title strip.
        switch (glyph)
        {
            case GuideGlyph.EdgeOuter:
                Band(0, 0.34, landing: true);
                Band(0.46, 1.0, landing: false);
                break;
            case GuideGlyph.EdgeInner:
                Band(0, 0.2, landing: false);
                Band(0.28, 0.58, landing: true);
                Band(0.68, 1.0, landing: false);
                break;
            case GuideGlyph.Split:
                Band(0, 0.5, landing: true);
                break;
            case GuideGlyph.Tab:
                // Tab ignores direction: it fills the whole content area and adds a 7-wide tab
                // over the left of the title strip.
                Place(Rect(16, 12.5, palette.Landing), 3, 6.5);
                Place(Rect(7, 3, palette.Landing), 2, 2);
                break;
            case GuideGlyph.Document:
                Place(Step(12, 9.5, palette), 5, 8);
                // Document is drawn as an outlined inner rectangle, with the whole picture dimmed.
                canvas.Opacity = 0.7;
                break;
        }

        return canvas;
    }

    /// <summary>
    /// Turns the points into one closed, filled figure; the translate puts the local origin at (cx
    /// + minX, cy + minY) plus the shadow offset.
    /// </summary>
    private static Path Path(Brush fill, Brush stroke, double dx, double dy,
        Point[] points, double minX, double minY, double cx, double cy)
    {
        var figure = new PathFigure { StartPoint = points[0], IsClosed = true, IsFilled = true };
        foreach (var point in points.Skip(1))
        {
            figure.Segments.Add(new LineSegment { Point = point });
        }

        var geometry = new PathGeometry();
        geometry.Figures.Add(figure);
        return new Path
        {
            Data = geometry,
            Fill = fill,
            Stroke = stroke,
            StrokeThickness = stroke is null ? 0 : 1,
            StrokeLineJoin = PenLineJoin.Round,
            IsHitTestVisible = false,
            HorizontalAlignment = HorizontalAlignment.Left,
            VerticalAlignment = VerticalAlignment.Top,
            RenderTransform = new TranslateTransform { X = cx + minX + dx, Y = cy + minY + dy },
        };
    }

    /// <summary>A filled rectangle - for the emphasised highlight bands.</summary>
    internal static Border Rect(double w, double h, Brush brush) =>
        new() { Width = w, Height = h, Background = brush };

    /// <summary>
    /// An outlined rectangle in the glyph brush at 0.75 opacity, used for bands that are not
    /// landing targets.
    /// </summary>
    private static Border Step(double w, double h, DockGuidePalette palette) =>
        new() { Width = w, Height = h, BorderBrush = palette.Glyph,
            BorderThickness = new Thickness(1), Opacity = 0.75 };
}
