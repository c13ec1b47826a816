using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Mapsui;
using Mapsui.Projections;
using Mapsui.Layers;
using Mapsui.Styles;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Location;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Hub;
using Brush = Mapsui.Styles.Brush;

namespace Galtaro.Shell.Presentation.TeamMap;

/// <summary>
/// Map of the team's latest ping locations.
/// Loads the latest positions via the API and then keeps the pins live by listening to
/// the location-changed event (see <see cref="Galtaro.Shell.Services.Hub.IHubService"/>).
/// Tapping a pin opens a small info card (person details, or the point details for trail dots).
/// </summary>
public sealed class TeamMapControl : UserControl
{
    private const string AppointmentPinSvg = Maps.MapMarkers.AppointmentPin;

    private readonly IGaltaroClient? _client;
    private readonly IHubService? _hubService;
    private readonly Mapsui.UI.WinUI.MapControl _mapControl;
    private readonly MemoryLayer _trailLayer;
    private readonly MemoryLayer _appointmentLayer;
    private readonly MemoryLayer _pinLayer;
    private readonly Dictionary<int, UserLocationDto> _byEntity = new();
    private readonly Dictionary<int, UserLocationTrailDto> _trails = new();
    private readonly HashSet<int> _hiddenEntities = new();
    private readonly ComboBox _trailWindowBox;
    private readonly ToggleButton _appointmentsToggle;
    private readonly StackPanel _legendPanel;
    private List<TeamAppointmentsDto> _appointments = new();
    private int _trailSelectionIndex;
    private int _trailFetchGeneration;
    private string? _activeCalloutKey;

    // Distinct, readable-on-the-default-basemap colours, cycled per entity so a given account is
    // always the same colour (pins, its trail line and its legend swatch).
    private static readonly Mapsui.Styles.Color[] Palette =
    {
        new(229, 57, 53),  // red
        new(30, 136, 229), // blue
        new(67, 160, 71),  // green
        new(251, 140, 0),  // orange
        new(142, 36, 170), // purple
        new(0, 137, 123),  // teal
        new(216, 27, 96),  // pink
        new(57, 73, 171),  // indigo
        new(109, 76, 65),  // brown
        new(0, 172, 193),  // cyan
        new(175, 180, 43), // olive (darker)
        new(84, 110, 122), // slate
    };

    public TeamMapControl()
    {
        var sp = ServiceLocator.ServiceProvider;
        _client = sp.GetService<IGaltaroClient>();
        _hubService = sp.GetService<IHubService>();

        // Memory layers so pins/trails can be swapped wholesale without touching the base map
        // layers. Their styles are set per feature (colour-coded pins/trails), so the layer
        // styles are cleared.
        _trailLayer = new MemoryLayer("team-trails")
        {
            Features = new List<IFeature>()
        };
        // The layer style is cleared so only the per-feature styles draw and no default symbol
        // appears on top.
        _trailLayer.Style = null;
        _appointmentLayer = new MemoryLayer("team-appointments")
        {
            Features = new List<IFeature>()
        };
        _appointmentLayer.Style = null;
        _pinLayer = new MemoryLayer("team")
        {
            Features = new List<IFeature>()
        };
        _pinLayer.Style = null;
        var map = new Mapsui.Map();
        // The default widgets are removed so they don't overlap the option and legend overlays at
        // the top corners.
        map.Widgets.Clear();
        // Prefer the app's own tile proxy (<ApiLocation>/maptiles/{z}/{x}/{y}.png) when it's
        // configured. Falls back to Mapsui's default OpenStreetMap layer only when no API URL
        // is configured.
        var apiUrl = sp.GetService<IConfiguration>()?["ApiLocation"];
        // A non-blank ApiLocation routes tiles through that server. A trailing slash is trimmed so
        // the path has no double slash.
        if (!string.IsNullOrWhiteSpace(apiUrl))
        {
            var tileSource = new BruTile.Web.HttpTileSource(
                new BruTile.Predefined.GlobalSphericalMercator(),
                apiUrl.TrimEnd('/') + "/maptiles/{z}/{x}/{y}.png",
                name: "OpenStreetMap",
                attribution: new BruTile.Attribution("© OpenStreetMap contributors", "https://www.openstreetmap.org/copyright"));
            map.Layers.Add(new Mapsui.Tiling.Layers.TileLayer(tileSource) { Name = "OpenStreetMap" });
        }
        else
        {
            map.Layers.Add(Mapsui.Tiling.OpenStreetMap.CreateTileLayer("GaltaroCRM"));
        }
        // Layers added later draw on top, so trails sit under appointment pins, which sit under
        // person pins.
        map.Layers.Add(_trailLayer);
        map.Layers.Add(_appointmentLayer);
        map.Layers.Add(_pinLayer);
        map.Tapped += (_, e) => OnMapTapped(e);

        _mapControl = new Mapsui.UI.WinUI.MapControl { Map = map };

        _trailWindowBox = new ComboBox
        {
            ItemsSource = new List<string> { "Trails: off", "Trail: 15 min", "Trail: 1 hour", "Trail: 4 hours", "Trail: today" },
            SelectedIndex = 0, // off
            MinWidth = 130,
        };
        _trailWindowBox.SelectionChanged += OnTrailWindowChanged;

        _appointmentsToggle = new ToggleButton { Content = "Appointments" };
        _appointmentsToggle.Checked += OnAppointmentsToggled;
        _appointmentsToggle.Unchecked += OnAppointmentsToggled;

        // Top-left: map options (trail window + appointments).
        var toolsPanel = MakeOverlayPanel(new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 8,
            Children = { _trailWindowBox, _appointmentsToggle }
        });
        toolsPanel.HorizontalAlignment = HorizontalAlignment.Left;
        toolsPanel.VerticalAlignment = VerticalAlignment.Top;

        // Top-right: a legend that doubles as a per-person visibility filter. It is rebuilt on
        // load and when a new person appears.
        _legendPanel = new StackPanel { Spacing = 2 };
        var legendPanel = MakeOverlayPanel(new ScrollViewer
        {
            Content = _legendPanel,
            MaxHeight = 320,
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto
        });
        legendPanel.HorizontalAlignment = HorizontalAlignment.Right;
        legendPanel.VerticalAlignment = VerticalAlignment.Top;

        Content = new Grid
        {
            Children = { _mapControl, toolsPanel, legendPanel }
        };

        Loaded += OnLoaded;
        Unloaded += OnUnloaded;
    }

    private static Border MakeOverlayPanel(UIElement child) => new()
    {
        Background = new SolidColorBrush(Windows.UI.Color.FromArgb(230, 255, 255, 255)),
        BorderBrush = new SolidColorBrush(Windows.UI.Color.FromArgb(64, 0, 0, 0)),
        BorderThickness = new Thickness(1),
        CornerRadius = new CornerRadius(6),
        Padding = new Thickness(8),
        Margin = new Thickness(12),
        Child = child,
    };

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Re-register each load (this control can be re-inflated after a navigation).
        if (_hubService is not null)
        {
            // Removing the handler first keeps a repeated Loaded from attaching it twice, which
            // would apply every ping twice.
            _hubService.LocationChanged -= OnLocationChanged;
            _hubService.LocationChanged += OnLocationChanged;
        }

        if (_client is null)
        {
            return;
        }

        // Any failure here leaves the map usable with no pins. The hub handler is already
        // attached, so later pings still add them.
        try
        {
            var latest = await _client.GaltaroTenant.Location.GetLatestAsync();
            _byEntity.Clear();
            foreach (var p in latest)
            {
                _byEntity[p.EntityId] = p;
            }

            // Only the first load zooms to fit. Live updates keep the user's current view.
            RebuildPins(zoomToFit: true);
            RebuildLegend();
        }
        catch (Exception)
        {
            // Request failed - leave the base map, no pins.
        }
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        if (_hubService is not null)
        {
            _hubService.LocationChanged -= OnLocationChanged;
        }
    }

    private void OnLocationChanged(object? sender, LocationChangedPayload payload)
    {
        // The hub event may arrive off the UI thread, and the map and legend must be changed on
        // it. If there is no dispatcher queue, the update is dropped.
        DispatcherQueue?.TryEnqueue(() =>
        {
            // _byEntity is keyed by EntityId and holds one (latest) entry per person, so a fresh
            // ping replaces the person's current pin rather than adding a new one. Whether the
            // entry is new drives whether the legend (which lists exactly those same entries)
            // needs rebuilding - if the entry already existed it's just a position update and we
            // can skip the legend rebuild.
            var isNewEntry = !_byEntity.ContainsKey(payload.EntityId);
            _byEntity[payload.EntityId] = new UserLocationDto
            {
                EntityId = payload.EntityId,
                Name = payload.Name,
                Latitude = payload.Latitude,
                Longitude = payload.Longitude,
                Accuracy = payload.Accuracy,
                Speed = payload.Speed,
                Heading = payload.Heading,
                PingTime = payload.PingTime,
            };

            // When a trail window is active, append this point to that person's trail, dropping
            // anything outside the window.
            if (GetTrailCutoffUtc() is { } cutoff)
            {
                if (!_trails.TryGetValue(payload.EntityId, out var trail))
                {
                    trail = new UserLocationTrailDto { EntityId = payload.EntityId, Name = payload.Name };
                    _trails[payload.EntityId] = trail;
                }

                trail.Points.Add(new TrailPointDto
                {
                    Latitude = payload.Latitude,
                    Longitude = payload.Longitude,
                    Speed = payload.Speed,
                    Heading = payload.Heading,
                    PingTime = payload.PingTime,
                });
                // Points outside the window are pruned on every ping, so a trail never grows
                // beyond the selected window while live updates arrive.
                trail.Points.RemoveAll(pt => pt.PingTime < cutoff);
                RebuildTrails();
            }

            RebuildPins(zoomToFit: false);
            if (isNewEntry)
            {
                RebuildLegend();
            }
        });
    }

    private void OnMapTapped(Mapsui.MapEventArgs e)
    {
        // Tapping the pin whose callout is already open closes it, and tapping empty map returns a
        // null key, which also closes any open callout. The three layers are passed so pins,
        // appointment pins and trail dots can all be hit.
        var key = e.GetMapInfo(new ILayer[] { _pinLayer, _appointmentLayer, _trailLayer })?.Feature?["calloutKey"] as string;
        _activeCalloutKey = key == _activeCalloutKey ? null : key;

        // Callouts are drawn as an extra style on a feature, so every layer that can hold the
        // active key is rebuilt to add or drop it.
        RebuildPins(false);
        RebuildAppointmentPins();
        RebuildTrails();

        // The tap counts as handled only when a feature was hit, so taps on empty map still reach
        // the map's default handling.
        e.Handled = key != null;
    }

    // Callout for pins/trail dots - tap to dismiss, tap another pin to switch.
    private static CalloutStyle MakeCallout(string title, string subtitle) => new()
    {
        Title = title,
        Subtitle = subtitle,
        Type = CalloutType.Detail,
        MaxWidth = 260,
        TitleFontColor = Mapsui.Styles.Color.Black,
        SubtitleFontColor = new Mapsui.Styles.Color(60, 60, 60),
        Offset = new Mapsui.Styles.Offset(0, -14),
    };

    private static string DescribePerson(UserLocationDto p)
    {
        var lines = new List<string>();
        // 2.23694 converts metres per second to miles per hour. For example, 10 m/s shows as "22
        // mph".
        if (p.Speed is { } spd) lines.Add($"Speed: {spd * 2.23694:0} mph");
        if (p.Heading is { } hdg) lines.Add($"Heading: {CompassPoint(hdg)} ({hdg:0}°)");
        lines.Add("Last ping: " + TimeAgo(p.PingTime));
        if (p.Accuracy is { } acc) lines.Add($"Accuracy: ±{acc:0} m");
        return string.Join("\n", lines);
    }

    private static string DescribeTrailPoint(TrailPointDto pt)
    {
        var lines = new List<string>();
        if (pt.Speed is { } spd) lines.Add($"Speed: {spd * 2.23694:0} mph");
        if (pt.Heading is { } hdg) lines.Add($"Heading: {CompassPoint(hdg)} ({hdg:0}°)");
        // Times come down as UTC instants - show them in the user's own timezone.
        var local = DateTime.SpecifyKind(pt.PingTime, DateTimeKind.Utc).ToLocalTime();
        lines.Add($"Time: {local:t} ({TimeAgo(pt.PingTime)})");
        return string.Join("\n", lines);
    }

    private static string CompassPoint(double degrees)
    {
        string[] points = { "N", "NE", "E", "SE", "S", "SW", "W", "NW" };
        // This brings any heading into 0..360, negative ones included. For example, -10 becomes
        // 350.
        var normalized = ((degrees % 360) + 360) % 360;
        // Each point covers 45°. The % 8 folds anything from 337.5° upward back to N: 355 / 45
        // rounds to 8, and 8 % 8 is 0.
        var index = (int)Math.Round(normalized / 45) % 8;
        return points[index];
    }

    private static string TimeAgo(DateTime utc)
    {
        var diff = DateTime.UtcNow - utc;
        // A ping time in the future gives a negative difference and also reads "just now". As an
        // example of the later buckets, 45 minutes shows "45 min ago" and 3 hours shows "3 hr
        // ago".
        if (diff.TotalSeconds < 90) return "just now";
        if (diff.TotalMinutes < 90) return $"{diff.TotalMinutes:0} min ago";
        if (diff.TotalHours < 36) return $"{diff.TotalHours:0.#} hr ago";
        return $"{diff.TotalDays:0} days ago";
    }

    // Same palette colour for the same entity every time (negative ids included).
    private static Mapsui.Styles.Color ColorFor(int entityId) =>
        Palette[((entityId % Palette.Length) + Palette.Length) % Palette.Length];

    private static Windows.UI.Color ToWinColor(Mapsui.Styles.Color c) =>
        Windows.UI.Color.FromArgb((byte)c.A, (byte)c.R, (byte)c.G, (byte)c.B);

    // Legend doubling as the visibility filter - one toggle per known team member, in the same
    // colour as their pins/trail, with a tap-the-name-to-center shortcut.
    private void RebuildLegend()
    {
        _legendPanel.Children.Clear();

        _legendPanel.Children.Add(new TextBlock
        {
            Text = "Team",
            FontWeight = Microsoft.UI.Text.FontWeights.SemiBold,
            Foreground = new SolidColorBrush(Windows.UI.Color.FromArgb(255, 32, 32, 32)),
            Margin = new Thickness(0, 0, 0, 4),
        });

        // Names are sorted case-insensitively in the user's culture, so the legend order is stable
        // across rebuilds.
        foreach (var p in _byEntity.Values.OrderBy(p => p.Name, StringComparer.CurrentCultureIgnoreCase))
        {
            var toggle = new CheckBox
            {
                IsChecked = !_hiddenEntities.Contains(p.EntityId),
                MinWidth = 0,
                Padding = new Thickness(0),
            };
            // Each handler captures its own loop entry, so a toggle changes only its own person's
            // visibility and then redraws every overlay.
            toggle.Checked += (_, _) => { _hiddenEntities.Remove(p.EntityId); RebuildOverlays(); };
            toggle.Unchecked += (_, _) => { _hiddenEntities.Add(p.EntityId); RebuildOverlays(); };

            var swatch = new Microsoft.UI.Xaml.Shapes.Ellipse
            {
                Width = 12, Height = 12,
                Fill = new SolidColorBrush(ToWinColor(ColorFor(p.EntityId))),
                VerticalAlignment = VerticalAlignment.Center,
            };

            var nameButton = new HyperlinkButton
            {
                Content = new TextBlock
                {
                    Text = p.Name,
                    Foreground = new SolidColorBrush(Windows.UI.Color.FromArgb(255, 32, 32, 32)),
                },
                Padding = new Thickness(4, 0, 4, 0),
                VerticalAlignment = VerticalAlignment.Center,
            };
            nameButton.Click += (_, _) => CenterOn(p.EntityId);

            _legendPanel.Children.Add(new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Spacing = 6,
                Children = { toggle, swatch, nameButton }
            });
        }
    }

    private void CenterOn(int entityId)
    {
        // A person not in the latest positions has nothing to centre on, so the call does nothing.
        if (!_byEntity.TryGetValue(entityId, out var p)) return;
        var (x, y) = SphericalMercator.FromLonLat(p.Longitude, p.Latitude);
        // -1 is passed as the duration argument to Mapsui's CenterOn.
        _mapControl.Map.Navigator.CenterOn(new MPoint(x, y), -1);
    }

    private void RebuildOverlays()
    {
        RebuildPins(false);
        RebuildTrails();
        RebuildAppointmentPins();
    }

    private void RebuildPins(bool zoomToFit)
    {
        var features = new List<IFeature>();

        // Hidden people are left out of the layer here instead of being styled invisible, so taps
        // can't hit them either.
        foreach (var p in _byEntity.Values.Where(p => !_hiddenEntities.Contains(p.EntityId)))
        {
            var (x, y) = SphericalMercator.FromLonLat(p.Longitude, p.Latitude);
            var feature = new PointFeature(new MPoint(x, y));
            feature["name"] = p.Name;
            var calloutKey = $"p{p.EntityId}";
            feature["calloutKey"] = calloutKey;
            // The SymbolStyle colour matches this person's legend swatch and trail line.
            feature.Styles.Add(new SymbolStyle
            {
                Fill = new Brush(ColorFor(p.EntityId)),
                Outline = new Pen(Mapsui.Styles.Color.White, 2),
                SymbolScale = 0.7,
            });
            feature.Styles.Add(new LabelStyle
            {
                Text = p.Name,
                Offset = new Mapsui.Styles.Offset(0, -22),
            });

            if (_activeCalloutKey == calloutKey)
            {
                feature.Styles.Add(MakeCallout(p.Name, DescribePerson(p)));
            }

            features.Add(feature);
        }

        _pinLayer.Features = features;
        _pinLayer.DataHasChanged();

        if (zoomToFit && _pinLayer.Extent is { } extent)
        {
            // A single point has a zero-size extent - fall back to a fixed window around it.
            if (extent.Width <= 0 || extent.Height <= 0)
            {
                // Grow is in map units (metres in spherical mercator), so this gives a window of
                // about a kilometre around a lone pin.
                extent = extent.Grow(500);
            }
            _mapControl.Map.Navigator.ZoomToBox(extent);
        }
    }

    private DateTime? GetTrailCutoffUtc() => _trailSelectionIndex switch
    {
        1 => DateTime.UtcNow.AddMinutes(-15),
        2 => DateTime.UtcNow.AddHours(-1),
        3 => DateTime.UtcNow.AddHours(-4),
        4 => DateTime.Today.ToUniversalTime(),
        _ => null,
    };

    private async void OnTrailWindowChanged(object sender, SelectionChangedEventArgs e)
    {
        _trailSelectionIndex = _trailWindowBox.SelectedIndex;

        // Guards against a rapid second click overtaking an in-flight history fetch and then
        // having its stale (wider-window) results overwrite the newer selection.
        var generation = ++_trailFetchGeneration;

        // Index 0 and any unknown index give no cutoff, which means trails are off and existing
        // ones are cleared.
        if (GetTrailCutoffUtc() is not { } cutoff) // 0 = Off
        {
            _trails.Clear();
            RebuildTrails();
            return;
        }

        if (_client is null)
        {
            return;
        }

        try
        {
            // Trail history is requested in whole minutes - round up so the whole selected
            // window is covered.
            var minutes = Math.Max(1, (int)Math.Ceiling((DateTime.UtcNow - cutoff).TotalMinutes));
            var history = await _client.GaltaroTenant.Location.GetHistoryAsync(minutes);
            // A newer selection started while this request was in flight, so these results belong
            // to an older window.
            if (generation != _trailFetchGeneration)
            {
                return;
            }

            _trails.Clear();
            foreach (var t in history)
            {
                _trails[t.EntityId] = t;
            }

            RebuildTrails();
        }
        catch (Exception)
        {
            // Request failed - leave whatever was there before.
        }
    }

    // Each waypoint is drawn as a small dot in its owner's colour (lightened a little so it
    // reads against the pin above it rather than competing with it); trails with at least two
    // points are also joined into a connected line.
    private void RebuildTrails()
    {
        var features = new List<IFeature>();

        foreach (var t in _trails.Values.Where(t => !_hiddenEntities.Contains(t.EntityId)))
        {
            var color = ColorFor(t.EntityId);
            var coords = t.Points.Select(pt => SphericalMercator.FromLonLat(pt.Longitude, pt.Latitude))
                .Select(p => new NetTopologySuite.Geometries.Coordinate(p.x, p.y))
                .ToArray();

            // A line needs two or more coordinates, but single points still get a dot below.
            if (coords.Length >= 2)
            {
                features.Add(new Mapsui.Nts.GeometryFeature(new NetTopologySuite.Geometries.LineString(coords))
                {
                    Styles =
                    {
                        new VectorStyle
                        {
                            Line = new Pen(color, 3) { PenStrokeCap = PenStrokeCap.Round, StrokeJoin = StrokeJoin.Round },
                            Opacity = 0.7f,
                        }
                    }
                });
            }

            var dotBrush = new Brush(Lighten(color, 0.25));
            for (var i = 0; i < t.Points.Count; i++)
            {
                var pt = t.Points[i];
                // coords was built from t.Points in the same order, so index i refers to the same
                // point in both.
                var feature = new PointFeature(new MPoint(coords[i].X, coords[i].Y));
                // Ping ticks make each dot's key distinct within one person's trail. The p/t/a
                // prefixes keep pin, trail and appointment keys from colliding.
                var calloutKey = $"t{t.EntityId}:{pt.PingTime.Ticks}";
                feature["calloutKey"] = calloutKey;
                feature.Styles.Add(new SymbolStyle
                {
                    Fill = dotBrush,
                    Outline = new Pen(Mapsui.Styles.Color.White, 1),
                    SymbolScale = 0.3,
                });

                if (_activeCalloutKey == calloutKey)
                {
                    feature.Styles.Add(MakeCallout(t.Name, DescribeTrailPoint(pt)));
                }

                features.Add(feature);
            }
        }

        _trailLayer.Features = features;
        _trailLayer.DataHasChanged();
    }

    private async void OnAppointmentsToggled(object sender, RoutedEventArgs e)
    {
        if (!_appointmentsToggle.IsChecked.GetValueOrDefault())
        {
            // Turning the toggle off clears the pins at once without a request.
            _appointments = new();
            RebuildAppointmentPins();
            return;
        }

        if (_client is null)
        {
            return;
        }

        try
        {
            _appointments = await _client.GaltaroTenant.Location.GetTeamAppointmentsAsync();
            RebuildAppointmentPins();
        }
        catch (Exception)
        {
            // Request failed - leave whatever was there before.
        }
    }

    // Each member's prev/current/next appointment pin, coloured in their colour (lightened a bit
    // for the previous and next ones) with the slot label (Prev/Now/Next) underneath.
    private void RebuildAppointmentPins()
    {
        var features = new List<IFeature>();

        foreach (var a in _appointments.Where(a => !_hiddenEntities.Contains(a.EntityId)))
        {
            AddAppointmentPin(features, a, a.Previous, "Prev", lighten: 0.45, scale: 0.9);
            AddAppointmentPin(features, a, a.Next, "Next", lighten: 0.2, scale: 0.9);
            // The current appointment is added last so it renders above the previous and next pins
            // when they overlap.
            AddAppointmentPin(features, a, a.Current, "Now", lighten: 0, scale: 1.1);
        }

        _appointmentLayer.Features = features;
        _appointmentLayer.DataHasChanged();
    }

    private void AddAppointmentPin(List<IFeature> features, TeamAppointmentsDto member, TeamAppointmentPinDto? pin, string slot, double lighten, double scale)
    {
        // A member can lack any of the three slots, and a missing slot simply adds no pin.
        if (pin is null) return;

        var (x, y) = SphericalMercator.FromLonLat(pin.Longitude, pin.Latitude);
        var feature = new PointFeature(new MPoint(x, y));
        var calloutKey = $"a{member.EntityId}:{pin.EventId}:{slot}";
        feature["calloutKey"] = calloutKey;
        feature.Styles.Add(new ImageStyle
        {
            Image = new Mapsui.Styles.Image
            {
                Source = AppointmentPinSvg,
                SvgFillColor = Lighten(ColorFor(member.EntityId), lighten),
                SvgStrokeColor = Mapsui.Styles.Color.White,
            },
            RelativeOffset = new RelativeOffset(0, 0.5),
            SymbolScale = scale,
        });
        feature.Styles.Add(new LabelStyle
        {
            Text = slot,
            Offset = new Mapsui.Styles.Offset(0, 12),
            Font = new Font { Size = 10 },
            BackColor = new Brush(new Mapsui.Styles.Color(255, 255, 255, 200)),
        });

        if (_activeCalloutKey == calloutKey)
        {
            // Blank title, time or address parts are dropped, so the callout has no empty lines.
            var detail = string.Join("\n", new[]
            {
                pin.Title,
                $"{pin.StartTime:t} – {pin.EndTime:t}",
                pin.Address,
            }.Where(s => !string.IsNullOrWhiteSpace(s)));
            feature.Styles.Add(MakeCallout(member.Name + " — " + SlotLabel(slot), detail));
        }

        features.Add(feature);
    }

    /// <summary>
    /// Each channel moves toward 255 by the given fraction. 0 keeps the colour, and 1 gives white.
    /// For example, R 229 with 0.25 gives 229 + 26 * 0.25 = 235.5, which truncates to 235.
    /// </summary>
    private static Mapsui.Styles.Color Lighten(Mapsui.Styles.Color c, double amount) => new(
        (int)(c.R + (255 - c.R) * amount),
        (int)(c.G + (255 - c.G) * amount),
        (int)(c.B + (255 - c.B) * amount));

    private static string SlotLabel(string slot) => slot switch
    {
        "Prev" => "previous appointment",
        "Now" => "current appointment",
        "Next" => "next appointment",
        _ => slot,
    };
}
