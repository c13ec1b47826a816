/*
 * Supplies the configure-and-return helpers that the Segmented builders call. Each overload runs a
 * callback on a new object and returns that same object. The builders therefore create an element,
 * set its bindings, resources and base URI inside the callback, and pass the result straight to
 * Children.Add or a local variable. The overloads keep no state and need no call order, so each
 * call stands alone.
 */
using Microsoft.UI.Xaml; 
using Microsoft.UI.Xaml.Data; 
using Microsoft.UI.Xaml.Controls; 
using Microsoft.UI.Xaml.Media; 
using Windows.UI.Text; 
using Uno.Extensions; 
using Uno; 
using Uno.UI; 
namespace CommunityToolkit.WinUI.Controls.SegmentedRns
{
	/// <summary>
	/// Its method name differs from the SegmentedItem helpers. This lets both classes offer Style,
	/// Setter, Border and Grid overloads without an ambiguous extension call when both are in
	/// scope.
	/// </summary>
	internal static class Segmented_9b5cdf3bb88b658281bc033ae306f132XamlApplyExtensions 
	{
		 
		public delegate void XamlApplyHandler0(global::Microsoft.UI.Xaml.Style instance); 
		 
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] 
		public static global::Microsoft.UI.Xaml.Style Segmented_9b5cdf3bb88b658281bc033ae306f132_XamlApply(this global::Microsoft.UI.Xaml.Style instance, XamlApplyHandler0 handler) 
		{
			handler(instance); 
			return instance; 
		}
		 
		public delegate void XamlApplyHandler1(global::Microsoft.UI.Xaml.Setter instance); 
		 
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] 
		public static global::Microsoft.UI.Xaml.Setter Segmented_9b5cdf3bb88b658281bc033ae306f132_XamlApply(this global::Microsoft.UI.Xaml.Setter instance, XamlApplyHandler1 handler) 
		{
			handler(instance); 
			return instance; 
		}
		 
		/// <summary>
		/// EqualPanel is configured in the first resource builder. Its handler there sets the
		/// alignment binding, the ancestor type and the spacing resource before CreationComplete.
		/// </summary>
		public delegate void XamlApplyHandler2(global::CommunityToolkit.WinUI.Controls.SegmentedRns.EqualPanel instance); 
		 
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] 
		public static global::CommunityToolkit.WinUI.Controls.SegmentedRns.EqualPanel Segmented_9b5cdf3bb88b658281bc033ae306f132_XamlApply(this global::CommunityToolkit.WinUI.Controls.SegmentedRns.EqualPanel instance, XamlApplyHandler2 handler) 
		{
			handler(instance); 
			return instance; 
		}
		 
		public delegate void XamlApplyHandler3(global::Microsoft.UI.Xaml.Controls.Border instance); 
		 
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] 
		public static global::Microsoft.UI.Xaml.Controls.Border Segmented_9b5cdf3bb88b658281bc033ae306f132_XamlApply(this global::Microsoft.UI.Xaml.Controls.Border instance, XamlApplyHandler3 handler) 
		{
			handler(instance); 
			return instance; 
		}
		 
		/// <summary>
		/// ItemsPresenter is used in the Grid builder, where the handler binds its Margin to the
		/// templated parent's Padding.
		/// </summary>
		public delegate void XamlApplyHandler4(global::Microsoft.UI.Xaml.Controls.ItemsPresenter instance); 
		 
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] 
		public static global::Microsoft.UI.Xaml.Controls.ItemsPresenter Segmented_9b5cdf3bb88b658281bc033ae306f132_XamlApply(this global::Microsoft.UI.Xaml.Controls.ItemsPresenter instance, XamlApplyHandler4 handler) 
		{
			handler(instance); 
			return instance; 
		}
		 
		public delegate void XamlApplyHandler5(global::Microsoft.UI.Xaml.Controls.Grid instance); 
		 
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] 
		public static global::Microsoft.UI.Xaml.Controls.Grid Segmented_9b5cdf3bb88b658281bc033ae306f132_XamlApply(this global::Microsoft.UI.Xaml.Controls.Grid instance, XamlApplyHandler5 handler) 
		{
			handler(instance); 
			return instance; 
		}
		 
		/// <summary>
		/// StackPanel is used by the horizontal builder, whose handler applies the item spacing
		/// resource to its Spacing property.
		/// </summary>
		public delegate void XamlApplyHandler6(global::Microsoft.UI.Xaml.Controls.StackPanel instance); 
		 
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] 
		public static global::Microsoft.UI.Xaml.Controls.StackPanel Segmented_9b5cdf3bb88b658281bc033ae306f132_XamlApply(this global::Microsoft.UI.Xaml.Controls.StackPanel instance, XamlApplyHandler6 handler) 
		{
			handler(instance); 
			return instance; 
		}
	}
}
