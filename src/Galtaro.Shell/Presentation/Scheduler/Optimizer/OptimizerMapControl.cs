using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using NetTopologySuite.Geometries;
using Galtaro.Data.Dto.Scheduler;
using Galtaro.Shell.Presentation.Maps;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Scheduler;

namespace Galtaro.Shell.Presentation.Scheduler.Optimizer;

/// <summary>
/// The optimizer's route map: the candidate slots' neighbouring stops, the chosen
/// slot's stops/drive route, and an effective-days-out shade scale.
/// </summary>
public sealed partial class OptimizerMapControl : UserControl
{
    private const double StopScale = 0.62;
    private const double SelectedPinScale = 1.15;
    private const double HomePinScale = 1.2;
    private const double RouteArrowScale = 1.0;
    private static readonly Mapsui.Styles.Color DefaultPinColor = new(0x78, 0x90, 0x9C, 0xFF);
    private static readonly Mapsui.Styles.Color SelectedStrokeColor = new(0xFF, 0xC1, 0x07, 0xFF);
    private static readonly Mapsui.Styles.Color HomePinColor = new(0x0D, 0x47, 0xA1, 0xFF);

    /// <summary>The slot chosen in the range editor / drag strip; null clears the selection layers.</summary>
    public static readonly DependencyProperty SelectedSlotKeyProperty = DependencyProperty.Register(
        nameof(SelectedSlotKey),
        typeof(OptimizerSlotKey?),
        typeof(OptimizerMapControl),
        new PropertyMetadata(null, (d, _) => ((OptimizerMapControl)d).OnSelectedSlotKeyChanged()));

    private readonly Mapsui.UI.WinUI.MapControl _mapControl;
    private readonly Mapsui.Layers.MemoryLayer _routeLayer;
    private readonly Mapsui.Layers.MemoryLayer _stopLayer;
    private readonly Mapsui.Layers.MemoryLayer _selectedLayer;
    private readonly Mapsui.Layers.MemoryLayer _homeLayer;
    private readonly MapLegendPane _legendPane;
    private readonly IAppointmentStore? _store;
    private readonly Galtaro.Api.Client.Infrastructure.IGaltaroClient? _client;

    // Calendar-detail fetch dedupe: once a calendar's resources have been looked for (whether or not
    // any matched), never re-request per render. Keyed by the optimizer response's calendar id,
    // so a different calendar re-fetches as needed.
    private readonly HashSet<int> _fetchedCalendarIds = new();

    private int? _calendarId;
    private (double Lat, double Lng)? _customer;
    private IReadOnlyList<OptimizerSlotDto> _slots = System.Array.Empty<OptimizerSlotDto>();
    private IReadOnlyList<DaysOutShade> _scale = System.Array.Empty<DaysOutShade>();
    private Dictionary<int, Mapsui.Styles.Color> _resourceColors = new();
    // Set only while SelectedSlotKey is written by SetSelectedSilently (a map tap), so the change
    // callback won't re-run RebuildSelection() synchronously inside MapControl.OnTapped.
    private bool _suppressSelectionCallback;
    // Held across the one-render window between zooming before the map has a real viewport and the
    // SizeChanged that follows its initial layout — see FitToPlotted.
    private Mapsui.MRect? _pendingFitExtent;

    public event EventHandler<OptimizerSlotKey>? SlotSelected;

    public OptimizerMapControl()
    {
        var provider = ServiceLocator.ServiceProvider;
        _store = provider.GetService<IAppointmentStore>();
        _client = provider.GetService<Galtaro.Api.Client.Infrastructure.IGaltaroClient>();

        _routeLayer = MapFactory.CreateSymbolLayer("optimizer-route");
        _stopLayer = MapFactory.CreateSymbolLayer("optimizer-stops");
        _selectedLayer = MapFactory.CreateSymbolLayer("optimizer-selected");
        _homeLayer = MapFactory.CreateSymbolLayer("optimizer-home");

        var map = MapFactory.CreateMap(provider);
        map.Layers.Add(_routeLayer, 0);
        map.Layers.Add(_stopLayer, 0);
        map.Layers.Add(_selectedLayer, 0);
        map.Layers.Add(_homeLayer, 0);
        map.Tapped += (_, e) => OnMapTapped(e);

        _mapControl = new Mapsui.UI.WinUI.MapControl { Map = map };
        _legendPane = new MapLegendPane("Days out")
        {
            HorizontalAlignment = HorizontalAlignment.Left,
            VerticalAlignment = VerticalAlignment.Top
        };

        var root = new Grid();
        root.Children.Add(_mapControl);
        root.Children.Add(_legendPane);
        Content = root;

        Loaded += OnLoaded;
        Unloaded += OnUnloaded;
    }

    /// <summary>The slot drawn as selected (drive route + drop pin + empty-slot marker). Bind two-way from the model.</summary>
    public OptimizerSlotKey? SelectedSlotKey
    {
        get => (OptimizerSlotKey?)GetValue(SelectedSlotKeyProperty);
        set => SetValue(SelectedSlotKeyProperty, value);
    }

    /// <summary>Plots a new optimizer response; drops a (possibly restored) selection that no longer exists.</summary>
    public void SetResult(OptimizerSlotResponseDto? result, int? calendarId = null)
    {
        _calendarId = calendarId;
        _customer = result?.Customer is { } customer && IsUsable(customer.Latitude, customer.Longitude)
            ? (customer.Latitude, customer.Longitude)
            : null;
        _slots = result?.Slots?.ToList() ?? new List<OptimizerSlotDto>();
        _scale = OptimizerMapShading.BuildScale(_slots.Select(s => s.DaysOut), maxSteps: 6);

        var selected = SelectedSlotKey;
        // A selection restored from an earlier response is dropped when no slot in the new list
        // has the same key; it is cleared silently because RebuildAll below redraws the selection
        // layers anyway.
        if (selected is { } key && !_slots.Any(s => s.SlotKey() == key))
        {
            SetSelectedSilently(null);
        }

        // Layers must be rebuilt before FitToPlotted, which reads the home and stop layer extents.
        RebuildAll();
        FitToPlotted();
        // Fire-and-forget: pins draw in the default colour now, and RebuildAll runs again once
        // colours resolve.
        _ = EnsureResourceColorsAsync();
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
        => _ = EnsureResourceColorsAsync();

    private void OnUnloaded(object sender, RoutedEventArgs e)
        => _mapControl.SizeChanged -= OnMapSizeChangedForPendingFit;

    /// <summary>
    /// Backfills the resource-id → color table from the local store snapshot and, when resources
    /// are still unresolved, one (deduped) calendar-detail round-trip.
    /// </summary>
    private async Task EnsureResourceColorsAsync()
    {
        try
        {
            // Works on a copy so the field is replaced whole on the UI thread and never mutated
            // while a rebuild enumerates it.
            var colors = new Dictionary<int, Mapsui.Styles.Color>(_resourceColors);
            var changed = false;

            // An empty slot list gives an empty set, so neither the store nor the network is
            // queried.
            var distinctResourceIds = _slots.Select(s => s.ResourceId).ToHashSet();

            if (_store is not null && distinctResourceIds.Any(id => !colors.ContainsKey(id)))
            {
                var snapshot = await _store.GetResourcesSnapshotAsync();
                foreach (var selectable in snapshot)
                    changed |= TryAddColor(colors, selectable.Resource.Id, selectable.Resource.Color);
            }

            // Network only when something is still unresolved AFTER the local snapshot above,
            // and only once per calendar.
            if (_calendarId is { } calendarId && distinctResourceIds.Any(id => !colors.ContainsKey(id))
                && _client?.GaltaroTenant?.Scheduler is { } scheduler
                && _fetchedCalendarIds.Add(calendarId))
            {
                // The awaits may resume off the UI thread, which is why the field update and
                // rebuild are queued onto the dispatcher below.
                var detail = await scheduler.GetCalendarDetailAsync(calendarId);
                foreach (var resource in detail?.Resources ?? Array.Empty<ResourceDto>())
                    changed |= TryAddColor(colors, resource.Id, resource.Color);
            }

            if (changed)
            {
                // Dispatch BEFORE overwriting the field so a reentrant read during a dispatch doesn't
                // see-and-reassign the dictionary from under a pending RebuildAll.
                DispatcherQueue?.TryEnqueue(() =>
                {
                    _resourceColors = colors;
                    RebuildAll();
                });
            }
        }
        catch
        {
            // Pins simply keep the default color on any error.
        }
    }

    private static bool TryAddColor(Dictionary<int, Mapsui.Styles.Color> colors, int resourceId, string hex)
    {
        // Existing entries win: a colour from the local snapshot is never overwritten by the
        // calendar detail, and an unparsable hex adds nothing.
        if (!colors.ContainsKey(resourceId) && MapPalette.ParseHex(hex) is { } color)
        {
            colors[resourceId] = color;
            return true;
        }
        return false;
    }

    private void OnSelectedSlotKeyChanged()
    {
        // True only during SetSelectedSilently, whose callers rebuild themselves or are followed
        // by a full rebuild.
        if (_suppressSelectionCallback)
        {
            return;
        }
        RebuildSelection();
    }

    /// <summary>Updates SelectedSlotKey without re-running the change callback while MapControl.OnTapped is mid-flight.</summary>
    private void SetSelectedSilently(OptimizerSlotKey? key)
    {
        _suppressSelectionCallback = true;
        try
        {
            SelectedSlotKey = key;
        }
        finally
        {
            // Reset in finally so an exception from a binding update can't leave every later
            // selection change ignored.
            _suppressSelectionCallback = false;
        }
    }

    private OptimizerSlotDto? SelectedSlot =>
        SelectedSlotKey is { } key ? _slots.FirstOrDefault(s => s.SlotKey() == key) : null;

    private void OnMapTapped(Mapsui.MapEventArgs e)
    {
        // The selected layer is listed first so a tap on a selected pin resolves there rather than
        // on the stop node beneath it; both carry a slotIndexes array.
        var info = e.GetMapInfo([_selectedLayer, _stopLayer]);
        // A tap on the route, home pin or empty map has no slotIndexes, so the tap is left
        // unhandled for the map's own gestures.
        if (info?.Feature?["slotIndexes"] is not int[] indexes || indexes.Length == 0)
        {
            return;
        }

        e.Handled = true;
        // Cycle forward through the bundled slots on a re-tap, starting after the current selection.
        var key = SelectedSlotKey;
        // When the current selection isn't bundled at this node, currentIndex is -1 and the cycle
        // starts at the first index; with three bundled slots and the second selected, a re-tap
        // picks the third, and the next tap wraps to the first.
        var currentIndex = key is { } k ? Array.FindIndex(indexes, i => _slots[i].SlotKey() == k) : -1;
        var slot = _slots[indexes[(currentIndex + 1) % indexes.Length]];
        // Written silently because RebuildSelection runs explicitly on the next line; letting the
        // property callback fire as well would rebuild inside MapControl.OnTapped.
        SetSelectedSilently(slot.SlotKey());
        RebuildSelection();
        SlotSelected?.Invoke(this, slot.SlotKey());
    }

    private void RebuildAll()
    {
        RebuildStops();
        RebuildSelection();
        RebuildLegend();
    }

    // Only the layers that change on a SELECTION change (selected drop pin, drive route, home/customer
    // centroid).
    private void RebuildSelection()
    {
        RebuildSelected();
        RebuildRoute();
        RebuildHome();
        // RefreshData marks the whole map dirty so the 3 just-replaced layers actually repaint
        // after a selection change.
        RefreshMapData();
    }

    private void RefreshMapData()
        => _mapControl.Map.RefreshData();

    private Mapsui.Styles.Color ColorFor(int resourceId)
        => _resourceColors.TryGetValue(resourceId, out var color) ? color : DefaultPinColor;

    private void RebuildStops()
    {
        // Collapse by resource+projected location so a base start and a first-of-day slot land on
        // the same node; the label shows the closest (lowest) effective days out credited there.
        var nodes = new Dictionary<string, (OptimizerStopDto Stop, int ResourceId, List<int> SlotIndexes)>();
        // Each slot contributes at most its previous and next stop; a slot whose both stops are
        // missing or unusable gets no node and can't be tapped on the stop layer.
        for (var i = 0; i < _slots.Count; i++)
        {
            var slot = _slots[i];
            foreach (var stop in new[] { slot.PreviousStop, slot.NextStop })
            {
                if (stop is null || !IsUsable(stop.Latitude, stop.Longitude))
                {
                    continue;
                }

                var key = StopKey(slot.ResourceId, stop);
                if (!nodes.TryGetValue(key, out var node))
                {
                    node = (stop, slot.ResourceId, new List<int>());
                    nodes[key] = node;
                }

                // A slot whose previous and next stop share one key would otherwise be listed
                // twice at that node and cycled through twice.
                if (!node.SlotIndexes.Contains(i))
                {
                    node.SlotIndexes.Add(i);
                }
            }
        }

        var features = new List<Mapsui.IFeature>(nodes.Count);
        // Nodes are added in descending order of their lowest days out, so nearer-date nodes come
        // last and are drawn on top where pins overlap.
        foreach (var (stop, resourceId, slotIndexes) in nodes.Values.OrderByDescending(n => n.SlotIndexes.Min(i => _slots[i].DaysOut)))
        {
            var indexes = slotIndexes.OrderBy(i => i).ToArray();
            var minDaysOut = indexes.Min(i => _slots[i].DaysOut);
            var shade = OptimizerMapShading.ShadeFor(_scale, minDaysOut);
            var (x, y) = Mapsui.Projections.SphericalMercator.FromLonLat(stop.Longitude, stop.Latitude);
            var feature = new Mapsui.Layers.PointFeature(new Mapsui.MPoint(x, y));
            feature["slotIndexes"] = indexes;
            feature.Styles.Add(new Mapsui.Styles.SymbolStyle
            {
                SymbolType = stop.Kind == StopKind.Day ? Mapsui.Styles.SymbolType.Ellipse : Mapsui.Styles.SymbolType.Rectangle,
                SymbolScale = StopScale,
                Fill = new Mapsui.Styles.Brush(shade.Fill),
                Outline = new Mapsui.Styles.Pen(ColorFor(resourceId), 3)
            });
            feature.Styles.Add(new Mapsui.Styles.LabelStyle
            {
                Text = minDaysOut.ToString(),
                Font = new Mapsui.Styles.Font { Size = 9, Bold = true },
                ForeColor = shade.Text,
                BackColor = null
            });
            features.Add(feature);
        }

        _stopLayer.Features = features;
        _stopLayer.DataHasChanged();
    }

    private void RebuildSelected()
    {
        var features = new List<Mapsui.IFeature>();
        if (SelectedSlot is { } slot)
        {
            var selectedIndex = IndexOf(slot);
            foreach (var stop in new[] { slot.PreviousStop, slot.NextStop })
            {
                if (stop is null || !IsUsable(stop.Latitude, stop.Longitude))
                {
                    continue;
                }

                var (x, y) = Mapsui.Projections.SphericalMercator.FromLonLat(stop.Longitude, stop.Latitude);
                var feature = new Mapsui.Layers.PointFeature(new Mapsui.MPoint(x, y));
                // A tap on this pin should resolve back to the slots bundled at this node, as the
                // _stopLayer node at the same spot does.
                feature["slotIndexes"] = SlotsBracketedBy(slot.ResourceId, stop, selectedIndex);
                feature.Styles.Add(new Mapsui.Styles.ImageStyle
                {
                    Image = new Mapsui.Styles.Image
                    {
                        Source = stop.Kind == StopKind.Day
                            ? "embedded://Galtaro.Shell.Presentation.Maps.appointment-pin.svg"
                            : "embedded://Galtaro.Shell.Presentation.Maps.route-start-pin.svg",
                        SvgFillColor = ColorFor(slot.ResourceId),
                        SvgStrokeColor = SelectedStrokeColor
                    },
                    RelativeOffset = new Mapsui.Styles.RelativeOffset(0, 0.5),
                    SymbolScale = SelectedPinScale
                });
                feature.Styles.Add(new Mapsui.Styles.LabelStyle
                {
                    Text = DescribeStop(stop),
                    Offset = new Mapsui.Styles.Offset(0, 12),
                    Font = new Mapsui.Styles.Font { Size = 10 },
                    BackColor = new Mapsui.Styles.Brush(new Mapsui.Styles.Color(255, 255, 255, 220))
                });
                features.Add(feature);
            }
        }

        _selectedLayer.Features = features;
        _selectedLayer.DataHasChanged();
    }

    private void RebuildRoute()
    {
        var features = new List<Mapsui.IFeature>();
        if (SelectedSlot is { } slot && _customer is { } customer)
        {
            // The customer is always the middle point; a missing or unusable previous or next stop
            // is dropped, so the line is customer-to-next, previous-to-customer, or the full
            // three-point path.
            var coords = new OptimizerStopDto?[] { slot.PreviousStop, null, slot.NextStop }
                .Select((stop, i) => i == 1
                    ? Mapsui.Projections.SphericalMercator.FromLonLat(customer.Lng, customer.Lat)
                    : stop is not null && IsUsable(stop.Latitude, stop.Longitude)
                        ? Mapsui.Projections.SphericalMercator.FromLonLat(stop.Longitude, stop.Latitude)
                        : ((double X, double Y)?)null)
                .OfType<(double X, double Y)>()
                .Select(p => new Coordinate(p.X, p.Y))
                .ToArray();

            // A single point can't form a LineString, and nothing is drawn without a usable
            // customer location.
            if (coords.Length >= 2)
            {
                var line = new Mapsui.Nts.GeometryFeature(new LineString(coords));
                line.Styles.Add(new Mapsui.Styles.VectorStyle
                {
                    Line = new Mapsui.Styles.Pen(ColorFor(slot.ResourceId), 4)
                    {
                        PenStrokeCap = Mapsui.Styles.PenStrokeCap.Round,
                        StrokeJoin = Mapsui.Styles.StrokeJoin.Round
                    },
                    Opacity = 0.85f
                });
                features.Add(line);

                for (var i = 0; i + 1 < coords.Length; i++)
                {
                    var a = coords[i];
                    var b = coords[i + 1];
                    var dx = b.X - a.X;
                    var dy = b.Y - a.Y;
                    // Segments shorter than one projected unit (about a metre) get no arrow, since
                    // their direction is undefined when start and end coincide.
                    if (Math.Abs(dx) < 1 && Math.Abs(dy) < 1)
                    {
                        continue;
                    }

                    var arrow = new Mapsui.Layers.PointFeature(new Mapsui.MPoint(a.X + dx / 2, a.Y + dy / 2));
                    arrow.Styles.Add(new Mapsui.Styles.ImageStyle
                    {
                        Image = new Mapsui.Styles.Image
                        {
                            Source = "embedded://Galtaro.Shell.Presentation.Maps.direction-arrow.svg",
                            SvgFillColor = ColorFor(slot.ResourceId),
                            SvgStrokeColor = Mapsui.Styles.Color.White
                        },
                        SymbolScale = RouteArrowScale,
                        SymbolRotation = Math.Atan2(dx, dy) * 180 / Math.PI
                    });
                    features.Add(arrow);
                }
            }
        }

        _routeLayer.Features = features;
        _routeLayer.DataHasChanged();
    }

    private void RebuildHome()
    {
        var features = new List<Mapsui.IFeature>();
        if (_customer is { } customer)
        {
            var (x, y) = Mapsui.Projections.SphericalMercator.FromLonLat(customer.Lng, customer.Lat);
            var feature = new Mapsui.Layers.PointFeature(new Mapsui.MPoint(x, y));
            feature.Styles.Add(new Mapsui.Styles.ImageStyle
            {
                Image = new Mapsui.Styles.Image
                {
                    Source = "embedded://Galtaro.Shell.Presentation.Maps.home-pin.svg",
                    SvgFillColor = HomePinColor,
                    SvgStrokeColor = Mapsui.Styles.Color.White
                },
                RelativeOffset = new Mapsui.Styles.RelativeOffset(0, 0.5),
                SymbolScale = HomePinScale
            });
            feature.Styles.Add(new Mapsui.Styles.LabelStyle
            {
                Text = SelectedSlot is { } slot
                    ? $"{slot.Start:ddd M/d h:mm tt} – {slot.End:h:mm tt} · {slot.ResourceName}"
                    : "Customer",
                Offset = new Mapsui.Styles.Offset(0, 12),
                Font = new Mapsui.Styles.Font { Size = 10, Bold = SelectedSlot is not null },
                BackColor = new Mapsui.Styles.Brush(new Mapsui.Styles.Color(255, 255, 255, 230))
            });
            features.Add(feature);
        }

        _homeLayer.Features = features;
        _homeLayer.DataHasChanged();
    }

    private void RebuildLegend()
    {
        // Anchor the shade's numeric days out to an absolute calendar date (today) so the legend is
        // unambiguous about what "N days out" means, not the relative "in N days" wording.
        var firstSlot = _slots.FirstOrDefault();
        // Today is derived from the data, not the clock: a slot starting on the 10th that is 3
        // days out makes the anchor the 7th. It falls back to the local date only when there are
        // no slots.
        var today = firstSlot is null
            ? DateTime.Today
            : firstSlot.Start.Date.AddDays(-firstSlot.DaysOut);
        _legendPane.SetRows(_scale
            .Select(shade => new MapLegendRow(OptimizerMapShading.Describe(shade, today), shade.Fill))
            .ToList());
    }

    private void FitToPlotted()
    {
        var extent = _homeLayer.Extent;
        var stopExtent = _stopLayer.Extent;
        // Either layer can be empty; their union is used when both have features, and with neither
        // there is nothing to fit.
        extent = extent is null ? stopExtent : stopExtent is null ? extent : extent.Join(stopExtent);
        if (extent is null)
        {
            return;
        }

        // NormalizeExtent runs before padding; the 8% margin uses the longer side, so a 10 km by 4
        // km box grows by 800 m on every side.
        extent = MapFactory.NormalizeExtent(extent);
        extent = extent.Grow(Math.Max(extent.Width, extent.Height) * 0.08);

        // Zooming before the map control has a real size would leave the optimizer's map blank
        // until the user manually zooms. The first render often lands before MapControl has laid
        // out at its real size, so defer the zoom to the first SizeChanged.
        if (_mapControl.ActualWidth > 0 && _mapControl.ActualHeight > 0)
        {
            _mapControl.Map.Navigator.ZoomToBox(extent);
        }
        else
        {
            _pendingFitExtent = extent;
            // Remove before add so repeated SetResult calls before layout never stack more than
            // one handler; the latest extent replaces any earlier pending one.
            _mapControl.SizeChanged -= OnMapSizeChangedForPendingFit;
            _mapControl.SizeChanged += OnMapSizeChangedForPendingFit;
        }
    }

    private void OnMapSizeChangedForPendingFit(object sender, SizeChangedEventArgs e)
    {
        // SizeChanged can fire while still zero-sized; the handler stays attached until a real
        // size arrives.
        if (_pendingFitExtent is { } extent && _mapControl.ActualWidth > 0 && _mapControl.ActualHeight > 0)
        {
            _mapControl.SizeChanged -= OnMapSizeChangedForPendingFit;
            _pendingFitExtent = null;
            _mapControl.Map.Navigator.ZoomToBox(extent);
        }
    }

    private int IndexOf(OptimizerSlotDto slot)
    {
        for (var i = 0; i < _slots.Count; i++)
        {
            if (_slots[i].SlotKey() == slot.SlotKey())
            {
                return i;
            }
        }

        // -1 is passed as the fallback index; RebuildSelected only calls this for a slot found in
        // _slots, so the fallback is not expected to be used.
        return -1;
    }

    // Every bundled slot (base start chain and/or first-of-day forward chain) that shares this stop
    // node, so one tap on a node cycles through all of them rather than only the one slot the pin
    // happened to be drawn for. Falls back to the selected slot's own index if nothing
    // else matched (defensive; the node was built from at least this one slot).
    private int[] SlotsBracketedBy(int resourceId, OptimizerStopDto stop, int fallbackIndex)
    {
        var key = StopKey(resourceId, stop);
        var matches = Enumerable.Range(0, _slots.Count)
            .Where(i => _slots[i].ResourceId == resourceId
                        && ((_slots[i].PreviousStop is { } prev && StopKey(resourceId, prev) == key)
                            || (_slots[i].NextStop is { } next && StopKey(resourceId, next) == key)))
            .ToArray();
        return matches.Length > 0 ? matches : new[] { fallbackIndex };
    }

    /// <summary>Keys map nodes by the underlying event/gap identity (not coordinates) so footprint-centroid jitter can't split or merge nodes.</summary>
    private static string StopKey(int resourceId, OptimizerStopDto stop)
        => stop.Kind == StopKind.Day && stop.EventId is { } eventId
            ? $"{resourceId}:e{eventId}"
            : $"{resourceId}:{stop.Kind}:{stop.Time:yyyyMMdd}:{stop.Latitude:F5},{stop.Longitude:F5}";

    private static string DescribeStop(OptimizerStopDto stop) => stop.Kind switch
    {
        StopKind.DayStart => $"Day start {stop.Time:h:mm tt}",
        StopKind.DayEnd => $"Day end {stop.Time:h:mm tt}",
        _ => stop.Time.ToString("h:mm tt")
    };

    /// <summary>
    /// A point within 0.0001 degrees of (0, 0) on both axes is treated as a missing location rather
    /// than a real one, as are latitudes outside ±90 and longitudes outside ±180.
    /// </summary>
    private static bool IsUsable(double latitude, double longitude)
        => (Math.Abs(latitude) >= 0.0001 || Math.Abs(longitude) >= 0.0001)
           && latitude >= -90 && latitude <= 90
           && longitude >= -180 && longitude <= 180;
}
