namespace Galtaro.Shell.Presentation.Corkboard;

/// <summary>
/// Builds a pushpin inside a `Width` by `Height` canvas.
/// </summary>
public static class CorkboardPushpin
{
    /// <summary>Width of the canvas a pushpin is drawn inside.</summary>
    public const double Width = 64;

    /// <summary>Height of the canvas a pushpin is drawn inside.</summary>
    public const double Height = 34;

    public const double Depth = 8;

    /// <summary>How far the pushpin's canvas rises above the post-it's top edge.</summary>
    public const double Overhang = 20;

    // Lean angles, in degrees, cycled through for thumb pushpins.
    private static readonly double[] ThumbLeans =
    [
        38, -26, 18, 50, -40, 28, -12, 44,
    ];

    /// <summary>
    /// Ball pins always use this one lean, whatever the card number.
    /// </summary>
    private const double BallLean = 38;

    // Length of needle showing between the board point and the head.
    private const double NeedleShow = 4.5;

    /// <summary>
    /// Where the pushpin enters the board, in canvas coordinates.
    /// </summary>
    public static readonly Windows.Foundation.Point Base = new(32, 28);

    // Where the thumb pushpin's point sits in its own unturned canvas.
    private static readonly Windows.Foundation.Point ThumbBase = new(8, 32);
    /// <summary>
    /// Distance from the upper end of the visible needle up to the flat head's top face. Adding
    /// NeedleShow gives 4.5 + 21.4 = 25.9 from the board point, which is why HeadCenter uses CapTop
    /// + 4.5 for thumb pins.
    /// </summary>
    private const double CapTop = 21.4;
    private const double CapBottom = 20;

    /// <summary>Picks which kind of pushpin to drop on this post-it.</summary>
    public static CorkboardPinStyle StyleFor(int cardId) => cardId % 2 == 0
        ? CorkboardPinStyle.Thumb
        : CorkboardPinStyle.Ball;

    /// <summary>How far this post-it's pushpin is turned away from straight up.</summary>
    public static double LeanFor(int cardId, CorkboardPinStyle style) => style switch
    {
        CorkboardPinStyle.Ball => BallLean,
        _ => ThumbLeans[(int)((uint)(cardId / 2) % (uint)ThumbLeans.Length)],
    };

    /// <summary>
    /// Where the head centre lands once this pushpin is turned.
    /// </summary>
    public static Windows.Foundation.Point HeadCenter(CorkboardPinStyle style, double lean) =>
        Along(style == CorkboardPinStyle.Ball ? NeedleShow + 5.5 : CapTop + 4.5, lean);

    /// <summary>
    /// Draws the pushpin turned by the lean, in a grid that sits centred over
    /// the top edge of a post-it.
    /// </summary>
    public static Microsoft.UI.Xaml.Controls.Grid Build(Windows.UI.Color color, CorkboardPinStyle style, double lean, bool smiley = false)
    {
        var canvas = new Microsoft.UI.Xaml.Controls.Canvas { Width = Width, Height = Height };
        // Any style other than Ball draws a thumb pin.
        if (style == CorkboardPinStyle.Ball)
        {
            BuildBall(canvas, color, lean, smiley);
        }
        else
        {
            BuildThumb(canvas, color, lean, smiley);
        }

        // The left margin is 2 * (32 - Base.X), which is 0 while Base.X is 32, so the point stays
        // on the note's centre line. The top margin of -Overhang lifts the canvas 20 above the
        // note's edge, so the point at Base.Y 28 lands 8 inside the note. Hit testing is off so
        // clicks reach the note underneath.
        return new Microsoft.UI.Xaml.Controls.Grid
        {
            Width = Width,
            Height = Height,
            HorizontalAlignment = Microsoft.UI.Xaml.HorizontalAlignment.Center,
            VerticalAlignment = Microsoft.UI.Xaml.VerticalAlignment.Top,
            Margin = new(2 * (32 - Base.X), -Overhang, 0, 0),
            IsHitTestVisible = false,
            Children = { canvas }
        };
    }

    // A thumb pushpin: needle, collar, shaft and flat head drawn upright in a
    // small canvas that is then turned by the lean around its point.
    private static void BuildThumb(Microsoft.UI.Xaml.Controls.Canvas canvas, Windows.UI.Color color, double lean, bool smiley)
    {
        // This equals HeadCenter for a thumb pin: 25.9 along the lean from Base.
        var head = Along(CapTop + 4.5, lean);

        // Soft shadows cast from the board point toward one side of the head.
        var tip = new Windows.Foundation.Point(head.X + 12, Base.Y + ((head.Y - Base.Y) * 0.22) + 7);
        // Two streaks of different widths are layered so the shadow is darker along its middle
        // than at its edges. The tip sits 12 right of the head, and its Y is 22% of the way from
        // the board point toward the head, plus 7 lower, so the shadow falls short and down.
        Streak(canvas, Base, tip, 7, 0.07);
        Streak(canvas, Base, tip, 4.2, 0.08);

        AddCentered(canvas, Shadow(11, 8, 0.08), tip.X, tip.Y);
        AddCentered(canvas, Shadow(4, 2, 0.2), Base.X + 1.2, Base.Y + 0.6);

        // The pin is drawn upright here and turned by the lean afterwards.
        var flat = new Microsoft.UI.Xaml.Controls.Canvas { Width = 16, Height = Height };

        // The upright canvas is 16 wide, so the needle at x 8 runs down its middle. Y grows
        // downward, so "bottom - n" moves up toward the head.
        var sx = ThumbBase.X;
        var sy = ThumbBase.Y;
        // The upper end of the needle, 27.5 down the upright canvas.
        var bottom = sy - NeedleShow;
        var back = Mix(color, Microsoft.UI.Colors.White, 0.35);
        var front = Darken(color, 0.5);

        // The needle, with a thin highlight down its left side.
        flat.Children.Add(new Microsoft.UI.Xaml.Shapes.Line { X1 = sx, Y1 = sy + 0.5, X2 = sx, Y2 = bottom - 3, Stroke = new Microsoft.UI.Xaml.Media.SolidColorBrush(Windows.UI.Color.FromArgb(255, 126, 132, 139)), StrokeThickness = 1.4 });
        flat.Children.Add(new Microsoft.UI.Xaml.Shapes.Line { X1 = sx - 0.3, Y1 = sy, X2 = sx - 0.3, Y2 = bottom - 3, Stroke = new Microsoft.UI.Xaml.Media.SolidColorBrush(Windows.UI.Color.FromArgb(255, 228, 232, 236)), StrokeThickness = 0.5 });

        // The rounded collar where the needle leaves the plastic.
        var rounding = new Microsoft.UI.Xaml.Shapes.Ellipse { Width = 13.5, Height = 10, Fill = Gloss(color, 0.30, 0.38) };
        // The collar's centre sits 4.6 above the needle's upper end, so the collar covers where
        // the needle meets the shaft.
        AddCentered(flat, rounding, sx, bottom - 4.6);

        // The tapered shaft.
        AddPolygon(flat, Across3(back, color, front), (sx - 2.9, bottom - 7), (sx + 2.9, bottom - 7), (sx + 2.4, bottom - 20), (sx - 2.4, bottom - 20));

        // A highlight line along the shaft.
        var edge = new Microsoft.UI.Xaml.Shapes.Line { X1 = sx - 1.4, Y1 = bottom - 8, X2 = sx - 1.2, Y2 = bottom - 20 + 0.5, Stroke = new Microsoft.UI.Xaml.Media.SolidColorBrush(Microsoft.UI.Colors.White), StrokeThickness = 0.9, Opacity = 0.45 };
        flat.Children.Add(edge);

        // The side of the flat head.
        AddPolygon(flat, Across3(back, Darken(color, 0.05), front), (sx - 5.8, bottom - 20), (sx + 5.8, bottom - 20), (sx + 5.8, bottom - CapTop), (sx - 5.8, bottom - CapTop));

        // The underside of the head.
        var ring = new Microsoft.UI.Xaml.Shapes.Ellipse { Width = 11.6, Height = 3.6, Fill = Across3(back, Darken(color, 0.05), front) };
        AddCentered(flat, ring, sx, bottom - 20);

        // The top face of the head, lit from the upper left.
        var gradient = new Microsoft.UI.Xaml.Media.LinearGradientBrush { StartPoint = new(0f, 0f), EndPoint = new(1f, 1f) };
        gradient.GradientStops.Add(new() { Offset = 0, Color = Mix(color, Microsoft.UI.Colors.White, 0.45) });
        gradient.GradientStops.Add(new() { Offset = 1, Color = Darken(color, 0.08) });
        var head2 = new Microsoft.UI.Xaml.Shapes.Ellipse { Width = 11.6, Height = 4, Fill = gradient };
        AddCentered(flat, head2, sx, bottom - CapTop);
        // The smiley goes into the upright canvas before the turn is set, so it leans with the
        // head.
        if (smiley)
        {
            AddSmiley(flat, new(sx, bottom - CapTop));
        }

        // The turn is centred on the needle point (sx, sy). Placing the canvas at Base minus that
        // point, at left 24 and top -4, keeps the point on Base at any lean.
        flat.RenderTransform = new Microsoft.UI.Xaml.Media.RotateTransform { Angle = lean, CenterX = sx, CenterY = sy };
        Microsoft.UI.Xaml.Controls.Canvas.SetLeft(flat, Base.X - sx);
        Microsoft.UI.Xaml.Controls.Canvas.SetTop(flat, Base.Y - sy);
        canvas.Children.Add(flat);
    }

    // A soft shadow oval stretched between two points, a little longer than
    // the distance between them.
    private static void Streak(Microsoft.UI.Xaml.Controls.Canvas canvas, Windows.Foundation.Point from, Windows.Foundation.Point to, double width, double opacity)
    {
        var dx = to.X - from.X;
        var dy = to.Y - from.Y;
        // The width is added so the rounded ends reach past both points. From (0,0) to (3,4) with
        // width 7 gives a length of 12.
        var length = Math.Sqrt(dx * dx + dy * dy) + width;
        AddRotated(canvas, Shadow(length, width, opacity), (from.X + to.X) / 2, (from.Y + to.Y) / 2,
                   Math.Atan2(dy, dx) * 180 / Math.PI);
    }

    // A colour rolled round from the highlight at the top to the shadow at the
    // bottom, offset toward where the light lands.
    private static Microsoft.UI.Xaml.Media.RadialGradientBrush Gloss(Windows.UI.Color color, double spotX, double spotY)
    {
        // GradientOrigin is the bright spot, given relative to the shape's bounds. It is offset
        // from Center so the light looks off-centre.
        var brush = new Microsoft.UI.Xaml.Media.RadialGradientBrush
        {
            Center = new(0.45, 0.42), GradientOrigin = new(spotX, spotY), RadiusX = 0.62, RadiusY = 0.62
        };
        brush.GradientStops.Add(new() { Offset = 0, Color = Mix(color, Microsoft.UI.Colors.White, 0.55) });
        brush.GradientStops.Add(new() { Offset = 0.35, Color = color });
        brush.GradientStops.Add(new() { Offset = 1, Color = Darken(color, 0.45) });
        return brush;
    }

    // A horizontal gradient across a face: middle, left, middle, then right.
    private static Microsoft.UI.Xaml.Media.LinearGradientBrush Across3(Windows.UI.Color left, Windows.UI.Color middle, Windows.UI.Color right)
    {
        var brush = new Microsoft.UI.Xaml.Media.LinearGradientBrush
        {
            StartPoint = new(0, 0.5), EndPoint = new(1, 0.5)
        };
        // The stops run middle, then left at 0.28, then middle again at 0.55, then right. This
        // gives a bright band a little left of centre rather than a plain left-to-right fade.
        brush.GradientStops.Add(new() { Offset = 0.00, Color = middle });
        brush.GradientStops.Add(new() { Offset = 0.28, Color = left });
        brush.GradientStops.Add(new() { Offset = 0.55, Color = middle });
        brush.GradientStops.Add(new() { Offset = 1.00, Color = right });
        return brush;
    }

    // Adds a filled polygon through the given points.
    private static void AddPolygon(Microsoft.UI.Xaml.Controls.Canvas canvas, Microsoft.UI.Xaml.Media.Brush fill, params (double X, double Y)[] points)
    {
        var shape = new Microsoft.UI.Xaml.Shapes.Polygon { Fill = fill };
        foreach (var (x, y) in points)
        {
            shape.Points.Add(new(x, y));
        }

        canvas.Children.Add(shape);
    }

    /// <summary>
    /// A ball pin is drawn straight into the main canvas along the lean, with no separate turned
    /// canvas.
    /// </summary>
    private static void BuildBall(Microsoft.UI.Xaml.Controls.Canvas canvas, Windows.UI.Color color, double lean, bool smiley)
    {
        var head = HeadCenter(CorkboardPinStyle.Ball, lean);

        // Two soft shadows: one where the needle meets the board, one cast by
        // the ball.
        AddRotated(canvas, Shadow(12, 3, 0.15), Base.X + 5, Base.Y + 1.5, 18);
        AddRotated(canvas, Shadow(13, 10, 0.16), head.X + 6, head.Y + 11, 18);

        // The needle is drawn before the ball so the ball covers its end. The ball's centre sits
        // 10 along the lean and its radius is 6.2, so it overlaps the 4.5-long needle.
        Needle(canvas, NeedleShow, lean);

        // The ball head, with a highlight unless it wears a smiley.
        var ball = new Microsoft.UI.Xaml.Shapes.Ellipse
        {
            Width = 12.4,
            Height = 12.4,
            Fill = Dome(color, 0.5, 0.55),
            Stroke = new Microsoft.UI.Xaml.Media.SolidColorBrush(Darken(color, 0.35)),
            StrokeThickness = 0.5
        };
        AddCentered(canvas, ball, head.X, head.Y);
        if (smiley)
        {
            AddSmiley(canvas, head);
        }
        else
        {
            // The shine is left off when there is a smiley so it doesn't cover the face.
            AddRotated(canvas, Shine(4, 2.6), head.X - 2.4, head.Y - 2.6, -35);
        }
    }

    /// <summary>
    /// The line starts at Base, and its round cap softens the end at the board.
    /// </summary>
    private static void Needle(Microsoft.UI.Xaml.Controls.Canvas canvas, double length, double lean)
    {
        var head = Along(length, lean);

        // A grey needle from the board point along the lean.
        canvas.Children.Add(new Microsoft.UI.Xaml.Shapes.Line
        {
            X1 = Base.X, Y1 = Base.Y, X2 = head.X, Y2 = head.Y,
            Stroke = new Microsoft.UI.Xaml.Media.SolidColorBrush(Windows.UI.Color.FromArgb(255, 154, 160, 166)),
            StrokeThickness = 1.1,
            StrokeStartLineCap = Microsoft.UI.Xaml.Media.PenLineCap.Round
        });
    }

    // A translucent black oval.
    private static Microsoft.UI.Xaml.Shapes.Ellipse Shadow(double width, double height, double opacity) => new()
    {
        Width = width,
        Height = height,
        Fill = new Microsoft.UI.Xaml.Media.SolidColorBrush(Microsoft.UI.Colors.Black),
        Opacity = opacity
    };

    /// <summary>
    /// A small white highlight drawn over the ball.
    /// </summary>
    private static Microsoft.UI.Xaml.Shapes.Ellipse Shine(double width, double height) => new()
    {
        Width = width,
        Height = height,
        Fill = new Microsoft.UI.Xaml.Media.SolidColorBrush(Microsoft.UI.Colors.White),
        Opacity = 0.85
    };

    // The ball's sphere shading, with the light shining from the upper left.
    private static Microsoft.UI.Xaml.Media.RadialGradientBrush Dome(Windows.UI.Color color, double lift, double litAt)
    {
        // GradientOrigin is up and left of Center so the brightest spot sits toward the upper
        // left.
        var brush = new Microsoft.UI.Xaml.Media.RadialGradientBrush
        {
            Center = new(0.42, 0.40),
            GradientOrigin = new(0.3, 0.28),
            RadiusX = 0.72,
            RadiusY = 0.72,
        };
        brush.GradientStops.Add(new() { Offset = 0, Color = Mix(color, Microsoft.UI.Colors.White, lift) });
        brush.GradientStops.Add(new() { Offset = litAt, Color = color });
        brush.GradientStops.Add(new() { Offset = 1, Color = Darken(color, 0.3) });
        return brush;
    }

    // A smiley face drawn on the pushpin's head: two little brown marks for
    // the eyes and a curving line for the mouth.
    private static void AddSmiley(Microsoft.UI.Xaml.Controls.Canvas canvas, Windows.Foundation.Point top)
    {
        var ink = new Microsoft.UI.Xaml.Media.SolidColorBrush(Windows.UI.Color.FromArgb(255, 90, 67, 0));
        // The right eye sits 0.6 lower than the left, so the face looks slightly tilted.
        AddCentered(canvas, new Microsoft.UI.Xaml.Shapes.Ellipse { Width = 1.8, Height = 2, Fill = ink }, top.X - 2.2, top.Y - 1.4);
        AddCentered(canvas, new Microsoft.UI.Xaml.Shapes.Ellipse { Width = 1.8, Height = 2, Fill = ink }, top.X + 2.0, top.Y - 0.8);
        // Formatting with the invariant culture keeps a dot as the decimal separator, so the path
        // data parses under any culture. The mouth is a quadratic curve that dips below both of
        // its ends.
        canvas.Children.Add(new Microsoft.UI.Xaml.Shapes.Path
        {
            Stroke = ink,
            StrokeThickness = 1.0,
            StrokeStartLineCap = Microsoft.UI.Xaml.Media.PenLineCap.Round,
            StrokeEndLineCap = Microsoft.UI.Xaml.Media.PenLineCap.Round,
            Data = global::Microsoft.UI.Xaml.Markup.XamlBindingHelper.ConvertValue(typeof(Microsoft.UI.Xaml.Media.Geometry), FormattableString.Invariant($"M {top.X - 3.2},{top.Y + 1} Q {top.X - 0.4},{top.Y + 4} {top.X + 3.0},{top.Y + 1.8}")) as Microsoft.UI.Xaml.Media.Geometry,
        });
    }

    // The point reached s along the lean away from straight up.
    private static Windows.Foundation.Point Along(double s, double lean)
    {
        // Positive leans turn clockwise on screen. With a lean of 0 and s 10 the result is (32,
        // 18). With a lean of 90 and s 10 it is (42, 28).
        var radians = lean * Math.PI / 180;
        return new(Base.X + (Math.Sin(radians) * s), Base.Y - (Math.Cos(radians) * s));
    }

    /// <summary>
    /// Places the element so its centre lands on (x, y), then adds it on top of everything already
    /// in the canvas.
    /// </summary>
    private static void AddCentered(Microsoft.UI.Xaml.Controls.Canvas canvas, Microsoft.UI.Xaml.FrameworkElement element, double x, double y)
    {
        // Centring reads Width and Height, so every element passed here must have both set. An
        // unset size is NaN and would place the element nowhere.
        Microsoft.UI.Xaml.Controls.Canvas.SetLeft(element, x - (element.Width / 2));
        Microsoft.UI.Xaml.Controls.Canvas.SetTop(element, y - (element.Height / 2));
        canvas.Children.Add(element);
    }

    private static void AddRotated(Microsoft.UI.Xaml.Controls.Canvas canvas, Microsoft.UI.Xaml.FrameworkElement element, double x, double y, double angle)
    {
        // The element turns about its own centre, which AddCentered then places at (x, y).
        element.RenderTransformOrigin = new(0.5, 0.5);
        element.RenderTransform = new Microsoft.UI.Xaml.Media.RotateTransform { Angle = angle };
        AddCentered(canvas, element, x, y);
    }

    private static Windows.UI.Color Darken(Windows.UI.Color c, double amount) => CorkboardUi.Darken(c, amount);

    /// <summary>
    /// An amount of 0 returns c and 1 returns with, and c's alpha is always kept. Amounts in 0 to 1
    /// keep each channel within a byte. For example, R 200 mixed toward 255 at 0.35 gives 219.25,
    /// which rounds to 219.
    /// </summary>
    private static Windows.UI.Color Mix(Windows.UI.Color c, Windows.UI.Color with, double amount) =>
        Windows.UI.Color.FromArgb(
            c.A,
            (byte)Math.Round(c.R + ((with.R - c.R) * amount)),
            (byte)Math.Round(c.G + ((with.G - c.G) * amount)),
            (byte)Math.Round(c.B + ((with.B - c.B) * amount)));
}
