/*
 * Defines a WinUI user control whose constructor only loads its XAML-defined content.
 */
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Presentation.Corkboard;

public sealed partial class CorkboardIcon : UserControl
{
	public CorkboardIcon()
	{
		InitializeComponent();
	}
}
