/*
 * Builds a horizontal StackPanel for the Segmented control, with its Spacing taken from the
 * SegmentedItemSpacing theme resource. It follows the same sequence as the EqualPanel builder. The
 * panel is created in parsing mode, stored in _component_0 and given the resource inside the
 * callback, then CreationComplete runs. Afterwards Build hooks Loading to refresh resource
 * bindings, hands over the name scope if none is set, and registers the builder. Unlike the
 * EqualPanel builder, it makes no alignment binding or ancestor lookup.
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
	internal class _Segmented_9b5cdf3bb88b658281bc033ae306f132_SegmentedRDSC2
	{
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		private const string __baseUri_prefix_Segmented_9b5cdf3bb88b658281bc033ae306f132 = "ms-appx:///CommunityToolkit.WinUI.Controls.Segmented/";
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		private const string __baseUri_Segmented_9b5cdf3bb88b658281bc033ae306f132 = "ms-appx:///CommunityToolkit.WinUI.Controls.Segmented/Segmented/Segmented.xaml";

		public global::Microsoft.UI.Xaml.UIElement Build(object __ResourceOwner_1)
		{
			_Segmented_9b5cdf3bb88b658281bc033ae306f132_SegmentedRDSC2 __that = this;
			
			// Orientation is fixed to Horizontal in the initializer, so items sit side by side
			// with the themed spacing between neighbours. For example, three items with spacing 2
			// get two gaps, 4 in total.
			global::Microsoft.UI.Xaml.Controls.StackPanel Segmented_9b5cdf3bb88b658281bc033ae306f132_c31 = Segmented_9b5cdf3bb88b658281bc033ae306f132XamlApplyExtensions.Segmented_9b5cdf3bb88b658281bc033ae306f132_XamlApply(new global::Microsoft.UI.Xaml.Controls.StackPanel{IsParsing = true,Orientation = global::Microsoft.UI.Xaml.Controls.Orientation.Horizontal}, instance2 =>
			{
				// Storing the panel in _component_0 first lets the Loading handler reach it later.
				// The resource key is resolved as a theme resource through this dictionary's parse
				// context.
				_component_0 = instance2;Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(instance2, global::Microsoft.UI.Xaml.Controls.StackPanel.SpacingProperty, "SegmentedItemSpacing", isThemeResourceExtension: true, context: global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.GlobalStaticResources.ResourceDictionarySingleton__Segmented_9b5cdf3bb88b658281bc033ae306f132.GetParseContext());Uno.UI.FrameworkElementHelper.SetBaseUri(instance2, __baseUri_Segmented_9b5cdf3bb88b658281bc033ae306f132);instance2.CreationComplete();
			}
			);
			if(Segmented_9b5cdf3bb88b658281bc033ae306f132_c31 is global::Microsoft.UI.Xaml.FrameworkElement frameworkElement)
			{
				// Each time Loading fires, the resource bindings are refreshed, so the spacing is
				// looked up again once the panel is placed in a tree.
				frameworkElement.Loading += (s, e) =>
				{
					Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_0);
				};
			}
			if (Segmented_9b5cdf3bb88b658281bc033ae306f132_c31 is DependencyObject dependencyObject)
			{
				if (global::Microsoft.UI.Xaml.NameScope.GetNameScope(dependencyObject) == null)
				{
					global::Microsoft.UI.Xaml.NameScope.SetNameScope(dependencyObject, __nameScope);
					__nameScope.Owner = dependencyObject;
				}
				
				Uno.UI.FrameworkElementHelper.AddObjectReference(dependencyObject, this);
			}
			return Segmented_9b5cdf3bb88b658281bc033ae306f132_c31;
		}
		/// <summary>
		/// Backed by _component_0_Holder; the getter casts the holder's Instance back to
		/// StackPanel.
		/// </summary>
		private global::Microsoft.UI.Xaml.Controls.StackPanel _component_0 { get => (global::Microsoft.UI.Xaml.Controls.StackPanel)_component_0_Holder.Instance; set => _component_0_Holder.Instance = value ; }
		private global::Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();
		private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_0_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(true);
	}

}
