/*
 * Adds a Window extension method that is hidden from editor completion lists, and its empty body
 * leaves the window unchanged.
 */
using System.ComponentModel;
using System.Runtime.Versioning;

namespace QuickBooksOnline;

[EditorBrowsable(EditorBrowsableState.Never)]
public static class WindowExtensions
{

	public static void SetWindowIcon(this Microsoft.UI.Xaml.Window window)
	{
	}
}
