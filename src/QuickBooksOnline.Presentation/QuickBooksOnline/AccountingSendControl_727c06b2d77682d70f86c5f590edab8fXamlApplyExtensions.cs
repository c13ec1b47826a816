/*
 * Gives seven control types, from TextBlock to UserControl, an extension method of one shared name
 * that runs a handler on the receiver and returns the receiver. The overloads share no state and
 * need no call order. The compiler picks one by the receiver's static type, and each overload
 * pairs with its own delegate, so the handler's parameter has that exact type.
 */
namespace QuickBooksOnline;

using global::System.Runtime.CompilerServices;
using global::System.Globalization;
using global::Microsoft.UI.Xaml;
using global::Microsoft.UI.Xaml.Controls;
using global::Microsoft.UI.Xaml.Media;
using global::Microsoft.UI.Xaml.Markup;
using global::Microsoft.UI.Xaml.Data;

internal static class AccountingSendControl_727c06b2d77682d70f86c5f590edab8fXamlApplyExtensions
{
	/// <summary>
	/// The result is typed TextBlock again, so a call can be chained or placed wherever a TextBlock
	/// value is expected without a cast.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Microsoft.UI.Xaml.Controls.TextBlock AccountingSendControl_727c06b2d77682d70f86c5f590edab8f_XamlApply(this global::Microsoft.UI.Xaml.Controls.TextBlock instance, XamlApplyHandler0 handler)
	{
		handler(instance);
		return instance;
	}
	/// <summary>
	/// The handler takes exactly a TextBlock, so a lambda passed here can set TextBlock-only
	/// members such as Text directly.
	/// </summary>
	public delegate void XamlApplyHandler0(global::Microsoft.UI.Xaml.Controls.TextBlock instance);


	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Microsoft.UI.Xaml.Controls.ProgressRing AccountingSendControl_727c06b2d77682d70f86c5f590edab8f_XamlApply(this global::Microsoft.UI.Xaml.Controls.ProgressRing instance, XamlApplyHandler1 handler)
	{
		handler(instance);
		return instance;
	}
	public delegate void XamlApplyHandler1(global::Microsoft.UI.Xaml.Controls.ProgressRing instance);


	/// <summary>
	/// Button derives from ContentControl, but this class has no ContentControl overload, so a
	/// receiver whose static type is only ContentControl finds no match here.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Microsoft.UI.Xaml.Controls.Button AccountingSendControl_727c06b2d77682d70f86c5f590edab8f_XamlApply(this global::Microsoft.UI.Xaml.Controls.Button instance, XamlApplyHandler2 handler)
	{
		handler(instance);
		return instance;
	}
	public delegate void XamlApplyHandler2(global::Microsoft.UI.Xaml.Controls.Button instance);


	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Microsoft.UI.Xaml.Controls.StackPanel AccountingSendControl_727c06b2d77682d70f86c5f590edab8f_XamlApply(this global::Microsoft.UI.Xaml.Controls.StackPanel instance, XamlApplyHandler3 handler)
	{
		handler(instance);
		return instance;
	}
	public delegate void XamlApplyHandler3(global::Microsoft.UI.Xaml.Controls.StackPanel instance);


	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Microsoft.UI.Xaml.Controls.ListView AccountingSendControl_727c06b2d77682d70f86c5f590edab8f_XamlApply(this global::Microsoft.UI.Xaml.Controls.ListView instance, XamlApplyHandler4 handler)
	{
		handler(instance);
		return instance;
	}
	public delegate void XamlApplyHandler4(global::Microsoft.UI.Xaml.Controls.ListView instance);


	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Microsoft.UI.Xaml.Controls.ScrollViewer AccountingSendControl_727c06b2d77682d70f86c5f590edab8f_XamlApply(this global::Microsoft.UI.Xaml.Controls.ScrollViewer instance, XamlApplyHandler5 handler)
	{
		handler(instance);
		return instance;
	}
	public delegate void XamlApplyHandler5(global::Microsoft.UI.Xaml.Controls.ScrollViewer instance);


	/// <summary>
	/// The handler gets the reference by value, so whatever it changes on the control, the caller
	/// receives the very object it passed in.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static global::Microsoft.UI.Xaml.Controls.UserControl AccountingSendControl_727c06b2d77682d70f86c5f590edab8f_XamlApply(this global::Microsoft.UI.Xaml.Controls.UserControl instance, XamlApplyHandler6 handler)
	{
		handler(instance);
		return instance;
	}
	public delegate void XamlApplyHandler6(global::Microsoft.UI.Xaml.Controls.UserControl instance);
}
