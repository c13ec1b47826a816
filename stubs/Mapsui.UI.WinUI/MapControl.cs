// Stands in for the unserved Mapsui.Uno.WinUI package (namespace Mapsui.UI.WinUI): the MapControl that the
// project's map views create as `new MapControl { Map = map }`. It draws the map with the served
// Mapsui.Rendering.Skia renderer onto Uno's SKCanvasElement, redraws when the map asks for it or the size
// changes, pans with a pointer drag, zooms with the wheel, and raises the map's Tapped event on a click.
using Mapsui.Extensions;
using Mapsui.Manipulations;
using Mapsui.Rendering.Skia;
using Microsoft.UI.Xaml.Input;
using SkiaSharp;
using Uno.WinUI.Graphics2DSK;
using Windows.Foundation;

namespace Mapsui.UI.WinUI;

public partial class MapControl : SKCanvasElement
{
    private const double TapTolerance = 5;

    private readonly MapRenderer _renderer = new();
    private Map _map = new();
    private ScreenPosition? _pressedAt;
    private ScreenPosition _previous;
    private bool _dragging;

    public MapControl()
    {
        Subscribe(_map);
        // A background makes the whole area take pointer input.
        Background = new Microsoft.UI.Xaml.Media.SolidColorBrush(Microsoft.UI.Colors.Transparent);
        PointerPressed += OnPointerPressed;
        PointerMoved += OnPointerMoved;
        PointerReleased += OnPointerReleased;
        PointerCaptureLost += OnPointerCaptureLost;
        PointerWheelChanged += OnPointerWheelChanged;
        SizeChanged += (_, e) =>
        {
            _map.Navigator.SetSize(e.NewSize.Width, e.NewSize.Height);
            _map.RefreshData(_map.Navigator.Viewport);
            Invalidate();
        };
    }

    /// <summary>The map shown. Setting it moves the current size over to the new map's navigator.</summary>
    public Map Map
    {
        get => _map;
        set
        {
            ArgumentNullException.ThrowIfNull(value);
            if (ReferenceEquals(value, _map)) return;
            Unsubscribe(_map);
            _map = value;
            Subscribe(_map);
            if (ActualWidth > 0 && ActualHeight > 0)
            {
                _map.Navigator.SetSize(ActualWidth, ActualHeight);
                _map.RefreshData(_map.Navigator.Viewport);
            }
            Invalidate();
        }
    }

    private void Subscribe(Map map)
    {
        map.RefreshGraphicsRequest += OnRefreshGraphicsRequest;
        map.DataChanged += OnDataChanged;
        map.Navigator.ViewportChanged += OnViewportChanged;
    }

    private void Unsubscribe(Map map)
    {
        map.RefreshGraphicsRequest -= OnRefreshGraphicsRequest;
        map.DataChanged -= OnDataChanged;
        map.Navigator.ViewportChanged -= OnViewportChanged;
    }

    private void OnRefreshGraphicsRequest(object? sender, EventArgs e) => InvalidateOnUiThread();

    private void OnDataChanged(object sender, Fetcher.DataChangedEventArgs e) => InvalidateOnUiThread();

    private void OnViewportChanged(object sender, ViewportChangedEventArgs e)
    {
        _map.RefreshData(_map.Navigator.Viewport);
        InvalidateOnUiThread();
    }

    private void InvalidateOnUiThread()
    {
        // Tiles arrive on worker threads; drawing is asked for on the UI thread.
        if (DispatcherQueue is { } queue && !queue.HasThreadAccess) queue.TryEnqueue(Invalidate);
        else Invalidate();
    }

    protected override void RenderOverride(SKCanvas canvas, Size area)
    {
        var map = _map;
        if (map.Navigator.Viewport.Width <= 0 || map.Navigator.Viewport.Height <= 0) return;
        bool animating = map.UpdateAnimations();
        _renderer.Render(canvas, map.Navigator.Viewport, map.Layers, map.GetWidgetsOfMapAndLayers(), map.RenderService, map.BackColor);
        // An animated navigation (CenterOn/ZoomTo with a duration) needs the next frame.
        if (animating) InvalidateOnUiThread();
    }

    private void OnPointerPressed(object sender, PointerRoutedEventArgs e)
    {
        if (!e.GetCurrentPoint(this).Properties.IsLeftButtonPressed) return;
        _pressedAt = _previous = Position(e);
        _dragging = false;
        CapturePointer(e.Pointer);
        e.Handled = true;
    }

    private void OnPointerMoved(object sender, PointerRoutedEventArgs e)
    {
        if (_pressedAt is not { } start) return;
        var position = Position(e);
        if (!_dragging && position.Distance(start) <= TapTolerance) return;
        _dragging = true;
        _map.Navigator.Manipulate(new Manipulation(position, _previous, 1, 0, 0));
        _previous = position;
        e.Handled = true;
    }

    private void OnPointerReleased(object sender, PointerRoutedEventArgs e)
    {
        var wasTap = _pressedAt is not null && !_dragging;
        _pressedAt = null;
        _dragging = false;
        ReleasePointerCapture(e.Pointer);
        if (wasTap) Tap(Position(e));
        e.Handled = true;
    }

    private void OnPointerCaptureLost(object sender, PointerRoutedEventArgs e)
    {
        _pressedAt = null;
        _dragging = false;
    }

    private void OnPointerWheelChanged(object sender, PointerRoutedEventArgs e)
    {
        var point = e.GetCurrentPoint(this);
        // One wheel notch (120) halves or doubles the resolution, around the pointer.
        var navigator = _map.Navigator;
        double factor = Math.Pow(2, point.Properties.MouseWheelDelta / 120.0);
        navigator.ZoomTo(navigator.Viewport.Resolution / factor, new ScreenPosition(point.Position.X, point.Position.Y));
        e.Handled = true;
    }

    private void Tap(ScreenPosition position)
    {
        var map = _map;
        var viewport = map.Navigator.Viewport;
        var args = new MapEventArgs(
            position,
            viewport.ScreenToWorld(position),
            GestureType.SingleTap,
            map,
            (screen, layers) => _renderer.GetMapInfo(screen, viewport, layers, map.RenderService),
            (screen, vp, layers) => Task.FromResult(_renderer.GetMapInfo(screen, vp, layers, map.RenderService)));
        map.OnTapped(args);
    }

    private ScreenPosition Position(PointerRoutedEventArgs e)
    {
        var point = e.GetCurrentPoint(this).Position;
        return new ScreenPosition(point.X, point.Y);
    }
}
