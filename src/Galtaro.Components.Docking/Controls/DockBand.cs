namespace Galtaro.Components.Docking.Controls;

/// <summary>Which ring of the layout a dock target belongs to.</summary>
public enum DockBand
{
	/// <summary>
	/// The ring of targets at the container's edges.
	/// </summary>
	Outer,
	Inner,
}
