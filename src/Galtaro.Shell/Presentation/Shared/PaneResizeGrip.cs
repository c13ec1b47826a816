using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Shell.Presentation.Shared
{
	/// <summary>
	/// Invisible grip placed at the edge of a pane to allow the user to resize it
	/// </summary>
	public partial class PaneResizeGrip : global::Microsoft.UI.Xaml.Controls.ContentControl
	{
		public PaneResizeGrip()
		{
			// A transparent brush, unlike a null background, makes the control hit-testable so
			// pointer-over shows the cursor.
			this.Background = new SolidColorBrush(Microsoft.UI.Colors.Transparent);
			this.IsTabStop = false;
			// ProtectedCursor is only settable from within a UIElement subclass, hence setting it
			// here.
			this.ProtectedCursor = Microsoft.UI.Input.InputSystemCursor.Create(Microsoft.UI.Input.InputSystemCursorShape.SizeWestEast);
		}
	}
}
