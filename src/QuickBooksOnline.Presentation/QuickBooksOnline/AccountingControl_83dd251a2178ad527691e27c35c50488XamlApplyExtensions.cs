/*
 * Lets a ContentControl or a UserControl be set up inside a larger expression: the matching
 * overload runs a caller-supplied handler on the instance and then returns that same instance,
 * typed as it came in.
 */
namespace QuickBooksOnline;

using global::System.Runtime.CompilerServices;
using global::System.Globalization;
using global::Microsoft.UI.Xaml;
using global::Microsoft.UI.Xaml.Controls;
using global::Microsoft.UI.Xaml.Media;
using global::Microsoft.UI.Xaml.Markup;
using QuickBooksOnline;

internal static class AccountingControl_83dd251a2178ad527691e27c35c50488XamlApplyExtensions
{
	/// <summary>
	/// A null handler throws NullReferenceException when invoked, while a null instance reaches the
	/// handler as null and is returned as null.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Microsoft.UI.Xaml.Controls.ContentControl AccountingControl_83dd251a2178ad527691e27c35c50488_XamlApply(this global::Microsoft.UI.Xaml.Controls.ContentControl instance, XamlApplyHandler0 handler)
	{
		handler(instance);
		return instance;
	}
	public delegate void XamlApplyHandler0(global::Microsoft.UI.Xaml.Controls.ContentControl instance);

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Microsoft.UI.Xaml.Controls.UserControl AccountingControl_83dd251a2178ad527691e27c35c50488_XamlApply(this global::Microsoft.UI.Xaml.Controls.UserControl instance, XamlApplyHandler1 handler)
	{
		handler(instance);
		return instance;
	}
	public delegate void XamlApplyHandler1(global::Microsoft.UI.Xaml.Controls.UserControl instance);
}
