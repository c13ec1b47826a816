namespace Galtaro.Components.Docking.Controls;

/// <summary>The docking operation that failed.</summary>
internal enum DockFault
{
	/// <summary>
	/// Dropping a dragged item into the layout failed.
	/// </summary>
	ApplyDrop,
	/// <summary>
	/// Opening a floating window failed.
	/// </summary>
	FloatWindow,
}
