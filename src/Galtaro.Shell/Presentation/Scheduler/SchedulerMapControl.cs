using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using BruTile;
using BruTile.Predefined;
using BruTile.Web;
using Microsoft.Extensions.Configuration;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Media;
using Microsoft.Web.WebView2.Core;
using NetTopologySuite.Geometries;
using Mapsui;
using Mapsui.Layers;
using Mapsui.Nts;
using Mapsui.Projections;
using Mapsui.Styles;
using Mapsui.Tiling;
using Mapsui.Tiling.Layers;
using Microsoft.Extensions.DependencyInjection;
using Mapsui.UI.WinUI;
using Uno.Extensions.Reactive;
using Windows.UI;
using Windows.UI.Core;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Scheduler;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Scheduler;
using Brush = Mapsui.Styles.Brush;
using Color = Mapsui.Styles.Color;
using Image = Mapsui.Styles.Image;
using MapControl = Mapsui.UI.WinUI.MapControl;


namespace Galtaro.Shell.Presentation.Scheduler;

/// <summary>
/// Mapsui-based map for the scheduler: pin layer over geocoded appointment locations, an optional
/// route polyline, and a callout bubble on pin taps. Day-abstracted: renders whatever
/// <see cref="IAppointmentStore.GetFilteredSnapshotAsync"/> returns. Reads geocoded coordinates off
/// each DTO directly.
/// </summary>
public sealed class SchedulerMapControl : UserControl
{
    // Embedded SVG resource URIs.
    private const string AppointmentPinSvg = Maps.MapMarkers.AppointmentPin;
    private const string HomePinSvg = Maps.MapMarkers.HomePin;

    // Sentinel calloutKey for the home pin (appointment pins use "a{id}"); also its active-callout
    // match value, so tapping home toggles and a re-feed doesn't close it.
    private const string HomeCalloutKey = "home";

    private static readonly Color DefaultPinColor = new(120, 144, 156, 255); // blue-grey, no barColor
    private static readonly Color SelectedStrokeColor = new(0xFF, 0xC1, 0x07, 255); // distinct selected-appointment ring
    private static readonly Color HomePinColor = new(46, 125, 50, 255); // distinct green, differs from the blue-grey default

    // Resolved from the service provider; may be null.
    private readonly IAppointmentStore? _store;
    private readonly ISchedulerMapService? _mapService;

    private readonly ICurrentEntityService? _currentEntityService;

    // Map + overlay header controls.
    private readonly MapControl _mapControl;

    // Added right after the tiles, so pins render on top of the route.
    private readonly MemoryLayer _routeLayer;

    // Added last, so it renders above both the route and pin layers.
    private readonly MemoryLayer _homeLayer;

    // Above the route, below the home pin.
    private readonly MemoryLayer _pinLayer;

    private readonly ToggleButton _routeToggle;
    private readonly ToggleButton _homeToggle;
    private readonly Button _popOutButton;
    private readonly TextBlock _statusText;
    private string? _activeCalloutKey;

    // Cached from ICurrentEntityService.GeneralInfoChanged; cleared on Unloaded so a stale home
    // can't show after the handler was unsubscribed.
    private EntityAddressDto? _homeAddress;
    private string? _homeName;

    // Resolved on Loaded, disposed on Unloaded.
    private SchedulerMapViewModel? _vm;

    private bool _subscribed;
    private Task? _vmDisposal; // Pending view-model disposal; subscription waits until it completes.
    private string _lastZoomSignature = "";

    private IReadOnlyList<SchedulerAppointmentDto> _visible = Array.Empty<SchedulerAppointmentDto>();        // snapshot for any future re-render
    private IReadOnlyList<SchedulerAppointmentDto> _mappable = Array.Empty<SchedulerAppointmentDto>();       // plottable subset
    private IReadOnlyList<string> _coordTokens = Array.Empty<string>();             // sorted lon,lat of every mappable appt (signature)
    private string _renderSignature = "";                        // encodes the whole rendered set
    private string _lastRenderSignature;                    // last one we rebuilt pins/route for
    private const char FieldSep = '\u001F';
    private const char RecordSep = '\u001E';
    private ImmutableHashSet<int> _selectedIds = ImmutableHashSet<int>.Empty;             // current selection; drives pin highlight

    // Set by NotifyReparenting; the next Loaded refits once the host is visible again.
    private bool _refitOnNextLoad;
    private MRect? _pendingFitExtent;

    // Fires when the user clicks this view's in-page close (back) arrow; the caller decides
    // what "close" means.
    public event EventHandler? CloseRequested;

    // Fires when the user clicks this view's pop-out button.
    public event EventHandler? PopOutRequested;

    /// <summary>
    /// Whether to show this view's in-page pop-out button. Hidden by default.
    /// </summary>
    public bool ShowPopOut
    {
        set => _popOutButton.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
    }

    // Host code sets this when it detaches the shared MapControl around a reparent.
    public void NotifyReparenting() => _refitOnNextLoad = true;

    public SchedulerMapControl()
    {
        // Any of these services may be missing, and every use below tolerates null.
        IServiceProvider sp = ServiceLocator.ServiceProvider;
        _store = sp.GetService<IAppointmentStore>();
        _mapService = sp.GetService<ISchedulerMapService>();
        _currentEntityService = sp.GetService<ICurrentEntityService>();

        // Layers. Layer style cleared so only the per-feature styles render.
        _routeLayer = new MemoryLayer("scheduler-route") { Features = new List<IFeature>(), Style = null };
        _homeLayer = new MemoryLayer("scheduler-home") { Features = new List<IFeature>(), Style = null };
        _pinLayer = new MemoryLayer("scheduler-pins") { Features = new List<IFeature>(), Style = null };

        var map = new Mapsui.Map();
        // Drops the widgets a new Map starts with, so only this control's header overlays the map.
        map.Widgets.Clear();
        string? apiLocation = sp.GetService<IConfiguration>()?["ApiLocation"];
        if (!string.IsNullOrWhiteSpace(apiLocation))
        {
            // Tiles through the API's tile endpoint.
            var tileSource = new HttpTileSource(
                new GlobalSphericalMercator(),
                apiLocation.TrimEnd('/') + "/maptiles/{z}/{x}/{y}.png",
                name: "OpenStreetMap",
                attribution: new Attribution("© OpenStreetMap contributors", "https://www.openstreetmap.org/copyright"));
            map.Layers.Add(new TileLayer(tileSource) { Name = "OpenStreetMap" }, 0);
        }
        else
        {
            map.Layers.Add(OpenStreetMap.CreateTileLayer("GaltaroCRM"), 0);
        }
        map.Layers.Add(_routeLayer, 0);
        map.Layers.Add(_pinLayer, 0);
        map.Layers.Add(_homeLayer, 0);
        map.Tapped += (_, e) => OnMapTapped(e);
        _mapControl = new MapControl { Map = map };

        // Overlay header: close + route/home toggles + pop-out + status.
        var closeButton = new Button { Content = "‹ Scheduler" };
        closeButton.Click += (_, _) =>
        {
            if (CloseRequested is { } handler)
            {
                handler(this, EventArgs.Empty);
            }
            else
            {
                // No host subscribed: fall back to the map service.
                _mapService?.RequestClose();
            }
        };

        _routeToggle = new ToggleButton { Content = "Route" };
        _routeToggle.Checked += (_, _) => RebuildRoute();
        _routeToggle.Unchecked += (_, _) => RebuildRoute();

        // Home pin — default ON.
        _homeToggle = new ToggleButton { Content = "Home", IsChecked = true };
        ToolTipService.SetToolTip(_homeToggle, "Show the current customer's home location");
        _homeToggle.Checked += (_, _) => RebuildHomeAndFit();
        _homeToggle.Unchecked += (_, _) => RebuildHomeAndFit();

        // Pop-out button: hidden by default; the caller enables it via ShowPopOut.
        _popOutButton = new Button
        {
            Content = new FontIcon
            {
                FontFamily = new FontFamily("Segoe MDL2 Assets"),
                Glyph = "\uE8A7", // OpenInNewWindow
            },
            Visibility = Visibility.Collapsed,
        };
        ToolTipService.SetToolTip(_popOutButton, "Open in a separate window");
        // With no subscriber the click does nothing.
        _popOutButton.Click += (_, _) => PopOutRequested?.Invoke(this, EventArgs.Empty);

        _statusText = new TextBlock
        {
            VerticalAlignment = VerticalAlignment.Center,
            Foreground = new SolidColorBrush(Windows.UI.Color.FromArgb(255, 32, 32, 32)),
        };

        var header = MakeOverlayPanel(new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 8,
            Children = { closeButton, _routeToggle, _homeToggle, _popOutButton, _statusText },
        });
        header.HorizontalAlignment = HorizontalAlignment.Left;
        header.VerticalAlignment = VerticalAlignment.Top;

        Content = new Grid
        {
            Children = { _mapControl, header },
        };

        Loaded += OnLoaded;
        Unloaded += OnUnloaded;
    }

    private static Border MakeOverlayPanel(UIElement child)
        => new()
        {
            Background = new SolidColorBrush(Windows.UI.Color.FromArgb(0xE6, 0xFF, 0xFF, 0xFF)),
            BorderBrush = new SolidColorBrush(Windows.UI.Color.FromArgb(0x40, 0x00, 0x00, 0x00)),
            BorderThickness = new Thickness(1),
            CornerRadius = new CornerRadius(6),
            Padding = new Thickness(8),
            Margin = new Thickness(12),
            Child = child,
        };

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Resolve the view model for this load, then attach to the shared store and subscribe.
        _vm ??= ServiceLocator.ServiceProvider.GetService<SchedulerMapViewModel>()!; // disposed on our Unloaded
        DataContext = _vm;
        _store?.Attach();
        SubscribePins();

        // Read the current general info now, and follow later changes through the event.
        if (_currentEntityService is not null)
        {
            // Removing first keeps one handler on the event across repeated Loaded calls.
            _currentEntityService.GeneralInfoChanged -= OnGeneralInfoChanged;
            _currentEntityService.GeneralInfoChanged += OnGeneralInfoChanged;
            // Reading the current value covers info set before this subscription, which the event
            // alone would miss.
            ApplyHome(_currentEntityService.CurrentGeneralInfo); // covers initial load + any later view re-Load
        }

        // Re-plotted at 0-area; now that the host is visible, FitToPlotted zooms.
        if (_refitOnNextLoad)
        {
            _refitOnNextLoad = false;
            // Only pins trigger this refit, so a home pin with no appointments is not refitted
            // here.
            if (_mappable.Count > 0)
            {
                RefitToViewport();
            }
        }
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        // Dispose the per-load view model; DisposeAsync runs off this synchronous handler.
        if (_vm is { } vmToDispose) _vmDisposal = DisposeViewModelAsync(vmToDispose);
        _vm = null;
        // Cleared so the next Loaded subscribes against the new view model.
        _subscribed = false;

        // A fit still pending when unloaded is not applied through this handler.
        _mapControl.SizeChanged -= OnMapSizeChangedForPendingFit;

        // Drop the cached home so stale data can't show once the event is unsubscribed.
        if (_currentEntityService is not null)
        {
            _currentEntityService.GeneralInfoChanged -= OnGeneralInfoChanged;
        }

        _homeAddress = null;
        _homeName = null;

        _store?.Detach();
    }

    private static async Task DisposeViewModelAsync(IAsyncDisposable vm)
    {
        // Failures are swallowed so the await in SubscribePinsAsync cannot fault.
        try { await vm.DisposeAsync(); }
        catch (Exception) { /* best-effort */ }
    }

    // ---------- pins + route, feed-driven ----------

    private void SubscribePins()
    {
        if (_subscribed || _vm?.Model is not { } m)
        {
            return;
        }

        _subscribed = true;
        _ = SubscribePinsAsync(_vm, m);
    }

    private async Task SubscribePinsAsync(SchedulerMapViewModel vm, SchedulerMapModel m)
    {
        // Wait out any in-flight DisposeAsync before subscribing.
        if (_vmDisposal is { } pending)
        {
            // Cleared before awaiting so a later subscribe does not await the same disposal again.
            // DisposeViewModelAsync swallows exceptions, so this await does not throw.
            _vmDisposal = null;
            await pending;
        }
        // Another Unloaded/Loaded cycle during the await replaces _vm. The stale view model must
        // not get feed subscriptions.
        if (!ReferenceEquals(_vm, vm)) return; // a newer load superseded us; don't subscribe against a dead VM.

        _ = SeedFromStoreSnapshotAsync();

        m.FilteredAppointments.ForEach(async (list, _) =>
        {
            DispatcherQueue.TryEnqueue(() =>
            {
                SetVisible(list);
                // Equal render signature means no pin-relevant field changed, so pins and route
                // are left alone.
                if (_renderSignature == _lastRenderSignature)
                {
                    return; // nothing layout-relevant changed -> no Delete/Add flash.
                }

                _lastRenderSignature = _renderSignature;
                string zoomSignature = BuildZoomSignature();
                // Zoom only when the plotted positions or home changed. A color, time or text edit
                // restyles without moving the view.
                bool zoomNeeded = zoomSignature != _lastZoomSignature;
                _lastZoomSignature = zoomSignature;

                RebuildFromStore(zoomNeeded);
            });
        });

        m.SelectedAppointmentIds.ForEach(async (ids, _) =>
        {
            DispatcherQueue.TryEnqueue(() =>
            {
                // A null selection is treated as nothing selected.
                _selectedIds = ids ?? ImmutableHashSet<int>.Empty;
                RebuildPins(zoomToFit: false); // restyle only
            });
        });
    }

    // ForEach doesn't backfill a value set before subscription; one-shot GetFilteredSnapshotAsync covers the gap.
    private async Task SeedFromStoreSnapshotAsync()
    {
        if (_store is null)
        {
            return;
        }

        try
        {
            IReadOnlyList<SchedulerAppointmentDto> snapshot = await _store.GetFilteredSnapshotAsync();

            DispatcherQueue.TryEnqueue(() =>
            {
                // Live feed may already have fired; don't clobber it with stale startup state.
                if (_visible.Count > 0)
                {
                    return;
                }

                SetVisible(snapshot);
                // Recording both signatures stops the feed's first identical value from rebuilding
                // and re-zooming again.
                _lastRenderSignature = _renderSignature;
                _lastZoomSignature = BuildZoomSignature();
                RebuildFromStore(zoomToFit: true);
            });
        }
        catch (Exception)
        {
            // Leave pins to the feed; a failed seed just delays the first paint by one cycle.
        }
    }

    /// <summary>Re-zooms to the extent of everything plotted.</summary>
    private void RefitToViewport() => FitToPlotted();

    /// <summary>
    /// Changes only when the plottable set or the home location changes, not on color/selection
    /// changes, so the zoom-or-not decision keys off it rather than <see cref="_renderSignature"/>.
    /// </summary>
    private string BuildZoomSignature()
    {
        // X and Y are EPSG:3857 metres rounded to one decimal, so the home token reads like
        // "h-8236000.1,4975300.2". "h-" means Home is off or has no coordinates, so toggling Home
        // changes the signature.
        string homeToken = HomePoint is { } homePoint
            ? string.Create(CultureInfo.InvariantCulture, $"h{homePoint.X:F1},{homePoint.Y:F1}")
            : "h-";
        return string.Join("|", _coordTokens.Append(homeToken));
    }

    /// <summary>Splits plottable (geocoded, non-null) appointments out of a snapshot for render/centering.</summary>
    private void SetVisible(IReadOnlyList<SchedulerAppointmentDto> list)
    {
        _visible = list ?? Array.Empty<SchedulerAppointmentDto>();

        var mappable = new List<SchedulerAppointmentDto>(_visible.Count);
        var tokens = new List<string>(_visible.Count);
        var sb = new System.Text.StringBuilder();
        foreach (SchedulerAppointmentDto a in _visible)
        {
            if (a.Latitude is not { } lat || a.Longitude is not { } lon)
            {
                continue;
            }
            // Both coordinates within 0.0001 degrees of zero count as not geocoded. Such
            // appointments stay in _visible but get no pin, route stop or count.
            if (Math.Abs(lat) < 0.0001 && Math.Abs(lon) < 0.0001)
            {
                continue; // (0,0) treated as not geocoded
            }

            // Fixed five decimals in the invariant culture keep the token stable across locales,
            // e.g. lon -73.985712, lat 40.748441 gives "-73.98571,40.74844". Moves smaller than
            // that do not change any signature.
            string coord = string.Create(CultureInfo.InvariantCulture, $"{lon:F5},{lat:F5}");
            mappable.Add(a);
            tokens.Add(coord);
            // The field and record separators keep neighbouring values from running together, so
            // Subject "ab" with customer "c" and Subject "a" with customer "bc" give different
            // signatures. Any change to id, place, color, all-day flag, times, subject, customer
            // or address forces a rebuild.
            sb.Append(a.Id).Append(FieldSep)
              .Append(coord).Append(FieldSep)
              .Append(a.BarColor).Append(FieldSep)
              .Append(a.IsAllDay ? '1' : '0').Append(FieldSep)
              .Append(a.StartTime.Ticks).Append(FieldSep)
              .Append(a.EndTime.Ticks).Append(FieldSep)
              .Append(a.Subject).Append(FieldSep)
              .Append(a.CustomerName).Append(FieldSep)
              .Append(a.LocationAddress).Append(RecordSep);
        }

        // Ordinal sort makes the zoom signature independent of list order. The render signature is
        // built in list order, so a reorder alone rebuilds pins without re-zooming.
        tokens.Sort(StringComparer.Ordinal);
        _mappable = mappable;
        _coordTokens = tokens;
        _renderSignature = sb.ToString();
    }

    private void RebuildFromStore(bool zoomToFit)
    {
        RebuildPins(zoomToFit);
        RebuildRoute();

        int count = _mappable.Count;
        // Gives "1 stop" or "3 stops", counting only plottable appointments.
        _statusText.Text = count == 0
            ? "No mappable appointments in view"
            : $"{count} stop{(count == 1 ? "" : "s")}";
    }

    private void RebuildPins(bool zoomToFit)
    {
        var features = new List<IFeature>();
        foreach (SchedulerAppointmentDto a in _mappable)
        {
            // Values are non-null here because SetVisible admits only appointments with both
            // coordinates.
            var (x, y) = SphericalMercator.FromLonLat(a.Longitude!.Value, a.Latitude!.Value);
            var pin = new PointFeature(new MPoint(x, y));
            string calloutKey = $"a{a.Id}";
            pin["calloutKey"] = calloutKey;
            pin["apptId"] = a.Id; // ints, not Guids
            bool isSelected = _selectedIds.Contains(a.Id);

            // Filled vector pin; white stroke, amber and enlarged when selected.
            pin.Styles.Add(new ImageStyle
            {
                Image = new Image
                {
                    Source = AppointmentPinSvg,
                    SvgFillColor = ParseHex(a.BarColor) ?? DefaultPinColor,
                    SvgStrokeColor = isSelected ? SelectedStrokeColor : Mapsui.Styles.Color.White,
                },
                RelativeOffset = new RelativeOffset(0, 0.5),
                SymbolScale = isSelected ? 1.45 : 1.0,
            });

            // Time label separates pins stacked at one location; colored-dot-only would
            // show distinct colors but give no cue for which pin is which.
            pin.Styles.Add(new LabelStyle
            {
                Text = a.IsAllDay ? "All day" : a.StartTime.ToString("t"),
                Offset = new Offset(0, 12),
                Font = new Font { Size = 10 },
                BackColor = new Brush(new Mapsui.Styles.Color(255, 255, 255, 200)),
            });

            // The callout style is added only to the pin whose key matches the open bubble. Every
            // rebuild makes fresh features, so the bubble goes away when the key changes.
            if (_activeCalloutKey == calloutKey)
            {
                string sub = string.Join(
                    "\n",
                    new[]
                    {
                            a.CustomerName,
                            a.IsAllDay ? "All day" : $"{a.StartTime:t} – {a.EndTime:t}",
                            a.LocationAddress,
                        }.Where(s => !string.IsNullOrWhiteSpace(s)));
                features.Add(WithCallout(pin, a.Subject, sub));
            }
            else
            {
                features.Add(pin);
            }
        }

        _pinLayer.Features = features;
        _pinLayer.DataHasChanged();

        if (zoomToFit)
        {
            FitToPlotted();
        }
    }

    private void FitToPlotted()
    {
        // Fits the union of pins AND the home pin so the result satisfies both Home and Route:
        // toggling either on must never push a plotted point offscreen.
        if (PlottedExtent() is not { } extent)
        {
            return;
        }

        if (extent.Width <= 0 || extent.Height <= 0)
        {
            // A single pin, or several at one spot, gives a zero-width or zero-height box that
            // ZoomToBox cannot fit. Growing it by 500 map units gives it area.
            extent = extent.Grow(500);
        }

        FitToExtent(extent);
    }

    /// <summary>Union of every rendered feature (pins + home); null when nothing is plotted.</summary>
    private MRect? PlottedExtent()
    {
        // A layer with no features has no extent, so each side can be null on its own.
        MRect? pinExtent = _pinLayer.Extent;
        MRect? homeExtent = _homeLayer.Extent;
        if (pinExtent is null)
        {
            return homeExtent;
        }
        if (homeExtent is null)
        {
            return pinExtent;
        }

        return new MRect(
            Math.Min(pinExtent.MinX, homeExtent.MinX),
            Math.Min(pinExtent.MinY, homeExtent.MinY),
            Math.Max(pinExtent.MaxX, homeExtent.MaxX),
            Math.Max(pinExtent.MaxY, homeExtent.MaxY));
    }

    // Deferred fit: at construction the MapControl is 0-sized and ZoomToBox no-ops.
    private void FitToExtent(MRect extent)
    {
        if (_mapControl.ActualWidth > 0 && _mapControl.ActualHeight > 0)
        {
            _mapControl.Map.Navigator.ZoomToBox(extent);
            return;
        }

        _pendingFitExtent = extent;
        // Removing before adding keeps a single subscription however many fits are deferred. Only
        // the latest extent is kept, and it replaces any earlier pending one.
        _mapControl.SizeChanged -= OnMapSizeChangedForPendingFit;
        _mapControl.SizeChanged += OnMapSizeChangedForPendingFit;
    }

    private void OnMapSizeChangedForPendingFit(object? sender, SizeChangedEventArgs e)
    {
        // The handler stays attached through zero-sized layout passes and detaches only after a
        // fit with a real size.
        if (_pendingFitExtent is not { } extent || _mapControl.ActualWidth <= 0 || _mapControl.ActualHeight <= 0)
        {
            return; // layout hasn't settled yet.
        }

        _mapControl.SizeChanged -= OnMapSizeChangedForPendingFit;
        _pendingFitExtent = null;
        _mapControl.Map.Navigator.ZoomToBox(extent);
    }

    private static PointFeature WithCallout(PointFeature feature, string title, string subtitle)
    {
        feature.Styles.Add(new CalloutStyle
        {
            Title = title,
            Subtitle = subtitle,
            Type = CalloutType.Detail,
            MaxWidth = 260,
            TitleFontColor = Mapsui.Styles.Color.Black,
            SubtitleFontColor = new Mapsui.Styles.Color(60, 60, 60, 255),
            Offset = new Offset(0, -28),
        });
        return feature;
    }

    // ---------- home-location pin (customer mailing-address geocoded location) ----------

    private void OnGeneralInfoChanged(object? sender, EntityGeneralInfoDto info)
    {
        // Same path as OnLoaded's initial read. Dispatcher hop: the callback can land off-UI.
        DispatcherQueue?.TryEnqueue(() => ApplyHome(info));
    }

    private void ApplyHome(EntityGeneralInfoDto? info)
    {
        // The first mailing address is used. Null info, or no mailing address, clears the home
        // pin.
        _homeAddress = info?.AddressDtos.FirstOrDefault(a => a.AddressTypeId == (int)AddressType.Mailing);
        _homeName = info?.EntityDto.FileAs;
        RebuildHomeAndFit();
    }

    /// <summary>Shared home-toggle entry: rebuild the home pin and re-fit if its extent changed.</summary>
    private void RebuildHomeAndFit()
    {
        // Storing the new signature here means a later feed update with the same pins and home
        // does not zoom a second time.
        string signature = BuildZoomSignature();
        bool zoomNeeded = signature != _lastZoomSignature;
        _lastZoomSignature = signature;
        RebuildHomePin(zoomNeeded);
    }

    /// <summary>(Lon, Lat) as EPSG:3857, or null when Home is off or no mailing-address coords (0,0 treated as missing).</summary>
    private (double X, double Y)? HomePoint
    {
        get
        {
            // A null IsChecked counts as off.
            if (!_homeToggle.IsChecked.GetValueOrDefault()
                || _homeAddress is not { } addr
                || addr.Latitude is not { } lat || addr.Longitude is not { } lon
                || (Math.Abs(lat) < 0.0001 && Math.Abs(lon) < 0.0001))
            {
                return null;
            }

            return SphericalMercator.FromLonLat(lon, lat);
        }
    }

    /// <summary>
    /// Rebuilds the home pin (sentinel calloutKey "home", drawn above the route and the pins); zooms
    /// on key-affecting changes only. Tapping the home pin toggles its callout but leaves the
    /// appointment selection untouched.
    /// </summary>
    private void RebuildHomePin(bool zoomToFit)
    {
        var features = new List<IFeature>();
        if (HomePoint is { } hp && _homeAddress is { } addr)
        {
            var pin = new PointFeature(new MPoint(hp.X, hp.Y));
            pin["calloutKey"] = HomeCalloutKey;
            pin.Styles.Add(new ImageStyle
            {
                Image = new Image
                {
                    Source = HomePinSvg,
                    SvgFillColor = HomePinColor,
                    SvgStrokeColor = Mapsui.Styles.Color.White,
                },
                RelativeOffset = new RelativeOffset(0, 0.5),
                SymbolScale = 1.4,
            });
            pin.Styles.Add(new LabelStyle
            {
                Text = "Home",
                Offset = new Offset(0, 12),
                Font = new Font { Size = 10 },
                BackColor = new Brush(new Mapsui.Styles.Color(255, 255, 255, 200)),
            });

            if (_activeCalloutKey == HomeCalloutKey)
            {
                // Empty parts are cleaned up, e.g. empty city, state and postal code give ",  ",
                // then ",", then "", which the filter below drops.
                string city = $"{addr.City}, {addr.State} {addr.PostalCode}".Trim().Trim(',');
                string sub = string.Join(
                    "\n",
                    new[] { addr.Street, city }.Where(s => !string.IsNullOrWhiteSpace(s)));
                // Shown when the entity has no FileAs.
                string title = string.IsNullOrWhiteSpace(_homeName) ? "Customer home" : _homeName!;
                features.Add(WithCallout(pin, title, sub));
            }
            else
            {
                features.Add(pin);
            }
        }

        _homeLayer.Features = features;
        _homeLayer.DataHasChanged();

        if (zoomToFit)
        {
            FitToPlotted();
        }
    }

    private void RebuildRoute()
    {
        var features = new List<IFeature>();
        if (_routeToggle.IsChecked.GetValueOrDefault())
        {
            // Stops in start-time order; styled for contrast on the OpenStreetMap basemap.
            Coordinate[] coords = _mappable
                .OrderBy(a => a.StartTime)
                .ThenBy(a => a.Id)
                .Select(a => SphericalMercator.FromLonLat(a.Longitude!.Value, a.Latitude!.Value))
                .Select(((double X, double Y) p) => new Coordinate(p.X, p.Y))
                .ToArray();

            // With fewer than two stops no line is drawn. The empty list still replaces any
            // earlier line.
            if (coords.Length >= 2)
            {
                var line = new Mapsui.Nts.GeometryFeature(new LineString(coords))
                {
                    Styles =
                    {
                        new VectorStyle
                        {
                            Line = new Pen(new Mapsui.Styles.Color(30, 136, 229, 255), 3)
                                { PenStrokeCap = PenStrokeCap.Round, StrokeJoin = StrokeJoin.Round },
                            Opacity = 0.7f,
                        },
                    },
                };
                features.Add(line);
            }
        }

        _routeLayer.Features = features;
        _routeLayer.DataHasChanged();
    }

    // ---------- interactions ----------

    private void OnMapTapped(MapEventArgs e)
    {
        MapInfo? info = e.GetMapInfo(new[] { _pinLayer, _homeLayer });
        string? key = info?.Feature?["calloutKey"] as string;

        // Empty space (info == null) clears the bubble too; tapping the same pin toggles it off.
        _activeCalloutKey = key == _activeCalloutKey ? null : key;
        // Both layers are rebuilt because the bubble being closed may sit on the other layer.
        RebuildPins(zoomToFit: false);
        RebuildHomePin(zoomToFit: false);
        // Marked handled only when a pin was hit, so taps on empty map still reach the map.
        e.Handled = key is not null;

        // Home pin: callout only, selection untouched.
        if (info?.Feature?["apptId"] is int id)
        {
            _store?.SetSelectedAppointmentsAsync([id]);
        }
    }

    // ---------- helpers ----------

    // "#RRGGBB" -> Color; null/unparseable -> null (caller falls back). Mapsui's Color(R,G,B) defaults A to 255.
    private static Mapsui.Styles.Color? ParseHex(string? hex)
    {
        if (string.IsNullOrWhiteSpace(hex)) return null;

        hex = hex.TrimStart('#');
        // Only six hex digits are accepted. Three-digit shorthand or eight digits with alpha
        // return null, and the caller falls back to the default color.
        if (hex.Length != 6) return null;

        try
        {
            // Convert.ToByte with base 16 throws FormatException on a non-hex digit, which the
            // catch turns into null.
            byte r = Convert.ToByte(hex[0..2], 16);
            byte g = Convert.ToByte(hex[2..4], 16);
            byte b = Convert.ToByte(hex[4..6], 16);
            return new Mapsui.Styles.Color(r, g, b);
        }
        catch (FormatException)
        {
            return null;
        }
    }
}
