using Uno.UI.Xaml;
using global::Windows.ApplicationModel.Resources.Core;
using System.CodeDom.Compiler;
using System.Collections.Concurrent;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
#pragma warning disable CS0169
#pragma warning disable CS0649
#pragma warning disable CS0105 // using directive was specified earlier (fails only when Uno PRI in play)
using global::Windows.ApplicationModel.Resources;
using global::Microsoft.UI.Xaml.Controls;
#pragma warning restore CS0169
#pragma warning restore CS0649
#pragma warning restore CS0105
namespace CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources
{
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	[global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdate]
	internal partial class __SegmentedItem_138f77fb24453c986ff4f34932d57266
	{
	}

}
