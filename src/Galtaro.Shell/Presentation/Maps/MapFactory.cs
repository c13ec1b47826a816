using Mapsui;
using Mapsui.Extensions;
using Mapsui.Layers;
using Mapsui.Manipulations;
using Mapsui.Projections;
using Mapsui.Styles;
using Mapsui.Tiling;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;

namespace Galtaro.Shell.Presentation.Maps;

/// <summary>
/// One map surface, each with its own tile layer.
///
/// Tiles come from the company's own GaltaroHub, /maptiles/{z}/{x}/{y}.png under
/// ApiLocation. With no ApiLocation, OpenStreetMap.
/// </summary>
public static class MapFactory
{
	/// <summary>
	/// How far a degenerate (zero-width or zero-height) box grows before zooming to it,
	/// so the zoom never divides by a zero extent.
	/// </summary>
	const double DegenerateExtentGrowth = 500;

	/// <summary>
	/// Marker height in pixels when a caller gives none; with a scale of 1, a centred marker rises
	/// 16 and a bottom-anchored one 32.
	/// </summary>
	const double DefaultSymbolSize = 32;

	public static Map CreateMap(IServiceProvider? services)
	{
		var map = new Map();

		// Default widgets are cleared so each surface starts with only what this project adds.
		map.Widgets.Clear();

		// Inserted at index 0 so the tiles draw beneath any marker layers added later.
		map.Layers.Add(CreateTileLayer(services), 0);

		return map;
	}

	/// <returns>Tiles per company, from /maptiles; OpenStreetMap for an account with none.</returns>
	static ILayer CreateTileLayer(IServiceProvider? services)
	{
		var apiLocation = services
			?.GetService<IConfiguration>()
			?["ApiLocation"];

		// A missing or blank ApiLocation, or no service provider at all, falls back to public
		// OpenStreetMap tiles.
		if (string.IsNullOrWhiteSpace(apiLocation))
		{
			return OpenStreetMap.CreateTileLayer("GaltaroCRM");
		}

		var schema = new BruTile.Predefined.GlobalSphericalMercator();

		var source = new BruTile.Web.HttpTileSource(
			schema,
			apiLocation.TrimEnd('/') + "/maptiles/{z}/{x}/{y}.png",
			name: "OpenStreetMap",
			attribution: new BruTile.Attribution(
				"© OpenStreetMap contributors",
				"https://www.openstreetmap.org/copyright"));

		// The tile cache keeps between 200 and 300 tiles in memory.
		var tileLayer = new Mapsui.Tiling.Layers.TileLayer(
			source,
			minTiles: 200,
			maxTiles: 300);

		tileLayer.Name = "OpenStreetMap";

		return tileLayer;
	}

	/// <summary>
	/// An empty memory layer, set up the way every marker layer in this project is.
	/// </summary>
	/// <remarks>Style stays null: the layer draws no style of its own.</remarks>
	public static MemoryLayer CreateSymbolLayer(string name) =>
		new(name)
		{
			Features = new List<IFeature>(),
			Style = null,
		};

	/// <summary>
	/// How far up to float an item's label over a centred marker, in screen pixels.
	/// </summary>
	public static double CentredMarkerRise(double symbolScale, double pixelHeight = DefaultSymbolSize) =>
		pixelHeight / 2 * symbolScale;

	/// <returns>How far to float a label over a bottom-anchored marker.</returns>
	public static double TipAnchoredMarkerRise(double symbolScale, double pixelHeight = DefaultSymbolSize) =>
		pixelHeight * symbolScale;

	/// <summary>
	/// markerRise is the value from CentredMarkerRise or TipAnchoredMarkerRise, so the bubble sits
	/// just above the drawn symbol.
	/// </summary>
	public static CalloutStyle CreateCallout(string? title, string? subtitle, double markerRise) =>
		new()
		{
			Title = title,
			Subtitle = subtitle,
			Type = CalloutType.Detail,
			MaxWidth = 260,

			// Explicit text colors keep title and subtitle readable on the light bubble.
			TitleFontColor = Color.Black,

			SubtitleFontColor = new Color(60, 60, 60, 255),

			Offset = new Offset(0, markerRise),
		};

	/// <summary>
	/// Grows a degenerate (zero width or height) box before any zoom-to-extent,
	/// so a single pin or same-point addresses never yield a zero-size fit.
	/// </summary>
	public static MRect NormalizeExtent(MRect extent) =>
		extent.Width <= 0 || extent.Height <= 0
			? extent.Grow(DegenerateExtentGrowth)
			: extent;

	/// <summary>
	/// Always passes through NormalizeExtent, so a single pin grows by 500 in map units on each
	/// side before the fit.
	/// </summary>
	public static void ZoomToExtent(Mapsui.Navigator navigator, MRect extent) =>
		navigator.ZoomToBox(NormalizeExtent(extent));
}
