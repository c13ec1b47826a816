using System.ComponentModel;
using Microsoft.UI.Windowing;
using Microsoft.UI.Xaml;

namespace Galtaro.Components.Core;

/// <summary>
/// Runtime-only hook for setting the icon of a host <see cref="Window"/>.
/// </summary>
[EditorBrowsable(EditorBrowsableState.Never)]
public static class WindowExtensions
{
	/// <summary>
	/// Callers can call this on any platform. It deliberately does nothing so the host keeps
	/// control of the icon.
	/// </summary>
	public static void SetWindowIcon(this Window window)
	{
		// Intentionally empty: the host application owns icon loading.
	}
}
