/*
 * Builds WinUI shape trees that draw a cord along a polyline. Shadow returns a canvas of two
 * offset black strokes. Cord yields a single canvas with three layers: a slightly darkened main
 * stroke, slanted fiber ticks spaced by arc length, and a lighter highlight offset toward negative
 * Y. Line, Offset, Across and Mix are the helpers both methods use. Every element turns off hit
 * testing so that pointer input reaches whatever lies beneath the cord, and Line reads points[0],
 * so callers must pass at least one point.
 */
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Windows.Foundation;
using Color = Windows.UI.Color;
using Path = Microsoft.UI.Xaml.Shapes.Path;

namespace Galtaro.Shell.Presentation.Corkboard;

/// <summary>Twisted-string rendering primitives for the corkboard's hand-drawn cables and cards.</summary>
internal static class TwistedString
{
    // Stroke pass for every cord: a 2.8 px main line with round caps, then short fiber
    // segments across the run every 3.2 px along its length.
    private const double Thickness = 2.8;
    private const double TwistStep = 3.2;

    /// <summary>Offset, low-opacity duplicate path that reads as a lifted drop shadow.</summary>
    public static UIElement Shadow(IReadOnlyList<Point> points, double opacity)
    {
        Canvas panel = new Canvas { IsHitTestVisible = false };
        // The outer pass is wider, fainter and offset further, giving the shadow a soft edge
        // around the denser inner stroke; both are scaled by the caller's opacity.
        panel.Children.Add(Line(Offset(points, 3, 6), Colors.Black, Thickness + 2.2, 0.08 * opacity));
        panel.Children.Add(Line(Offset(points, 2.2, 4.4), Colors.Black, Thickness, 0.16 * opacity));
        return panel;
    }

    public static IEnumerable<UIElement> Cord(IReadOnlyList<Point> points, double opacity, Color color)
    {
        // This is an iterator, so no elements are built until the caller enumerates the result,
        // and it yields exactly one panel.
        Canvas panel = new Canvas { IsHitTestVisible = false, Opacity = opacity };
        panel.Children.Add(Line(points, CorkboardUi.Darken(color, 0.08), Thickness, 1));

        // Across-run fibers: short segments across the tangent, one every twist step.
        PathGeometry fibers = new PathGeometry();
        double accumulated = 0;
        // Fibers sit at arc lengths 1.6, 4.8, 8.0 and onward. Starting half a step in keeps the
        // first tick off the cord's start cap.
        double nextTwist = TwistStep / 2;
        for (int index = 1; index < points.Count; index++)
        {
            Point start = points[index - 1];
            Point end = points[index];
            double dx = end.X - start.X;
            double dy = end.Y - start.Y;
            double segmentLength = Math.Sqrt((dx * dx) + (dy * dy));

            // A zero-length segment is skipped without adding to accumulated, which also avoids
            // dividing by zero when computing the tangent.
            if (segmentLength < 0.001)
            {
                continue;
            }

            // Unit tangent along the edge, then its counter-clockwise-perpendicular normal;
            // the tangent term leans each fiber along the run.
            double tangentX = dx / segmentLength;
            double tangentY = dy / segmentLength;
            double normalX = -tangentY;
            double normalY = tangentX;

            double length = 1.2;
            // accumulated carries across vertices, so the spacing continues across bends. For
            // segments of length 2 then 5, a tick lands at fraction 0.8 of the first segment and
            // at (4.8 - 2) / 5 = 0.56 of the second; 8.0 lies past 7, so the loop moves on.
            while (nextTwist <= accumulated + segmentLength)
            {
                double fraction = (nextTwist - accumulated) / segmentLength;
                Point cross = new Point(start.X + (dx * fraction), start.Y + (dy * fraction));

                PathFigure figure = new PathFigure
                {
                    StartPoint = new Point(cross.X - (normalX * length) - (tangentX * 1.1), cross.Y - (normalY * length) - (tangentY * 1.1)),
                    IsClosed = false,
                    IsFilled = false,
                };
                figure.Segments.Add(new LineSegment
                {
                    Point = new Point(cross.X + (normalX * length) + (tangentX * 1.1), cross.Y + (normalY * length) + (tangentY * 1.1)),
                });
                fibers.Figures.Add(figure);

                nextTwist += TwistStep;
            }

            accumulated += segmentLength;
        }

        panel.Children.Add(new Path
        {
            Data = fibers,
            Stroke = new SolidColorBrush(CorkboardUi.Darken(color, 0.50)),
            StrokeThickness = 0.9,
            StrokeStartLineCap = PenLineCap.Round,
            StrokeEndLineCap = PenLineCap.Round,
            Opacity = 0.75,
            IsHitTestVisible = false,
        });

        // Specular: a gentle lighter tone along the upper edge, so the rope reads as twisted
        // fiber rather than a painted line.
        panel.Children.Add(Line(Across(points, -0.7), Mix(color, Colors.White, 0.40), 0.7, 0.7));

        yield return panel;
    }

    private static Path Line(IReadOnlyList<Point> points, Color color, double thickness, double opacity)
    {
        // A single figure with one polyline segment is used. Round joins and caps hide the corners
        // between points, and a one-point list gives an empty segment.
        PathFigure figure = new PathFigure { StartPoint = points[0], IsClosed = false, IsFilled = false };
        PolyLineSegment segment = new PolyLineSegment();
        foreach (Point point in points.Skip(1))
        {
            segment.Points.Add(point);
        }

        figure.Segments.Add(segment);
        PathGeometry geometry = new PathGeometry();
        geometry.Figures.Add(figure);

        return new Path
        {
            Data = geometry,
            Stroke = new SolidColorBrush(color),
            StrokeThickness = thickness,
            StrokeStartLineCap = PenLineCap.Round,
            StrokeEndLineCap = PenLineCap.Round,
            StrokeLineJoin = PenLineJoin.Round,
            Opacity = opacity,
            IsHitTestVisible = false,
        };
    }

    private static List<Point> Offset(IReadOnlyList<Point> points, double dx, double dy)
    {
        return points.Select(p => new Point(p.X + dx, p.Y + dy)).ToList();
    }

    private static List<Point> Across(IReadOnlyList<Point> points, double by)
    {
        List<Point> result = new List<Point>(points.Count);
        for (int index = 0; index < points.Count; index++)
        {
            // Neighbors are clamped at both ends, so endpoints take a one-sided direction and
            // interior points take the chord between their two neighbors.
            Point before = points[Math.Max(0, index - 1)];
            Point after = points[Math.Min(points.Count - 1, index + 1)];
            double dx = after.X - before.X;
            double dy = after.Y - before.Y;
            double length = Math.Sqrt((dx * dx) + (dy * dy));
            double normalX;
            double normalY;
            if (length >= 0.001)
            {
                normalX = -dy / length;
                normalY = dx / length;
            }
            else
            {
                // When the neighbors coincide the direction is undefined, so a vertical normal is
                // used; the flip below turns it upward.
                normalX = 0;
                normalY = 1;
            }

            // Always point "up" (negative Y) before scaling.
            if (normalY > 0)
            {
                normalX = -normalX;
                normalY = -normalY;
            }
            // The point moves by -normal * by, so a negative `by` moves it along the
            // upward-pointing normal.
            result.Add(new Point(points[index].X - (normalX * by), points[index].Y - (normalY * by)));
        }

        return result;
    }

    private static Color Mix(Color c, Color with, double amount)
    {
        // Each channel is linearly interpolated and rounded while the alpha of c is kept; with
        // amount 0.4 toward white, a channel of 100 becomes 100 + 155 × 0.4 = 162.
        return Color.FromArgb(
            c.A,
            (byte)Math.Round(c.R + ((with.R - c.R) * amount)),
            (byte)Math.Round(c.G + ((with.G - c.G) * amount)),
            (byte)Math.Round(c.B + ((with.B - c.B) * amount)));
    }
}
