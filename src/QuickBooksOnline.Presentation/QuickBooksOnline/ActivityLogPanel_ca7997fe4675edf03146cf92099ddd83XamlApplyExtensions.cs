/*
 * Provides twelve overloads of one extension method, reaching beyond visual elements to
 * RowDefinition, Setter and Style, so each object in a tree, including its rows and styles, can be
 * set up where it is created. Every overload invokes the handler once, synchronously, and returns
 * its receiver, so the call leaves the expression's value and static type as they were.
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

internal static class ActivityLogPanel_ca7997fe4675edf03146cf92099ddd83XamlApplyExtensions
{
	/// <summary>
	/// RowDefinition is not a UIElement. The body only calls the handler, so the receiver type
	/// needs no visual or layout behavior.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Microsoft.UI.Xaml.Controls.RowDefinition ActivityLogPanel_ca7997fe4675edf03146cf92099ddd83_XamlApply(this global::Microsoft.UI.Xaml.Controls.RowDefinition instance, XamlApplyHandler0 handler)
	{
		handler(instance);
		return instance;
	}
	public delegate void XamlApplyHandler0(global::Microsoft.UI.Xaml.Controls.RowDefinition instance);


	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Microsoft.UI.Xaml.Controls.TextBlock ActivityLogPanel_ca7997fe4675edf03146cf92099ddd83_XamlApply(this global::Microsoft.UI.Xaml.Controls.TextBlock instance, XamlApplyHandler1 handler)
	{
		handler(instance);
		return instance;
	}
	public delegate void XamlApplyHandler1(global::Microsoft.UI.Xaml.Controls.TextBlock instance);


	/// <summary>
	/// With a Setter receiver, the handler can fill in the setter before it is added to a Style's
	/// Setters, keeping creation and setup in one expression.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Microsoft.UI.Xaml.Setter ActivityLogPanel_ca7997fe4675edf03146cf92099ddd83_XamlApply(this global::Microsoft.UI.Xaml.Setter instance, XamlApplyHandler2 handler)
	{
		handler(instance);
		return instance;
	}
	public delegate void XamlApplyHandler2(global::Microsoft.UI.Xaml.Setter instance);


	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Microsoft.UI.Xaml.Style ActivityLogPanel_ca7997fe4675edf03146cf92099ddd83_XamlApply(this global::Microsoft.UI.Xaml.Style instance, XamlApplyHandler3 handler)
	{
		handler(instance);
		return instance;
	}
	public delegate void XamlApplyHandler3(global::Microsoft.UI.Xaml.Style instance);


	/// <summary>
	/// ListView derives from ItemsControl and has no overload in this class, so a ListView receiver
	/// binds here. Its handler then sees it typed as ItemsControl and needs a cast for
	/// ListView-only members.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Microsoft.UI.Xaml.Controls.ItemsControl ActivityLogPanel_ca7997fe4675edf03146cf92099ddd83_XamlApply(this global::Microsoft.UI.Xaml.Controls.ItemsControl instance, XamlApplyHandler4 handler)
	{
		handler(instance);
		return instance;
	}
	public delegate void XamlApplyHandler4(global::Microsoft.UI.Xaml.Controls.ItemsControl instance);


	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Microsoft.UI.Xaml.Controls.ScrollViewer ActivityLogPanel_ca7997fe4675edf03146cf92099ddd83_XamlApply(this global::Microsoft.UI.Xaml.Controls.ScrollViewer instance, XamlApplyHandler5 handler)
	{
		handler(instance);
		return instance;
	}
	public delegate void XamlApplyHandler5(global::Microsoft.UI.Xaml.Controls.ScrollViewer instance);


	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Microsoft.UI.Xaml.Controls.Grid ActivityLogPanel_ca7997fe4675edf03146cf92099ddd83_XamlApply(this global::Microsoft.UI.Xaml.Controls.Grid instance, XamlApplyHandler6 handler)
	{
		handler(instance);
		return instance;
	}
	public delegate void XamlApplyHandler6(global::Microsoft.UI.Xaml.Controls.Grid instance);


	/// <summary>
	/// If the handler throws, the exception propagates unchanged and the instance is not returned,
	/// so a caller building a tree sees the failure at that element.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Microsoft.UI.Xaml.Controls.UserControl ActivityLogPanel_ca7997fe4675edf03146cf92099ddd83_XamlApply(this global::Microsoft.UI.Xaml.Controls.UserControl instance, XamlApplyHandler7 handler)
	{
		handler(instance);
		return instance;
	}
	public delegate void XamlApplyHandler7(global::Microsoft.UI.Xaml.Controls.UserControl instance);


	/// <summary>
	/// AggressiveInlining is only a hint to the JIT. Whether or not the method is inlined, the
	/// handler call and the returned reference are the same.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Microsoft.UI.Xaml.Controls.ProgressRing ActivityLogPanel_ca7997fe4675edf03146cf92099ddd83_XamlApply(this global::Microsoft.UI.Xaml.Controls.ProgressRing instance, XamlApplyHandler8 handler)
	{
		handler(instance);
		return instance;
	}
	public delegate void XamlApplyHandler8(global::Microsoft.UI.Xaml.Controls.ProgressRing instance);


	/// <summary>
	/// Delegate types are not interchangeable even when their signatures match, so an
	/// XamlApplyHandler9 variable cannot be passed to another overload, while a lambda converts to
	/// whichever delegate the chosen overload needs.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Microsoft.UI.Xaml.Controls.FontIcon ActivityLogPanel_ca7997fe4675edf03146cf92099ddd83_XamlApply(this global::Microsoft.UI.Xaml.Controls.FontIcon instance, XamlApplyHandler9 handler)
	{
		handler(instance);
		return instance;
	}
	public delegate void XamlApplyHandler9(global::Microsoft.UI.Xaml.Controls.FontIcon instance);


	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Microsoft.UI.Xaml.Controls.Button ActivityLogPanel_ca7997fe4675edf03146cf92099ddd83_XamlApply(this global::Microsoft.UI.Xaml.Controls.Button instance, XamlApplyHandler10 handler)
	{
		handler(instance);
		return instance;
	}
	public delegate void XamlApplyHandler10(global::Microsoft.UI.Xaml.Controls.Button instance);


	/// <summary>
	/// StackPanel is the last of the twelve overloads. A receiver type that is not listed here, and
	/// not derived from a listed type, has no extension method of this name in this class.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Microsoft.UI.Xaml.Controls.StackPanel ActivityLogPanel_ca7997fe4675edf03146cf92099ddd83_XamlApply(this global::Microsoft.UI.Xaml.Controls.StackPanel instance, XamlApplyHandler11 handler)
	{
		handler(instance);
		return instance;
	}
	public delegate void XamlApplyHandler11(global::Microsoft.UI.Xaml.Controls.StackPanel instance);
}
