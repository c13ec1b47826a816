using System.Collections.Generic;
using BruTile.Predefined;
using Microsoft.Extensions.Configuration;
using Mapsui;
using Mapsui.Layers;
using Mapsui.Projections;
using Mapsui.Styles;
using Mapsui.Tiling;
using Mapsui.Tiling.Layers;
using Mapsui.UI.WinUI;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Shell.Services;
using MapControl = Mapsui.UI.WinUI.MapControl;

namespace Galtaro.Shell.Presentation.Entity.GeneralInfo;

/// <summary>
/// ContentDialog that displays an embedded Mapsui map with a pin on the provided lat/long.
/// </summary>
public sealed class AddressMapDialog : ContentDialog
{
    // Map resolution (meters per pixel) used when zooming to the address, close to street level.
    private const double StreetResolution = 2.388;

    private readonly MapControl _mapControl;
    private readonly MemoryLayer _pinLayer;
    private MPoint _center;

    /// <summary>
    /// Initializes a new instance of the <see cref="AddressMapDialog"/> class.
    /// </summary>
    public AddressMapDialog()
    {
        // Let the ContentDialog build out its default template; only the content is customized.
        if (Application.Current.Resources.TryGetValue("DefaultContentDialogStyle", out var styleObj) && styleObj is Microsoft.UI.Xaml.Style style)
        {
            Style = style;
        }

        CloseButtonText = "Close";
        DefaultButton = ContentDialogButton.Close;

        var serviceProvider = ServiceLocator.ServiceProvider;

        _pinLayer = new MemoryLayer("address") { Features = new List<IFeature>() };

        // Map tiles come from the API server's map tile endpoint at ApiLocation/maptiles.
        // The map is created directly and its default widgets are removed.
        var map = new Map();
        // Removes Mapsui's default widgets so only tiles and the pin are drawn.
        map.Widgets.Clear();

        var apiLocation = serviceProvider.GetService<IConfiguration>()?["ApiLocation"];
        if (!string.IsNullOrWhiteSpace(apiLocation))
        {
            // The tile URL takes {z}/{x}/{y} on the configured base, with any trailing slash
            // trimmed to avoid a double slash.
            var tileSource = new BruTile.Web.HttpTileSource(
                new GlobalSphericalMercator(),
                apiLocation.TrimEnd('/') + "/maptiles/{z}/{x}/{y}.png",
                name: "OpenStreetMap",
                attribution: new BruTile.Attribution("© OpenStreetMap contributors", "https://www.openstreetmap.org/copyright"));

            map.Layers.Insert(0, new TileLayer(tileSource) { Name = "OpenStreetMap" });
        }
        else
        {
            // Fall back to the public OSM tile server when no API location is configured.
            map.Layers.Insert(0, OpenStreetMap.CreateTileLayer("GaltaroCRM"));
        }

        // Added after the tile layer; layers draw in list order, so the pin is drawn over the tiles.
        map.Layers.Add(_pinLayer);

        _mapControl = new MapControl { Map = map };

        Content = new Microsoft.UI.Xaml.Controls.Grid
        {
            Width = 600,
            Height = 450,
            Children = { _mapControl }
        };

        // Centring is re-applied on open and on every resize, because ShowLocation may be called
        // before the dialog is shown and has a size.
        Opened += (_, _) => ApplyView();
        _mapControl.SizeChanged += (_, _) => ApplyView();
    }

    /// <summary>
    /// Places a pin on the given location and centers the map on it.
    /// </summary>
    public void ShowLocation(double latitude, double longitude)
    {
        // Mapsui draws in spherical mercator metres, so the WGS84 coordinates are projected first;
        // note the argument order is longitude then latitude.
        var (x, y) = SphericalMercator.FromLonLat(longitude, latitude);
        _center = new MPoint(x, y);

        var pin = new PointFeature(_center);
        pin.Styles.Add(new SymbolStyle
        {
            Fill = new Brush(new Color(229, 57, 53, 255)),
            Outline = new Pen(Color.White, 2),
            SymbolScale = 0.8
        });

        // A fresh array replaces any earlier pin, so repeated calls show a single pin;
        // DataHasChanged makes the layer redraw.
        _pinLayer.Features = new[] { pin };
        _pinLayer.DataHasChanged();

        ApplyView();
    }

    private void ApplyView()
    {
        // Both the point and a measured size are needed: before ShowLocation runs, or before
        // layout gives the control a nonzero size, there is nothing to centre on, so the call
        // waits for Opened or SizeChanged to retry.
        if (_center is null || _mapControl.ActualWidth <= 0 || _mapControl.ActualHeight <= 0)
            return;

        _mapControl.Map.Navigator.CenterOnAndZoomTo(_center, StreetResolution);
    }
}
