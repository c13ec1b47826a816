/*
 * Lets an object be created and set up in a single expression. Each overload in the class below
 * takes a new object, runs a callback on it and hands back that same object, so the result can be
 * assigned or added to a collection in the same statement. The overloads differ only in the
 * receiver type and its matching delegate, so a lambda's parameter is typed by the object it is
 * applied to. Nothing is stored between calls, and each callback finishes before its method
 * returns.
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
	/// Extension methods must live in a non-nested static class. The long suffixed method name
	/// keeps these overloads apart from the Segmented helper class, which also covers Style,
	/// Setter, Border and Grid.
	/// </summary>
	internal static class SegmentedItem_a3417e209755c8e3cea4f4665fefd5baXamlApplyExtensions 
	{
		 
		/// <summary>
		/// There is one delegate per receiver type. Because XamlApplyHandler0 takes a Style, a
		/// lambda passed to the Style overload sees its argument as a Style and can set Style
		/// members without a cast.
		/// </summary>
		public delegate void XamlApplyHandler0(global::Microsoft.UI.Xaml.Style instance); 
		 
		/// <summary>
		/// AggressiveInlining asks the JIT to fold this pass-through into its caller. The behaviour
		/// is the same whether or not the hint is honoured.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] 
		public static global::Microsoft.UI.Xaml.Style SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(this global::Microsoft.UI.Xaml.Style instance, XamlApplyHandler0 handler) 
		{
			// The handler runs synchronously on the object that will be returned. A null handler
			// throws NullReferenceException here. Any exception the handler throws propagates
			// before the return, so the caller never gets the object back through this path.
			handler(instance); 
			// Returns the receiver reference itself, so whatever the handler changed is visible on
			// the returned object.
			return instance; 
		}
		 
		/// <summary>
		/// SegmentedMarginConverter comes from this same namespace. A handler can configure the
		/// converter before the returned reference is used, in the same run-then-return order.
		/// </summary>
		public delegate void XamlApplyHandler1(global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedMarginConverter instance); 
		 
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] 
		public static global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedMarginConverter SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(this global::CommunityToolkit.WinUI.Controls.SegmentedRns.SegmentedMarginConverter instance, XamlApplyHandler1 handler) 
		{
			handler(instance); 
			return instance; 
		}
		 
		/// <summary>
		/// A Setter handler receives its argument typed as Setter, so its members can be assigned
		/// directly before the Setter goes anywhere.
		/// </summary>
		public delegate void XamlApplyHandler2(global::Microsoft.UI.Xaml.Setter instance); 
		 
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] 
		public static global::Microsoft.UI.Xaml.Setter SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(this global::Microsoft.UI.Xaml.Setter instance, XamlApplyHandler2 handler) 
		{
			handler(instance); 
			return instance; 
		}
		 
		/// <summary>
		/// Overload resolution picks the overload by the static type of the receiver. A Border
		/// argument binds here, and its handler can use Border members such as BorderBrush without
		/// a cast.
		/// </summary>
		public delegate void XamlApplyHandler3(global::Microsoft.UI.Xaml.Controls.Border instance); 
		 
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] 
		public static global::Microsoft.UI.Xaml.Controls.Border SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(this global::Microsoft.UI.Xaml.Controls.Border instance, XamlApplyHandler3 handler) 
		{
			handler(instance); 
			return instance; 
		}
		 
		/// <summary>
		/// ColumnDefinition is not a UIElement, yet it gets the same treatment, because the helper
		/// constrains nothing beyond the receiver type.
		/// </summary>
		public delegate void XamlApplyHandler4(global::Microsoft.UI.Xaml.Controls.ColumnDefinition instance); 
		 
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] 
		public static global::Microsoft.UI.Xaml.Controls.ColumnDefinition SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(this global::Microsoft.UI.Xaml.Controls.ColumnDefinition instance, XamlApplyHandler4 handler) 
		{
			handler(instance); 
			return instance; 
		}
		 
		public delegate void XamlApplyHandler5(global::Microsoft.UI.Xaml.Controls.ContentPresenter instance); 
		 
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] 
		public static global::Microsoft.UI.Xaml.Controls.ContentPresenter SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(this global::Microsoft.UI.Xaml.Controls.ContentPresenter instance, XamlApplyHandler5 handler) 
		{
			handler(instance); 
			return instance; 
		}
		 
		public delegate void XamlApplyHandler6(global::Microsoft.UI.Xaml.Controls.Viewbox instance); 
		 
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] 
		public static global::Microsoft.UI.Xaml.Controls.Viewbox SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(this global::Microsoft.UI.Xaml.Controls.Viewbox instance, XamlApplyHandler6 handler) 
		{
			handler(instance); 
			return instance; 
		}
		 
		/// <summary>
		/// CompositeTransform is a transform object rather than an element. Its handler can set its
		/// values before the returned transform is attached anywhere.
		/// </summary>
		public delegate void XamlApplyHandler7(global::Microsoft.UI.Xaml.Media.CompositeTransform instance); 
		 
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] 
		public static global::Microsoft.UI.Xaml.Media.CompositeTransform SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(this global::Microsoft.UI.Xaml.Media.CompositeTransform instance, XamlApplyHandler7 handler) 
		{
			handler(instance); 
			return instance; 
		}
		 
		public delegate void XamlApplyHandler8(global::Microsoft.UI.Xaml.Shapes.Rectangle instance); 
		 
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] 
		public static global::Microsoft.UI.Xaml.Shapes.Rectangle SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(this global::Microsoft.UI.Xaml.Shapes.Rectangle instance, XamlApplyHandler8 handler) 
		{
			handler(instance); 
			return instance; 
		}
		 
		public delegate void XamlApplyHandler9(global::Microsoft.UI.Xaml.Controls.Grid instance); 
		 
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] 
		public static global::Microsoft.UI.Xaml.Controls.Grid SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(this global::Microsoft.UI.Xaml.Controls.Grid instance, XamlApplyHandler9 handler) 
		{
			handler(instance); 
			return instance; 
		}
		 
		/// <summary>
		/// As with every overload here, whatever a VisualState handler sets is already in place
		/// when the returned reference is used, for example when the state is added to its group.
		/// </summary>
		public delegate void XamlApplyHandler10(global::Microsoft.UI.Xaml.VisualState instance); 
		 
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] 
		public static global::Microsoft.UI.Xaml.VisualState SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(this global::Microsoft.UI.Xaml.VisualState instance, XamlApplyHandler10 handler) 
		{
			handler(instance); 
			return instance; 
		}
		 
		public delegate void XamlApplyHandler11(global::Microsoft.UI.Xaml.VisualStateGroup instance); 
		 
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] 
		public static global::Microsoft.UI.Xaml.VisualStateGroup SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(this global::Microsoft.UI.Xaml.VisualStateGroup instance, XamlApplyHandler11 handler) 
		{
			handler(instance); 
			return instance; 
		}
		 
		/// <summary>
		/// The key-frame and animation types from here on follow the same pattern. For example, a
		/// DiscreteObjectKeyFrame can have its KeyTime and Value set inside the handler.
		/// </summary>
		public delegate void XamlApplyHandler12(global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame instance); 
		 
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] 
		public static global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(this global::Microsoft.UI.Xaml.Media.Animation.DiscreteObjectKeyFrame instance, XamlApplyHandler12 handler) 
		{
			handler(instance); 
			return instance; 
		}
		 
		public delegate void XamlApplyHandler13(global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames instance); 
		 
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] 
		public static global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(this global::Microsoft.UI.Xaml.Media.Animation.ObjectAnimationUsingKeyFrames instance, XamlApplyHandler13 handler) 
		{
			handler(instance); 
			return instance; 
		}
		 
		public delegate void XamlApplyHandler14(global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame instance); 
		 
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] 
		public static global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(this global::Microsoft.UI.Xaml.Media.Animation.SplineDoubleKeyFrame instance, XamlApplyHandler14 handler) 
		{
			handler(instance); 
			return instance; 
		}
		 
		public delegate void XamlApplyHandler15(global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimationUsingKeyFrames instance); 
		 
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] 
		public static global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimationUsingKeyFrames SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(this global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimationUsingKeyFrames instance, XamlApplyHandler15 handler) 
		{
			handler(instance); 
			return instance; 
		}
		 
		/// <summary>
		/// Supporting a further type takes both a new numbered delegate and a matching overload,
		/// since a lambda can only bind to an overload whose delegate takes that type.
		/// </summary>
		public delegate void XamlApplyHandler16(global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimation instance); 
		 
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.AggressiveInlining)] 
		public static global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimation SegmentedItem_a3417e209755c8e3cea4f4665fefd5ba_XamlApply(this global::Microsoft.UI.Xaml.Media.Animation.DoubleAnimation instance, XamlApplyHandler16 handler) 
		{
			handler(instance); 
			return instance; 
		}
	}
}
