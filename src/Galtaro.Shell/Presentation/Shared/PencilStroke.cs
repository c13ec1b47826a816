using System;
using System.Collections.Generic;
using Microsoft.UI.Xaml.Media;
using Windows.Foundation;

namespace Galtaro.Shell.Presentation.Shared;

/// <summary>
/// Geometry for a hand-drawn outline: a polyline around an ellipse whose
/// radii wobble softly, with a slight random tilt and a growing overshoot
/// so the stroke runs past its starting point.
/// </summary>
public static class PencilStroke
{
    /// <summary>A little over a full turn: the stroke overshoots its start.</summary>
    private const double Turns = 1.2;

    /// <summary>Polyline resolution along the stroke.</summary>
    private const int Segments = 150;

    /// <summary>
    /// A hand-drawn loop around the ellipse starting at <paramref name="startAngle"/>
    /// (radians, clockwise from 3 o'clock, in WinUI's y-down space).
    /// </summary>
    /// <param name="center">Ellipse center.</param>
    /// <param name="rx">Horizontal radius.</param>
    /// <param name="ry">Vertical radius.</param>
    /// <param name="startAngle">Angle of the stroke's start point.</param>
    /// <param name="rounded">True for a rounded-rectangle outline; false for a plain ellipse.</param>
    /// <param name="seed">Stroke seed, so a glyph keeps one stable wobble.</param>
    /// <returns>The polyline.</returns>
    public static List<Point> Loop(Point center, double rx, double ry, double startAngle, bool rounded, int seed)
    {
        // A fixed seed gives the same phases and tilt on every call, so redrawing a glyph
        // reproduces the same wobble.
        var random = new Random(seed);
        var phaseA = random.NextDouble() * Math.PI * 2;
        var phaseB = random.NextDouble() * Math.PI * 2;
        // Tilt lies within ±0.035 rad, about ±2 degrees.
        var tilt = (random.NextDouble() - 0.5) * 0.07;
        var sin = Math.Sin(tilt);
        var cos = Math.Cos(tilt);
        // Exponent 2 gives a plain ellipse; 5 flattens the sides toward a rounded rectangle.
        var power = rounded ? 5.0 : 2.0;

        var points = new List<Point>(Segments + 1);
        // Inclusive bound yields Segments + 1 points, so the last point lands exactly at t = 1.
        for (var i = 0; i <= Segments; i++)
        {
            var t = i / (double)Segments;
            // t runs 0..1, so theta sweeps 1.2 full turns from the start angle.
            var theta = startAngle + t * Turns * Math.PI * 2;
            // Radius wobble stays within 1 ± 0.055 from the two harmonics.
            var flex = 1 + 0.035 * Math.Sin((2 * theta) + phaseA) + 0.02 * Math.Sin((3 * theta) + phaseB);
            // Cubic growth keeps the early loop tight and pushes the overshoot outward: 1.0 at t =
            // 0, 1.025 at t = 0.5, 1.2 at t = 1.
            var overshoot = 1 + (0.2 * t * t * t);

            var cos0 = Math.Cos(theta);
            var sin0 = Math.Sin(theta);
            // Superellipse mapping: sign and abs keep the fractional power defined for negative
            // cosines; with power 2 this reduces to cos itself.
            var superX = Math.Sign(cos0) * Math.Pow(Math.Abs(cos0), 2 / power);
            var superY = Math.Sign(sin0) * Math.Pow(Math.Abs(sin0), 2 / power);

            var localX = rx * flex * overshoot * superX;
            var localY = ry * flex * overshoot * superY;
            points.Add(new Point(
                center.X + (localX * cos) - (localY * sin),
                center.Y + (localX * sin) + (localY * cos)));
        }

        return points;
    }

    /// <summary>Total path length.</summary>
    public static double Length(IReadOnlyList<Point> points)
    {
        var length = 0.0;
        for (var i = 1; i < points.Count; i++)
        {
            length += Distance(points[i - 1], points[i]);
        }

        return length;
    }

    /// <summary>
    /// The portion of the path up to <paramref name="length"/>: the points before
    /// it whole plus a final point cut mid-segment, so the stroke can be drawn
    /// progressively.
    /// </summary>
    public static PointCollection Reveal(IReadOnlyList<Point> points, double length)
    {
        var collection = new PointCollection();
        if (points.Count == 0 || length <= 0)
        {
            return collection;
        }

        collection.Add(points[0]);
        var remaining = length;
        for (var i = 1; i < points.Count; i++)
        {
            var segment = Distance(points[i - 1], points[i]);
            // The cut falls inside this segment; points past it are never added.
            if (segment >= remaining)
            {
                // Guards a zero-length segment (duplicate points) against division by zero.
                var ratio = segment <= 0 ? 0 : remaining / segment;
                collection.Add(new Point(
                    points[i - 1].X + ((points[i].X - points[i - 1].X) * ratio),
                    points[i - 1].Y + ((points[i].Y - points[i - 1].Y) * ratio)));
                return collection;
            }

            collection.Add(points[i]);
            remaining -= segment;
        }

        // A length at or beyond the total returns the whole path.
        return collection;
    }

    /// <summary>Distance between two points.</summary>
    private static double Distance(Point a, Point b)
    {
        return Math.Sqrt(((a.X - b.X) * (a.X - b.X)) + ((a.Y - b.Y) * (a.Y - b.Y)));
    }
}
