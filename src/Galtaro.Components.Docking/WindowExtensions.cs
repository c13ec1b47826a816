/*
 * Adds a no-op icon extension for windows, hidden from editor completion.
 */
using System.ComponentModel;
using Microsoft.UI.Xaml;

namespace Galtaro.Components.Docking;

[EditorBrowsable(EditorBrowsableState.Never)]
public static class WindowExtensions
{
	public static void SetWindowIcon(this Window window) { }
}
