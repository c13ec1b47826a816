using Microsoft.UI.Input;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Components.Docking.Controls;

/// <summary>
/// What should happen when a flyout's point-mode dismissal comes so close, in time
/// and distance, that it's almost certainly the gesture that's about to dock it.
/// </summary>
public enum DockNarrowBehavior
{
	/// <summary>Re-pin the flyout in place so the gesture can continue.</summary>
	Overlay,
	/// <summary>Let dismissal proceed normally.</summary>
	Hide,
	/// <summary>Keep the flyout pinned open.</summary>
	Keep,
	/// <summary>Auto-hide the flyout to its edge tab.</summary>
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
