/*
 * Declares an extension method on Window, hidden from editor browsing.
 */
using System.ComponentModel;
using Microsoft.UI.Xaml;

namespace Uno.Extensions.Authentication.WinUI;

[EditorBrowsable(EditorBrowsableState.Never)]
public static class WindowExtensions
{
	public static void SetWindowIcon(this Window window) {  }
}
