using System;

namespace Galtaro.Components.Docking;

/// <summary>Edges of a dock container; combinable.</summary>
[Flags]
public enum DockEdge
{
	None = 0,
	Left = 1,
	Right = 2,
	Top = 4,
	Bottom = 8,
	/// <summary>
	/// A bitwise combination; test a single edge with HasFlag or a mask.
	/// </summary>
	Horizontal = Left | Right,
	Vertical = Top | Bottom,
	All = Horizontal | Vertical,
}
