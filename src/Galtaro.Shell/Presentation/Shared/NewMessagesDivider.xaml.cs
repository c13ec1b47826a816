using Uno.Extensions;
using System.CodeDom.Compiler;
#if HAS_UNO
using Uno.UI.Xaml;
#endif
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Animation;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Xaml.Shapes;
using Microsoft.UI.Xaml.Markup;
using Uno.UI.Xaml.Controls;
using Windows.Foundation;
using WinUI = Microsoft.UI.Xaml;
namespace Galtaro.Shell.Presentation.Shared
{
	/// <summary>
	/// Thin centred divider marking the first unread message in the thread.
	/// </summary>
	public sealed partial class NewMessagesDivider : UserControl
	{
		public NewMessagesDivider() => this.InitializeComponent();
	}
}
