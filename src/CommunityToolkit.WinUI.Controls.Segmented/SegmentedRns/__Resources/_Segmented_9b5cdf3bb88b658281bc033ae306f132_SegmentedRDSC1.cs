/*
 * Builds a two-layer Grid for a control template. The first layer is a Border that draws the
 * templated parent's background, border brush, border thickness and corner radius. The second is
 * an ItemsPresenter on top of it, inset by the parent's Padding. Both children are configured in
 * their apply callbacks and added in order, and only then is the Grid finished with its base URI
 * and CreationComplete. No resources are used here, so there is no component holder or Loading
 * refresh; the Grid takes the builder's name scope if it lacks one and is returned.
 */
using Microsoft.UI.Xaml; 
using Microsoft.UI.Xaml.Data; 
using Microsoft.UI.Xaml.Controls; 
using Microsoft.UI.Xaml.Media; 
using Windows.UI.Text; 
using Uno.Extensions; 
using Uno; 
using Uno.UI; 
namespace CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources
{
	[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
	internal class _Segmented_9b5cdf3bb88b658281bc033ae306f132_SegmentedRDSC1
	{
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		private const string __baseUri_prefix_Segmented_9b5cdf3bb88b658281bc033ae306f132 = "ms-appx:///CommunityToolkit.WinUI.Controls.Segmented/";
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		private const string __baseUri_Segmented_9b5cdf3bb88b658281bc033ae306f132 = "ms-appx:///CommunityToolkit.WinUI.Controls.Segmented/Segmented/Segmented.xaml";

		public global::Microsoft.UI.Xaml.UIElement Build(object __ResourceOwner_1)
		{
			
			// The Grid is created first but finished last. Its children are added in the block
			// below, and its own CreationComplete runs only after both are in place.
			global::Microsoft.UI.Xaml.Controls.Grid Segmented_9b5cdf3bb88b658281bc033ae306f132_ddfd = new global::Microsoft.UI.Xaml.Controls.Grid(){IsParsing = true};
			{
				global::Microsoft.UI.Xaml.Controls.UIElementCollection Segmented_9b5cdf3bb88b658281bc033ae306f132_ddfd_Children = ((global::Microsoft.UI.Xaml.Controls.Panel)Segmented_9b5cdf3bb88b658281bc033ae306f132_ddfd).Children;
				// Vertical Stretch lets the Border fill the Grid's height. With no row or column
				// set, the Border and the ItemsPresenter share the one cell, and because the
				// Border is added first it lies underneath.
				global::Microsoft.UI.Xaml.Controls.Border Segmented_9b5cdf3bb88b658281bc033ae306f132_ddhb = new global::Microsoft.UI.Xaml.Controls.Border(){IsParsing = true,VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Stretch};
				Segmented_9b5cdf3bb88b658281bc033ae306f132_ddfd_Children.Add(Segmented_9b5cdf3bb88b658281bc033ae306f132XamlApplyExtensions.Segmented_9b5cdf3bb88b658281bc033ae306f132_XamlApply(Segmented_9b5cdf3bb88b658281bc033ae306f132_ddhb, instance2 =>
				{
					{
						// All four bindings use TemplatedParent, so the values come from the
						// control whose template holds this Grid. Changing Background,
						// BorderBrush, BorderThickness or CornerRadius on that control updates the
						// Border.
						global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(instance2, global::Microsoft.UI.Xaml.FrameworkElement.BackgroundProperty, new global::Microsoft.UI.Xaml.Data.Binding{Path = (global::Microsoft.UI.Xaml.PropertyPath)("Background"), RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent)}  
);
						global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(instance2, global::Microsoft.UI.Xaml.Controls.Border.BorderBrushProperty, new global::Microsoft.UI.Xaml.Data.Binding{Path = (global::Microsoft.UI.Xaml.PropertyPath)("BorderBrush"), RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent)}  
);
						global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(instance2, global::Microsoft.UI.Xaml.Controls.Border.BorderThicknessProperty, new global::Microsoft.UI.Xaml.Data.Binding{Path = (global::Microsoft.UI.Xaml.PropertyPath)("BorderThickness"), RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent)}  
);
						global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(instance2, global::Microsoft.UI.Xaml.Controls.Border.CornerRadiusProperty, new global::Microsoft.UI.Xaml.Data.Binding{Path = (global::Microsoft.UI.Xaml.PropertyPath)("CornerRadius"), RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent)}  
);
					}
					;
					Uno.UI.FrameworkElementHelper.SetBaseUri(instance2, __baseUri_Segmented_9b5cdf3bb88b658281bc033ae306f132);instance2.CreationComplete();
				}
			)
			);
				// This is the same Children collection fetched again. Add here makes the
				// ItemsPresenter the second child, drawn above the Border.
				global::Microsoft.UI.Xaml.Controls.UIElementCollection Segmented_9b5cdf3bb88b658281bc033ae306f132_ddfd_Children_2 = ((global::Microsoft.UI.Xaml.Controls.Panel)Segmented_9b5cdf3bb88b658281bc033ae306f132_ddfd).Children;
				global::Microsoft.UI.Xaml.Controls.ItemsPresenter Segmented_9b5cdf3bb88b658281bc033ae306f132_ddfd_Children_2_ddfd = new global::Microsoft.UI.Xaml.Controls.ItemsPresenter(){IsParsing = true};
				Segmented_9b5cdf3bb88b658281bc033ae306f132_ddfd_Children_2.Add(Segmented_9b5cdf3bb88b658281bc033ae306f132XamlApplyExtensions.Segmented_9b5cdf3bb88b658281bc033ae306f132_XamlApply(Segmented_9b5cdf3bb88b658281bc033ae306f132_ddfd_Children_2_ddfd, instance2 =>
				{
					{
						// The parent's Padding becomes the presenter's Margin. For example,
						// Padding 4,2,4,2 places the items 4 in from the left and right and 2 from
						// the top and bottom of the cell the Border fills.
						global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(instance2, global::Microsoft.UI.Xaml.FrameworkElement.MarginProperty, new global::Microsoft.UI.Xaml.Data.Binding{Path = (global::Microsoft.UI.Xaml.PropertyPath)("Padding"), RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent)}  
);
					}
					;
					Uno.UI.FrameworkElementHelper.SetBaseUri(instance2, __baseUri_Segmented_9b5cdf3bb88b658281bc033ae306f132);instance2.CreationComplete();
				}
			)
			);
			}
			// Finishing the Grid after its children means its base URI and CreationComplete are
			// applied to a tree that is already complete.
			global::Microsoft.UI.Xaml.Controls.Grid Segmented_9b5cdf3bb88b658281bc033ae306f132_c30 = Segmented_9b5cdf3bb88b658281bc033ae306f132XamlApplyExtensions.Segmented_9b5cdf3bb88b658281bc033ae306f132_XamlApply(Segmented_9b5cdf3bb88b658281bc033ae306f132_ddfd, instance2 =>
			{
				Uno.UI.FrameworkElementHelper.SetBaseUri(instance2, __baseUri_Segmented_9b5cdf3bb88b658281bc033ae306f132);instance2.CreationComplete();
			}
			);
			// As in the panel builders, an existing name scope on the Grid is left alone, and the
			// builder is registered on the Grid before it is returned.
			if (Segmented_9b5cdf3bb88b658281bc033ae306f132_c30 is DependencyObject dependencyObject)
			{
				if (global::Microsoft.UI.Xaml.NameScope.GetNameScope(dependencyObject) == null)
				{
					global::Microsoft.UI.Xaml.NameScope.SetNameScope(dependencyObject, __nameScope);
					__nameScope.Owner = dependencyObject;
				}
				
				Uno.UI.FrameworkElementHelper.AddObjectReference(dependencyObject, this);
			}
			return Segmented_9b5cdf3bb88b658281bc033ae306f132_c30;
		}
		private global::Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();
	}

}
