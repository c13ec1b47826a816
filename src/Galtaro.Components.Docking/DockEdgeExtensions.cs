/*
 * Classifies a dock edge by axis and side, and picks a single edge out of a combined set of edge
 * flags.
 */
namespace Galtaro.Components.Docking;

public static class DockEdgeExtensions
{
	public static bool IsHorizontal(this DockEdge edge) => edge == DockEdge.Left || edge == DockEdge.Right;

	public static bool IsFarSide(this DockEdge edge) => edge == DockEdge.Right || edge == DockEdge.Bottom;

	/// <summary>
	/// Tests Left, Right, Top, Bottom in turn, so Top|Bottom yields Top and a set with none of them
	/// yields fallback.
	/// </summary>
	public static DockEdge FirstOrDefault(this DockEdge edges, DockEdge fallback = DockEdge.Left)
	{
		if (edges.HasFlag(DockEdge.Left)) return DockEdge.Left;
		if (edges.HasFlag(DockEdge.Right)) return DockEdge.Right;
		if (edges.HasFlag(DockEdge.Top)) return DockEdge.Top;
		if (edges.HasFlag(DockEdge.Bottom)) return DockEdge.Bottom;
		return fallback;
	}
}
