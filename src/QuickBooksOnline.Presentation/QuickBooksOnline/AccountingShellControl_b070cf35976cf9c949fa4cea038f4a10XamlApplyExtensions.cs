/*
 * Supplies eleven overloads of one extension method, covering text, list, layout and icon controls
 * plus MasterDetailControl from Galtaro.Shell.Presentation.Shared. Each overload runs a handler on
 * the instance and returns the instance. Control passes straight from the caller into the handler
 * and back, and nothing is stored between calls, so the overloads can be used in any order and on
 * any number of instances.
 */
namespace QuickBooksOnline;

using global::System.Runtime.CompilerServices;
using global::System.Globalization;
using global::Microsoft.UI.Xaml;
using global::Microsoft.UI.Xaml.Controls;
using global::Microsoft.UI.Xaml.Media;
using global::Microsoft.UI.Xaml.Markup;
using global::Microsoft.UI.Xaml.Data;
using Uno.UI.Helpers.Bindings;
using Uno.UI.Converters;

internal static class AccountingShellControl_b070cf35976cf9c949fa4cea038f4a10XamlApplyExtensions
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Microsoft.UI.Xaml.Controls.TextBlock AccountingShellControl_b070cf35976cf9c949fa4cea038f4a10_XamlApply(this global::Microsoft.UI.Xaml.Controls.TextBlock instance, XamlApplyHandler0 handler)
	{
		handler(instance);
		return instance;
	}
	public delegate void XamlApplyHandler0(global::Microsoft.UI.Xaml.Controls.TextBlock instance);


	/// <summary>
	/// The handler runs before the method returns, so any property it sets, such as ComboBox items
	/// or selection, is already in place when the caller receives the instance.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Microsoft.UI.Xaml.Controls.ComboBox AccountingShellControl_b070cf35976cf9c949fa4cea038f4a10_XamlApply(this global::Microsoft.UI.Xaml.Controls.ComboBox instance, XamlApplyHandler1 handler)
	{
		handler(instance);
		return instance;
	}
	public delegate void XamlApplyHandler1(global::Microsoft.UI.Xaml.Controls.ComboBox instance);


	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Microsoft.UI.Xaml.Controls.StackPanel AccountingShellControl_b070cf35976cf9c949fa4cea038f4a10_XamlApply(this global::Microsoft.UI.Xaml.Controls.StackPanel instance, XamlApplyHandler2 handler)
	{
		handler(instance);
		return instance;
	}
	public delegate void XamlApplyHandler2(global::Microsoft.UI.Xaml.Controls.StackPanel instance);


	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Microsoft.UI.Xaml.Controls.SymbolIcon AccountingShellControl_b070cf35976cf9c949fa4cea038f4a10_XamlApply(this global::Microsoft.UI.Xaml.Controls.SymbolIcon instance, XamlApplyHandler3 handler)
	{
		handler(instance);
		return instance;
	}
	public delegate void XamlApplyHandler3(global::Microsoft.UI.Xaml.Controls.SymbolIcon instance);


	/// <summary>
	/// ListViewItem derives from ContentControl, so for a ListViewItem receiver both this overload
	/// and the ContentControl one apply. C# prefers this one because an identity conversion beats a
	/// conversion to a base class, and the lambda is then typed as XamlApplyHandler4.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Microsoft.UI.Xaml.Controls.ListViewItem AccountingShellControl_b070cf35976cf9c949fa4cea038f4a10_XamlApply(this global::Microsoft.UI.Xaml.Controls.ListViewItem instance, XamlApplyHandler4 handler)
	{
		handler(instance);
		return instance;
	}
	public delegate void XamlApplyHandler4(global::Microsoft.UI.Xaml.Controls.ListViewItem instance);


	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Microsoft.UI.Xaml.Controls.ListView AccountingShellControl_b070cf35976cf9c949fa4cea038f4a10_XamlApply(this global::Microsoft.UI.Xaml.Controls.ListView instance, XamlApplyHandler5 handler)
	{
		handler(instance);
		return instance;
	}
	public delegate void XamlApplyHandler5(global::Microsoft.UI.Xaml.Controls.ListView instance);


	/// <summary>
	/// Any ContentControl subclass without its own overload here, such as Button, binds to this
	/// overload, and its handler sees only ContentControl members.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Microsoft.UI.Xaml.Controls.ContentControl AccountingShellControl_b070cf35976cf9c949fa4cea038f4a10_XamlApply(this global::Microsoft.UI.Xaml.Controls.ContentControl instance, XamlApplyHandler6 handler)
	{
		handler(instance);
		return instance;
	}
	public delegate void XamlApplyHandler6(global::Microsoft.UI.Xaml.Controls.ContentControl instance);


	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Microsoft.UI.Xaml.Controls.Border AccountingShellControl_b070cf35976cf9c949fa4cea038f4a10_XamlApply(this global::Microsoft.UI.Xaml.Controls.Border instance, XamlApplyHandler7 handler)
	{
		handler(instance);
		return instance;
	}
	public delegate void XamlApplyHandler7(global::Microsoft.UI.Xaml.Controls.Border instance);


	/// <summary>
	/// Only the receiver type differs from the other overloads, so a MasterDetailControl receiver
	/// binds here and its handler reaches MasterDetailControl members without a cast.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Galtaro.Shell.Presentation.Shared.MasterDetailControl AccountingShellControl_b070cf35976cf9c949fa4cea038f4a10_XamlApply(this global::Galtaro.Shell.Presentation.Shared.MasterDetailControl instance, XamlApplyHandler8 handler)
	{
		handler(instance);
		return instance;
	}
	public delegate void XamlApplyHandler8(global::Galtaro.Shell.Presentation.Shared.MasterDetailControl instance);


	/// <summary>
	/// Grid and StackPanel share the base Panel but have separate overloads, and none takes Panel,
	/// so a value typed only as Panel cannot call this extension.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Microsoft.UI.Xaml.Controls.Grid AccountingShellControl_b070cf35976cf9c949fa4cea038f4a10_XamlApply(this global::Microsoft.UI.Xaml.Controls.Grid instance, XamlApplyHandler9 handler)
	{
		handler(instance);
		return instance;
	}
	public delegate void XamlApplyHandler9(global::Microsoft.UI.Xaml.Controls.Grid instance);


	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Microsoft.UI.Xaml.Controls.UserControl AccountingShellControl_b070cf35976cf9c949fa4cea038f4a10_XamlApply(this global::Microsoft.UI.Xaml.Controls.UserControl instance, XamlApplyHandler10 handler)
	{
		handler(instance);
		return instance;
	}
	/// <summary>
	/// Handler names run from 0 to 10 in this class. They are nested, so a same-named delegate in
	/// another class is a different type with a different parameter.
	/// </summary>
	public delegate void XamlApplyHandler10(global::Microsoft.UI.Xaml.Controls.UserControl instance);
}
