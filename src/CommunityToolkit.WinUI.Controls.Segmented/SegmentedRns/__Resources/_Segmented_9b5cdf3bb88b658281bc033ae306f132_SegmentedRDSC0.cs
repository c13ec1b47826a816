/*
 * Builds an EqualPanel for the Segmented control and returns it as the root UIElement. Inside the
 * apply callback, the panel is stored in _component_0 and its HorizontalAlignment is bound to that
 * of the nearest Segmented ancestor. The callback also applies the SegmentedItemSpacing theme
 * resource to Spacing before CreationComplete ends setup. Build then hooks Loading to refresh
 * resource bindings, gives the panel this builder's name scope if it has none, and registers the
 * builder on the panel.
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
	internal class _Segmented_9b5cdf3bb88b658281bc033ae306f132_SegmentedRDSC0
	{
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		private const string __baseUri_prefix_Segmented_9b5cdf3bb88b658281bc033ae306f132 = "ms-appx:///CommunityToolkit.WinUI.Controls.Segmented/";
		/// <summary>
		/// Every element built here gets this URI as its base, so relative URIs set on it resolve
		/// against the location of Segmented.xaml.
		/// </summary>
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Never)]
		private const string __baseUri_Segmented_9b5cdf3bb88b658281bc033ae306f132 = "ms-appx:///CommunityToolkit.WinUI.Controls.Segmented/Segmented/Segmented.xaml";

		public global::Microsoft.UI.Xaml.UIElement Build(object __ResourceOwner_1)
		{
			_Segmented_9b5cdf3bb88b658281bc033ae306f132_SegmentedRDSC0 __that = this;
			
			// IsParsing is set in the initializer so that all setup runs while the panel is marked
			// as parsing. CreationComplete at the end of the callback closes that phase, so any
			// new setup step belongs before it.
			global::CommunityToolkit.WinUI.Controls.SegmentedRns.EqualPanel Segmented_9b5cdf3bb88b658281bc033ae306f132_c29 = Segmented_9b5cdf3bb88b658281bc033ae306f132XamlApplyExtensions.Segmented_9b5cdf3bb88b658281bc033ae306f132_XamlApply(new global::CommunityToolkit.WinUI.Controls.SegmentedRns.EqualPanel{IsParsing = true}, instance2 =>
			{
				// The binding source is the panel itself (Self). The path reads the toolkit's
				// Ancestor attached property and then its HorizontalAlignment, so the panel
				// follows the alignment of the enclosing Segmented. Until Ancestor holds a value,
				// the path yields nothing.
				_component_0 = instance2;global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(instance2, global::Microsoft.UI.Xaml.FrameworkElement.HorizontalAlignmentProperty, new global::Microsoft.UI.Xaml.Data.Binding{Path = (global::Microsoft.UI.Xaml.PropertyPath)("(CommunityToolkit.WinUI:FrameworkElementExtensions.Ancestor).HorizontalAlignment"), RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.Self)}  
);
				// SetAncestorType names Segmented as the type to look for, which is what the
				// Ancestor value in the binding above depends on. The spacing is applied as a
				// theme resource resolved through this resource dictionary's parse context.
				global::CommunityToolkit.WinUI.FrameworkElementExtensions.SetAncestorType(instance2, typeof(global::CommunityToolkit.WinUI.Controls.Segmented));Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(instance2, global::CommunityToolkit.WinUI.Controls.SegmentedRns.EqualPanel.SpacingProperty, "SegmentedItemSpacing", isThemeResourceExtension: true, context: global::CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.GlobalStaticResources.ResourceDictionarySingleton__Segmented_9b5cdf3bb88b658281bc033ae306f132.GetParseContext());Uno.UI.FrameworkElementHelper.SetBaseUri(instance2, __baseUri_Segmented_9b5cdf3bb88b658281bc033ae306f132);instance2.CreationComplete();
			}
			);
			if(Segmented_9b5cdf3bb88b658281bc033ae306f132_c29 is global::Microsoft.UI.Xaml.FrameworkElement frameworkElement)
			{
				// The handler reaches the panel through _component_0 rather than the local
				// variable. On every Loading it refreshes the panel's resource bindings, so
				// SegmentedItemSpacing is looked up again once the panel is in a tree.
				frameworkElement.Loading += (s, e) =>
				{
					Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_0);
				};
			}
			if (Segmented_9b5cdf3bb88b658281bc033ae306f132_c29 is DependencyObject dependencyObject)
			{
				// A name scope already on the panel is kept. Only a panel without one receives
				// this builder's scope, which then records that panel as its owner.
				if (global::Microsoft.UI.Xaml.NameScope.GetNameScope(dependencyObject) == null)
				{
					global::Microsoft.UI.Xaml.NameScope.SetNameScope(dependencyObject, __nameScope);
					__nameScope.Owner = dependencyObject;
				}
				
				// Attaches a reference to this builder on the panel, so the builder's holder and
				// name scope go with the element that uses them.
				Uno.UI.FrameworkElementHelper.AddObjectReference(dependencyObject, this);
			}
			return Segmented_9b5cdf3bb88b658281bc033ae306f132_c29;
		}
		/// <summary>
		/// Reads and writes go through _component_0_Holder, so the Loading handler retrieves the
		/// same panel that the callback stored.
		/// </summary>
		private global::CommunityToolkit.WinUI.Controls.SegmentedRns.EqualPanel _component_0 { get => (global::CommunityToolkit.WinUI.Controls.SegmentedRns.EqualPanel)_component_0_Holder.Instance; set => _component_0_Holder.Instance = value ; }
		private global::Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();
		private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_0_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(true);
	}

}
