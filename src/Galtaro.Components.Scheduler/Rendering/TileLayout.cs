using System.Collections.Generic;
using System.Linq;
using Galtaro.Components.Scheduler.Models;

namespace Galtaro.Components.Scheduler.Rendering;

/// <summary>
/// Where decoration tiles sit around an appointment block. Multi-line ranges
/// stack the two horizontal edges one band each (Top then Bottom);
/// single-line ranges have no vertical room, so every Top/Bottom/Float
/// position falls back to one shared horizontal <see cref="Band"/>.
/// </summary>
internal enum TileSide { Left, Band, Top, Bottom, Right }

internal static class TileLayout
{
	/// <summary>
	/// Left and FloatLeft map to Left. Any other position, including values added later, falls
	/// through to Right.
	/// </summary>
	public static TileSide SideOf(DecorationPosition position, bool multiLine) =>
		position switch
		{
			DecorationPosition.Left or DecorationPosition.FloatLeft => TileSide.Left,
			DecorationPosition.Top => multiLine ? TileSide.Top : TileSide.Band,
			DecorationPosition.Bottom or DecorationPosition.FloatCenter => multiLine ? TileSide.Bottom : TileSide.Band,
			_ => TileSide.Right,
		};

	/// <summary>
	/// Reading-order grouping for a side's tiles: Start/Near tiles first, End/
	/// Far last, in tile declaration order within an alignment (LINQ
	/// OrderBy is stable; <see cref="DecorationAlignment"/>'s enum
	/// order IS the reading order). Shared by the horizontal band and the
	/// vertical stack so the two builders cannot drift apart.
	/// </summary>
	public static IReadOnlyList<(DecorationAlignment Alignment, IReadOnlyList<AppointmentDecoration> Tiles)> Groups(
		IEnumerable<AppointmentDecoration> tiles, TileSide side, bool multiLine) =>
		tiles.Where(t => SideOf(t.Position, multiLine) == side)
			.GroupBy(t => t.Alignment)
			.OrderBy(g => g.Key)
			.Select(g => (g.Key, (IReadOnlyList<AppointmentDecoration>)g.ToList()))
			.ToList();

	/// <summary>
	/// Whether a side's tiles stack vertically. Multi-line left/right bands are
	/// vertical (tiles stacked in rows); the horizontal bands — everywhere on
	/// single-line ranges, Top/Bottom on multi-line ranges — stay horizontal.
	/// </summary>
	public static bool IsVertical(TileSide side, bool multiLine) =>
		multiLine && (side == TileSide.Left || side == TileSide.Right);
}
