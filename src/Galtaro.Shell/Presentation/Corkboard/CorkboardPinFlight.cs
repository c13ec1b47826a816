using Microsoft.UI.Dispatching;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.UI.Xaml.Shapes;
using Path = Microsoft.UI.Xaml.Shapes.Path;
using SkiaSharp;
using System;
using System.Linq;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Threading.Tasks;
using Uno.WinUI.Graphics2DSK;
using Windows.Foundation;
using Windows.UI;

namespace Galtaro.Shell.Presentation.Corkboard;

/// <summary>
/// A board note flying its last step. The photograph captured at the drop point is
/// carried along by a webbing stretched from its edges — the image is stretched
/// onto a triangle mesh whose nodes lag behind the note's own, so the picture
/// pulls out into a veil as it moves. On arrival the tile behind the pin pulses
/// once. The capture is taken of a note painted in the surface's own yellow.
/// </summary>
public static class CorkboardPinFlight
{
    private static readonly TimeSpan Duration = TimeSpan.FromMilliseconds(800);
    private static readonly TimeSpan PulseDuration = TimeSpan.FromMilliseconds(380);

    private const int Samples = 40;
    private const double PulseScale = 0.45;

    // How much the near-edge nodes trail the note.
    private const double Lag = 0.45;

    // The Corkboard surface's own yellow and its warm edge, so the flying note
    // reads as the paper it left.
    private static readonly Color NoteYellow = Color.FromArgb(0xFF, 0xFF, 0xE0, 0x66);
    private static readonly Color NoteEdge = Color.FromArgb(0xFF, 0xD9, 0xB8, 0x3A);
    private static readonly Color Ink = Color.FromArgb(0xFF, 0x33, 0x33, 0x33);

    /// <summary>
    /// Disposal is queued at low priority so a render already scheduled for this frame can finish
    /// before the image and paint are released; if no queue is available or enqueueing fails it
    /// disposes at once.
    /// </summary>
    private static void DisposeLater(FlightMesh? mesh)
    {
        if (mesh is null)
        {
            return;
        }

        var queue = DispatcherQueue.GetForCurrentThread();
        if (queue is null || !queue.TryEnqueue(
                DispatcherQueuePriority.Low, mesh.Dispose))
        {
            mesh.Dispose();
        }
    }

    /// <summary>
    /// Flies a paper note from its bounds to <paramref name="landOn"/>, reading
    /// the live bounds of the board brick on every frame so the flight follows
    /// the tiling. Failure quietly does nothing.
    /// </summary>
    public static void Play(
        XamlRoot xamlRoot,
        Rect from,
        Rect fallbackTo,
        string title,
        FrameworkElement? landOn = null)
    {
        // Rectangles under 8 pixels on either side are not worth flying, and a missing root leaves
        // nowhere to draw.
        if (xamlRoot is null || from.Width < 8 || from.Height < 8)
        {
            return;
        }

        // Fire and forget: never let a cosmetic flight break the drop.
        _ = PlayAsync(xamlRoot, from, fallbackTo, title, landOn);
    }

    private static async Task PlayAsync(
        XamlRoot xamlRoot, Rect from, Rect fallbackTo, string title, FrameworkElement? landOn)
    {
        Popup? popup = null;
        FlightMesh? mesh = null;
        try
        {
            var size = xamlRoot.Size;
            var canvas = new Canvas { Width = size.Width, Height = size.Height, IsHitTestVisible = false };
            popup = new Popup { XamlRoot = xamlRoot, Child = canvas, IsHitTestVisible = false, IsLightDismissEnabled = false };

            // 1. Render the clone at the drop point, tinted the surface yellow, and
            //    photograph it.
            var paper = BuildPaper(from, title);
            Canvas.SetLeft(paper, from.X);
            Canvas.SetTop(paper, from.Y);
            canvas.Children.Add(paper);
            popup.IsOpen = true;

            var photo = await PhotographAsync(paper, from);

            // The paper is only rendered for the capture.
            canvas.Children.Remove(paper);

            var to = BoundsOf(landOn) ?? fallbackTo;
            var dx = Math.Abs(Center(to).X - Center(from).X);
            var dy = Math.Abs(Center(to).Y - Center(from).Y);
            var horizontal = dx >= dy;
            // The name only means "toward the lower coordinate": it is true when the target lies
            // left of the source horizontally or above it vertically.
            var rightward = horizontal ? Center(to).X < Center(from).X : Center(to).Y < Center(from).Y;

            // 2. The photograph, stretched onto the webbing's triangle mesh. No mesh
            //    means no photograph (or a platform without the mesh), and the
            //    webbing draws its solid tint instead.
            if (photo is not null)
            {
                mesh = new FlightMesh(photo, horizontal) { Width = size.Width, Height = size.Height, IsHitTestVisible = false };
                canvas.Children.Add(mesh);
            }

            // 3. The webbing — outlined always, filled with the fading tint only
            //    where there is no photograph.
            var direction = horizontal
                ? (rightward ? new Point(0, 0.5) : new Point(1, 0.5))
                : (rightward ? new Point(0.5, 0) : new Point(0.5, 1));
            var opposite = horizontal
                ? (rightward ? new Point(1, 0.5) : new Point(0, 0.5))
                : (rightward ? new Point(0.5, 1) : new Point(0.5, 0));
            var webbing = new LinearGradientBrush { StartPoint = direction, EndPoint = opposite };
            var stopNear = new GradientStop { Offset = 0, Color = NoteYellow };
            var stopMid = new GradientStop { Offset = 0.5, Color = NoteYellow };
            webbing.GradientStops.Add(stopNear);
            webbing.GradientStops.Add(stopMid);
            webbing.GradientStops.Add(new GradientStop { Offset = 1, Color = NoteYellow });

            var figure = new PathFigure { IsClosed = true, IsFilled = true };
            var segment = new PolyLineSegment();
            figure.Segments.Add(segment);
            var geometry = new PathGeometry();
            geometry.Figures.Add(figure);
            var webbingPath = new Path
            {
                Data = geometry,
                Fill = mesh is null ? webbing : null,
                Stroke = new SolidColorBrush(NoteEdge),
                StrokeThickness = 1,
                StrokeLineJoin = PenLineJoin.Round,
            };
            canvas.Children.Add(webbingPath);

            void Frame(double t)
            {
                var (side1, side2, progress) = Draw(figure, segment, from, to, horizontal, t);

                // The photograph fades node by node with each node's travel, as
                // far as the flight has reached.
                var reach = Smooth(Math.Min(1, t / 0.55));
                // Each node's alpha is one minus the flight's reach times its own eased progress,
                // so a node still at the edge stays opaque and one that has arrived fades as far
                // as the flight has reached.
                mesh?.Update(side1, side2, progress.Select(p => Math.Clamp(1 - (reach * Smooth(p)), 0, 1)).ToArray());

                // The tint fades as the flight reaches on, the near stop entirely
                // and the middle one in part.
                stopNear.Color = WithAlpha(NoteYellow, 1 - reach);
                stopMid.Color = WithAlpha(NoteYellow, 1 - (reach * 0.4));
            }

            Frame(0);

            var started = DateTime.UtcNow;
            var pulsed = false;
            var timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(16) };
            timer.Tick += (_, _) =>
            {
                var t = (DateTime.UtcNow - started).TotalMilliseconds / Duration.TotalMilliseconds;

                // The pin finds the board's current tiling on every frame.
                if (BoundsOf(landOn) is { } live)
                {
                    to = live;
                }

                // The tile pulses only once the pin is nearly there.
                if (!pulsed && t >= 0.94)
                {
                    pulsed = true;
                    Pulse(landOn);
                }

                // The last tick tears the popup down without drawing a final frame, so the overlay
                // vanishes at the target instead of lingering.
                if (t >= 1)
                {
                    timer.Stop();
                    popup.IsOpen = false;
                    popup.Child = null;
                    DisposeLater(mesh);
                }
                else
                {
                    Frame(t);
                }
            };
            timer.Start();
        }
        catch
        {
            if (popup is not null)
            {
                popup.IsOpen = false;
                popup.Child = null;
            }

            DisposeLater(mesh);
        }
    }

    private static Border BuildPaper(Rect from, string title)
    {
        return new Border
        {
            Width = from.Width,
            Height = from.Height,
            Background = new SolidColorBrush(NoteYellow),
            Padding = new Thickness(12),
            IsHitTestVisible = false,
            Child = new TextBlock
            {
                Text = title,
                Foreground = new SolidColorBrush(Ink),
                FontSize = 14,
                FontWeight = FontWeights.SemiBold,
                TextWrapping = TextWrapping.Wrap,
                TextTrimming = TextTrimming.CharacterEllipsis,
            },
        };
    }

    /// <summary>
    /// Photographs the paper at its own size; null where the platform cannot draw
    /// the mesh or the capture fails.
    /// </summary>
    private static async Task<SKImage?> PhotographAsync(FrameworkElement paper, Rect from)
    {
        try
        {
            if (!SKCanvasElement.IsSupportedOnCurrentPlatform())
            {
                return null;
            }

            paper.UpdateLayout();
            var target = new RenderTargetBitmap();
            await target.RenderAsync(
                paper,
                (int)Math.Round(from.Width),
                (int)Math.Round(from.Height));
            // A capture of an element that never laid out reports zero pixels; that counts as no
            // photograph rather than an empty image.
            if (target.PixelWidth <= 0 || target.PixelHeight <= 0)
            {
                return null;
            }

            var pixels = await target.GetPixelsAsync();
            var bytes = pixels.ToArray();
            var info = new SKImageInfo(target.PixelWidth, target.PixelHeight, SKColorType.Bgra8888, SKAlphaType.Premul);
            // The pixel buffer must hold at least width × height × 4 bytes for BGRA before it is
            // wrapped, or the image would read past its end.
            if (bytes.Length < info.BytesSize)
            {
                return null;
            }

            // The bytes are copied into Skia-owned memory so the image outlives the managed array.
            using var data = SKData.CreateCopy(bytes);
            return SKImage.FromPixels(info, data, info.RowBytes);
        }
        catch
        {
            return null;
        }
    }

    private static Windows.UI.Color WithAlpha(Windows.UI.Color c, double alpha)
    {
        // Alpha is clamped before scaling, so 1 gives 255 and anything above or below clamps to
        // the ends.
        return Windows.UI.Color.FromArgb((byte)Math.Round(Math.Clamp(alpha, 0, 1) * 255), c.R, c.G, c.B);
    }

    /// <summary>The live box of an element, in root coordinates; null while unlaid-out.</summary>
    public static Rect? BoundsOf(FrameworkElement? element)
    {
        try
        {
            if (element is null || element.XamlRoot is null || element.ActualWidth <= 0 || element.ActualHeight <= 0)
            {
                return null;
            }

            var transform = element.TransformToVisual(null);
            return transform.TransformBounds(new Rect(0, 0, element.ActualWidth, element.ActualHeight));
        }
        catch
        {
            return null;
        }
    }

    private static Point Center(Rect r) => new(r.X + (r.Width / 2), r.Y + (r.Height / 2));

    private static (Point[] Side1, Point[] Side2, double[] Alpha) Draw(
        PathFigure figure,
        PolyLineSegment segment,
        Rect from,
        Rect to,
        bool horizontal,
        double t)
    {
        // Geometry in the travel direction: a..b is the note's along span, c and d
        // its across edges.
        double a, b, c, d;
        if (horizontal)
        {
            a = from.Left;
            b = from.Right;
            c = from.Top;
            d = from.Bottom;
        }
        else
        {
            a = from.Top;
            b = from.Bottom;
            c = from.Left;
            d = from.Right;
        }

        var targetCenter = Center(to);
        var f = horizontal ? targetCenter.X : targetCenter.Y;       // along coordinate of the target
        var g = horizontal ? targetCenter.Y : targetCenter.X;       // across coordinate of the target

        // The edge farther from the target is where the webbing is anchored.
        var edge = Math.Abs(a - f) > Math.Abs(b - f) ? a : b;

        // 0 at the edge, 1 at the target.
        var frac = f - edge;
        // A drop whose far edge sits within a pixel of the target would divide progress by nearly
        // zero; forcing the span to at least one pixel, keeping its sign, keeps every node's
        // progress finite.
        if (Math.Abs(frac) < 1)
        {
            frac = frac < 0 ? -1 : 1;
        }

        // The web opens over the first stretch of the flight.
        var holdWeb = Smooth(Math.Min(1, t / 0.30));

        var side1 = new Point[Samples + 1];
        var side2 = new Point[Samples + 1];
        var progress = new double[Samples + 1];
        var fromNear = edge == a;
        for (var i = 0; i <= Samples; i++)
        {
            var x = i / (double)Samples;

            // The edge's nodes travel after the opposite ones.
            var local = fromNear ? x : 1 - x;
            // A node at the anchoring edge waits 0.05 + 0.45 = 0.50 of the flight before moving,
            // the opposite node only 0.05; with the 0.5 travel window the last node arrives
            // exactly at t = 1.
            var delay = 0.05 + (Lag * (1 - local));
            var conv = EaseIn(Math.Clamp((t - delay) / 0.5, 0, 1));

            var aAlong = a + ((b - a) * x);
            var p = aAlong + ((f - aAlong) * conv);
            // Progress is the node's distance from the anchoring edge as a share of the whole run,
            // clamped to 0..1, so nodes at or behind the edge count as not yet travelled.
            var prog = Math.Clamp((p - edge) / frac, 0, 1);
            progress[i] = prog;

            // Taking the larger of the opening web and the node's own travel lets each node close
            // onto the target's across line as it arrives, even before the web has fully opened.
            var tent = Math.Max(Smooth(prog) * holdWeb, conv);
            var o1 = c + ((g - c) * tent);
            var o2 = d + ((g - d) * tent);

            side1[i] = horizontal ? new Point(p, o1) : new Point(o1, p);
            side2[i] = horizontal ? new Point(p, o2) : new Point(o2, p);
        }

        // The outline runs along side one from its second node out and back along side two, and
        // starts at side one's first node, giving one closed loop of 2 × 41 = 82 points.
        var points = new PointCollection();
        for (var i = 1; i <= Samples; i++)
        {
            points.Add(side1[i]);
        }

        for (var i = Samples; i >= 0; i--)
        {
            points.Add(side2[i]);
        }

        figure.StartPoint = side1[0];
        segment.Points = points;
        return (side1, side2, progress);
    }

    /// <summary>
    /// Pulses the element once as the pin arrives, so the tile the flight lands
    /// on acknowledges its new cell.
    /// </summary>
    private static void Pulse(FrameworkElement? element)
    {
        if (element is null)
        {
            return;
        }

        try
        {
            // The element's own transform and origin are kept and put back when the pulse ends, so
            // the pulse leaves no trace on the tile.
            var original = element.RenderTransform;
            var originalOrigin = element.RenderTransformOrigin;
            var scale = new ScaleTransform();
            element.RenderTransformOrigin = new Point(0.5, 0.5);
            element.RenderTransform = scale;

            var started = DateTime.UtcNow;
            var timer = new DispatcherTimer { Interval = TimeSpan.FromMilliseconds(16) };
            timer.Tick += (_, _) =>
            {
                var u = (DateTime.UtcNow - started).TotalMilliseconds / PulseDuration.TotalMilliseconds;
                if (u >= 1)
                {
                    timer.Stop();
                    element.RenderTransform = original;
                    element.RenderTransformOrigin = originalOrigin;
                    return;
                }

                // Scale rises from 1 to 1.45 at the midpoint and back to 1, e.g. 1.45 at u = 0.5.
                var s = 1 + (PulseScale * Math.Sin(Math.PI * u));
                scale.ScaleX = s;
                scale.ScaleY = s;
            };
            timer.Start();
        }
        catch
        {
        }
    }

    private static double Smooth(double x) => (x * x) * (3 - (2 * x));

    private static double EaseIn(double x) => x * x;

    /// <summary>
    /// The note's photograph, stretched over the webbing's own quads. Each vertex
    /// carries an alpha share that fades the image where it lies.
    /// </summary>
    private sealed class FlightMesh : SKCanvasElement, IDisposable
    {
        private readonly SKImage _photo;
        private readonly bool _horizontal;
        private readonly SKPaint _paint;
        private SKPoint[] _positions;
        private SKPoint[] _texture;
        private SKColor[] _colors;
        private bool _disposed;

        public FlightMesh(SKImage photo, bool horizontal)
        {
            _photo = photo;
            _horizontal = horizontal;
            _paint = new SKPaint
            {
                IsAntialias = true,
                Shader = photo.ToShader(SKShaderTileMode.Clamp, SKShaderTileMode.Clamp, new SKSamplingOptions(SKFilterMode.Linear)),
            };
            _positions = Array.Empty<SKPoint>();
            _texture = Array.Empty<SKPoint>();
            _colors = Array.Empty<SKColor>();
        }

        /// <summary>
        /// Stretches the triangle mesh between the webbing's two sides; the
        /// photograph maps edge to edge along the travel, and each node's alpha
        /// becomes its vertex share.
        /// </summary>
        public void Update(Point[] side1, Point[] side2, double[] alpha)
        {
            var n = side1.Length;
            // The buffers are sized to two vertices per sample and reallocated only when the
            // sample count changes, so steady frames reuse them.
            if (_positions.Length != n * 2)
            {
                _positions = new SKPoint[n * 2];
                _texture = new SKPoint[n * 2];
                _colors = new SKColor[n * 2];
            }

            for (var i = 0; i < n; i++)
            {
                var x = i / (float)(n - 1);
                _positions[2 * i] = new SKPoint((float)side1[i].X, (float)side1[i].Y);
                _positions[(2 * i) + 1] = new SKPoint((float)side2[i].X, (float)side2[i].Y);
                // Texture coordinates run the photograph edge to edge along the travel axis and
                // side to side across it, matching how side one and side two are interleaved in
                // the strip.
                _texture[2 * i] = _horizontal ? new SKPoint(x * _photo.Width, 0) : new SKPoint(0, x * _photo.Height);
                _texture[(2 * i) + 1] = _horizontal ? new SKPoint(x * _photo.Width, _photo.Height) : new SKPoint(_photo.Width, x * _photo.Height);

                var a = (byte)Math.Round(Math.Clamp(alpha[i], 0, 1) * 255);
                _colors[2 * i] = _colors[(2 * i) + 1] = new SKColor(255, 255, 255, a);
            }

            Invalidate();
        }

        protected override void RenderOverride(SKCanvas canvas, Windows.Foundation.Size area)
        {
            // Rendering after dispose would draw with a released shader, so a disposed or not yet
            // updated mesh draws nothing.
            if (_disposed || _positions.Length == 0)
            {
                return;
            }

            // Modulate multiplies the photograph by the vertex shares.
            using var vertices = SKVertices.CreateCopy(SKVertexMode.TriangleStrip, _positions, _texture, _colors);
            canvas.DrawVertices(vertices, SKBlendMode.Modulate, _paint);
        }

        public void Dispose()
        {
            if (_disposed)
            {
                return;
            }

            _disposed = true;
            // Dispose is idempotent because both the finishing tick and the failure path may reach
            // it.
            _paint.Dispose();
            _photo.Dispose();
        }
    }
}
