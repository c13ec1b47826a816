/*
 * Sealed Flyout subclass whose contents come from its paired XAML markup.
 */
using Microsoft.UI.Xaml.Controls;

namespace Uno.Extensions.Navigation.Toolkit.Controls
{
	public sealed partial class ModalFlyout : Flyout
	{
		public ModalFlyout()
		{
			// Builds the XAML-declared content; without it the flyout stays empty.
			this.InitializeComponent();
		}
	}
}
