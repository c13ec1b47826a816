using Microsoft.UI.Input;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Components.Docking.Controls;

/// <summary>
/// What a pinned item does while the host is in its narrow width zone.
/// </summary>
public enum DockNarrowBehavior
{
	/// <summary>Shown over the layout, behind a scrim, instead of docked.</summary>
	Overlay,
	/// <summary>Hidden; opening it shows it as a flyout.</summary>
	Hide,
	/// <summary>Stays docked as in the wide zone.</summary>
	Keep,
	/// <summary>Auto-hidden to its edge tab.</summary>
	AutoHide,
}

/// <summary>
/// Raised just before a flyout closes on a pointer-leave, so a consumer can keep it
/// open via <see cref="System.ComponentModel.CancelEventArgs.Cancel"/>.
/// </summary>
public sealed class FlyoutDismissEventArgs : System.ComponentModel.CancelEventArgs
{
	/// <summary>
	/// Setting Cancel to true keeps the flyout for this item open.
	/// </summary>
	public FlyoutDismissEventArgs(DockItem item) => Item = item;

	/// <summary>The flyout's item.</summary>
	public DockItem Item { get; }
}
