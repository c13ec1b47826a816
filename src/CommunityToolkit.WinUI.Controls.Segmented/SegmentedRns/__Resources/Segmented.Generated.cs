/*
 * Builds a horizontal StackPanel whose spacing comes from the ButtonItemSpacing theme resource.
 * Build creates the panel, configures it in a callback that also stores it in a strongly held
 * component holder, and returns it. On each Loading the panel's resource bindings are refreshed,
 * and it receives this instance's name scope if it has none.
 */
namespace CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources
{
	[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
	internal class _Segmented_9b5cdf3bb88b658281bc033ae306f132_SegmentedRDSC3
	{
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		private const string __baseUri_prefix_Segmented_9b5cdf3bb88b658281bc033ae306f132 = "ms-appx:///CommunityToolkit.WinUI.Controls.Segmented/";
		[global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
		private const string __baseUri_Segmented_9b5cdf3bb88b658281bc033ae306f132 = "ms-appx:///CommunityToolkit.WinUI.Controls.Segmented/Segmented/Segmented.xaml";
		public global::Microsoft.UI.Xaml.UIElement Build(object __ResourceOwner_1)
		{
			var __that = this;
			// The panel starts with IsParsing set, and CreationComplete is the callback's last
			// step, so the spacing resource and base URI are applied before creation is marked
			// complete.
			var __element23 = global::CommunityToolkit.WinUI.Controls.SegmentedRns.Segmented_9b5cdf3bb88b658281bc033ae306f132XamlApplyExtensions.Segmented_9b5cdf3bb88b658281bc033ae306f132_XamlApply(new global::Microsoft.UI.Xaml.Controls.StackPanel() { IsParsing = true, Orientation = global::Microsoft.UI.Xaml.Controls.Orientation.Horizontal }
				, c33 =>
			{
				__that._component_0 = c33;
				global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(c33, global::Microsoft.UI.Xaml.Controls.StackPanel.SpacingProperty, "ButtonItemSpacing", isThemeResourceExtension: true, isHotReloadSupported: false, context: global::GlobalStaticResources.ResourceDictionarySingleton__Segmented_9b5cdf3bb88b658281bc033ae306f132.GetParseContext());
				global::Uno.UI.FrameworkElementHelper.SetBaseUri(c33, __baseUri_Segmented_9b5cdf3bb88b658281bc033ae306f132);
				c33.CreationComplete();
			}
			);
			if (__element23 is global::Microsoft.UI.Xaml.FrameworkElement __elementFE23)
			{
				// The handler reads _component_0 through the holder, which is the same panel
				// stored during the callback.
				__elementFE23.Loading += (global::Microsoft.UI.Xaml.FrameworkElement d, object e) =>
				{
					global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_0);
				};
			}
			if (__element23 is global::Microsoft.UI.Xaml.DependencyObject __elementDO23)
			{
				// An existing name scope is left in place; only a scope-less panel gets this
				// instance's scope, which then records the panel as its owner.
				if (global::Microsoft.UI.Xaml.NameScope.GetNameScope(__elementDO23) is null)
				{
					global::Microsoft.UI.Xaml.NameScope.SetNameScope(__elementDO23, __nameScope);
					__nameScope.Owner = __elementDO23;
				}
				global::Uno.UI.FrameworkElementHelper.AddObjectReference(__elementDO23, this);
			}
			return __element23;
		}
		/// <summary>
		/// The getter casts the holder's Instance back to StackPanel.
		/// </summary>
		private global::Microsoft.UI.Xaml.Controls.StackPanel _component_0 { get => (global::Microsoft.UI.Xaml.Controls.StackPanel)_component_0_Holder.Instance; set => _component_0_Holder.Instance = value; }
		private global::Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();
		private readonly global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_0_Holder = new(isStrongReferenceNeeded: true);
	}
}
