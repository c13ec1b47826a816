/*
 * Builds the visual tree for one item of a data template: a Grid with a title, an "In Uno" badge,
 * an email line, an italic file-as line and a horizontal list of group names. Build creates the
 * Grid and its children in order. Each child's callback stores the element in a component holder,
 * places it in a grid cell, binds it to properties of the current DataContext and applies its
 * resources. Build then attaches Loading and Unloaded handlers and a name scope to the root. The
 * nested ItemsPanel and ItemTemplate builders are handed to the ItemsControl as factories, so they
 * run once per materialization.
 */
#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace TenantAdmin.Presentation.TenantInfo
{
    public sealed partial class TenantInfoControl : global::Microsoft.UI.Xaml.Controls.UserControl, global::Galtaro.Shell.Services.CustomControl.IClosableControl
    {
    private partial class __TenantInfoControl_c5e7128307f365c5b12608b6482ba7f0
    {
        public partial class __UseCon_ResΞ0_DatTem
        {
            /// <summary>
            /// Name scope for this build's elements. It is attached to the root only when the root
            /// has no scope yet.
            /// </summary>
            private global::Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();
            /// <summary>
            /// Creates a fresh tree on each call and returns its root Grid. The owner is stored so
            /// the nested ItemsPanelTemplate and DataTemplate can be built with the same resource
            /// owner.
            /// </summary>
            public global::Microsoft.UI.Xaml.UIElement Build(object __ResourceOwner_1, global::Microsoft.UI.Xaml.TemplateMaterializationSettings __settings)
            {
                // Both locals alias this. The element callbacks capture __that to fill the
                // component holders, and o is used to assign the root at the end.
                __UseCon_ResΞ0_DatTem __that = this;
                this.__ResourceOwner_1 = __ResourceOwner_1;
                __UseCon_ResΞ0_DatTem o = this;
                // Padding (12,10,12,10) gives 12 left and right and 10 top and bottom.
                // BorderThickness (0,0,0,1) draws only a 1-pixel bottom edge, which acts as a
                // divider between items. ColumnSpacing 12 separates the title from the badge.
                var q = new global::Microsoft.UI.Xaml.Controls.Grid() { IsParsing = true,Padding = new global::Microsoft.UI.Xaml.Thickness(12,10,12,10),BorderThickness = new global::Microsoft.UI.Xaml.Thickness(0,0,0,1),HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Stretch,ColumnSpacing = 12}
;
                // The star column takes all width the Auto column does not need. A badge 60 wide
                // in a 300-wide row leaves 300 - 60 - 12 spacing = 228 for the title.
                q.ColumnDefinitions.Add(global::GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition() { Width = new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Star) }));
                q.ColumnDefinitions.Add(global::GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.ColumnDefinition() { Width = new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Auto) }));
                // Four Auto rows, one each for title, email, file-as text and group list. Each row
                // collapses to zero height when its content is collapsed.
                q.RowDefinitions.Add(global::GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.RowDefinition() { Height = new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Auto) }));
                q.RowDefinitions.Add(global::GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.RowDefinition() { Height = new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Auto) }));
                q.RowDefinitions.Add(global::GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.RowDefinition() { Height = new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Auto) }));
                q.RowDefinitions.Add(global::GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.RowDefinition() { Height = new global::Microsoft.UI.Xaml.GridLength(1, global::Microsoft.UI.Xaml.GridUnitType.Auto) }));
                ((global::Microsoft.UI.Xaml.Controls.Panel)q).Children.Add(
                    global::GlobalStaticResources.__PreserveProperties(
                        TenantInfoControl_c5e7128307f365c5b12608b6482ba7f0XamlApplyExtensions.TenantInfoControl_c5e7128307f365c5b12608b6482ba7f0_XamlApply(
                            new global::Microsoft.UI.Xaml.Controls.TextBlock() { IsParsing = true,FontWeight = global::Microsoft.UI.Text.FontWeights.SemiBold,TextTrimming = global::Microsoft.UI.Xaml.TextTrimming.CharacterEllipsis}
    , (global::Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
    {
        // The title sits at row 0, column 0, so it shares the first row with the badge.
        // CharacterEllipsis trims a long name instead of pushing the badge out.
        __that._component_0 = __p1;
        global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__p1, 0);
        global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 0);
        // A path-only Binding resolves against the element's DataContext, which is the templated
        // item.
        __p1.SetBinding(
            global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty,
            new global::Microsoft.UI.Xaml.Data.Binding { Path="DisplayName", }
        );
        // Font size comes from a resource looked up by key with isThemeResourceExtension false, so
        // it is resolved as a static resource.
        global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeTitle", isThemeResourceExtension: false, isHotReloadSupported: false, context: (object) global::GlobalStaticResources.__ParseContext_);
        // Records the markup file's base URI on the element so relative ms-appx references resolve
        // from that file's location.
        global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///TenantAdmin/Presentation/TenantInfo/TenantInfoControl.xaml");
        // Called last, after every property, binding and resource is set. It pairs with IsParsing
        // = true in the initializer.
        global::Uno.UI.FrameworkElementHelper.CreationComplete(__p1);
    }
)
                        )
                    );
                ((global::Microsoft.UI.Xaml.Controls.Panel)q).Children.Add(
                    global::GlobalStaticResources.__PreserveProperties(
                        TenantInfoControl_c5e7128307f365c5b12608b6482ba7f0XamlApplyExtensions.TenantInfoControl_c5e7128307f365c5b12608b6482ba7f0_XamlApply(
                            new global::Microsoft.UI.Xaml.Controls.Border() { IsParsing = true,CornerRadius = new global::Microsoft.UI.Xaml.CornerRadius(4),Padding = new global::Microsoft.UI.Xaml.Thickness(8,2,8,2),VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Center,Child = 
                                global::GlobalStaticResources.__PreserveProperties(
                                    TenantInfoControl_c5e7128307f365c5b12608b6482ba7f0XamlApplyExtensions.TenantInfoControl_c5e7128307f365c5b12608b6482ba7f0_XamlApply(
                                        new global::Microsoft.UI.Xaml.Controls.TextBlock() { IsParsing = true,Text = "In Uno"}
    , (global::Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
    {
        // Literal badge text. Its foreground is a theme resource, so it can follow theme changes,
        // while its font size is looked up statically.
        __that._component_1 = __p1;
        global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeCaption", isThemeResourceExtension: false, isHotReloadSupported: false, context: (object) global::GlobalStaticResources.__ParseContext_);
        global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "SystemFillColorSuccessBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: (object) global::GlobalStaticResources.__ParseContext_);
        global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///TenantAdmin/Presentation/TenantInfo/TenantInfoControl.xaml");
        global::Uno.UI.FrameworkElementHelper.CreationComplete(__p1);
    }
)
                                    )
                            }
    , (global::Microsoft.UI.Xaml.Controls.Border __p1) =>
    {
        // The badge Border sits at row 0, column 1, the Auto column. Padding (8,2,8,2) gives 8 on
        // each side and 2 above and below its text.
        __that._component_2 = __p1;
        global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__p1, 0);
        global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 1);
        global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.Border.BackgroundProperty, "SystemFillColorSuccessBackgroundBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: (object) global::GlobalStaticResources.__ParseContext_);
        // Visibility is driven by Candidate.IsInUno through the converter found under the key
        // BoolToVisibilityConverter. The converter is resolved once, when this binding is created.
        __p1.SetBinding(
            global::Microsoft.UI.Xaml.UIElement.VisibilityProperty,
            new global::Microsoft.UI.Xaml.Data.Binding { Path="Candidate.IsInUno",Converter= (global::Microsoft.UI.Xaml.Data.IValueConverter) global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(
                "BoolToVisibilityConverter",
                typeof(global::Microsoft.UI.Xaml.Data.IValueConverter),
                (object) global::GlobalStaticResources.__ParseContext_)}
        );
        global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///TenantAdmin/Presentation/TenantInfo/TenantInfoControl.xaml");
        global::Uno.UI.FrameworkElementHelper.CreationComplete(__p1);
    }
)
                        )
                    );
                ((global::Microsoft.UI.Xaml.Controls.Panel)q).Children.Add(
                    global::GlobalStaticResources.__PreserveProperties(
                        TenantInfoControl_c5e7128307f365c5b12608b6482ba7f0XamlApplyExtensions.TenantInfoControl_c5e7128307f365c5b12608b6482ba7f0_XamlApply(
                            new global::Microsoft.UI.Xaml.Controls.TextBlock() { IsParsing = true,TextTrimming = global::Microsoft.UI.Xaml.TextTrimming.CharacterEllipsis,Margin = new global::Microsoft.UI.Xaml.Thickness(0,2,0,0)}
    , (global::Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
    {
        // The email line sits in row 1, bound to Candidate.Email, with secondary text colour and a
        // 2-pixel top margin.
        __that._component_3 = __p1;
        global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__p1, 1);
        global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 0);
        // Spanning both columns lets rows 1 to 3 use the full width, since only row 0 shares its
        // width with the badge.
        global::Microsoft.UI.Xaml.Controls.Grid.SetColumnSpan(__p1, 2);
        __p1.SetBinding(
            global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty,
            new global::Microsoft.UI.Xaml.Data.Binding { Path="Candidate.Email", }
        );
        global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeBody", isThemeResourceExtension: false, isHotReloadSupported: false, context: (object) global::GlobalStaticResources.__ParseContext_);
        global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorSecondaryBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: (object) global::GlobalStaticResources.__ParseContext_);
        global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///TenantAdmin/Presentation/TenantInfo/TenantInfoControl.xaml");
        global::Uno.UI.FrameworkElementHelper.CreationComplete(__p1);
    }
)
                        )
                    );
                ((global::Microsoft.UI.Xaml.Controls.Panel)q).Children.Add(
                    global::GlobalStaticResources.__PreserveProperties(
                        TenantInfoControl_c5e7128307f365c5b12608b6482ba7f0XamlApplyExtensions.TenantInfoControl_c5e7128307f365c5b12608b6482ba7f0_XamlApply(
                            new global::Microsoft.UI.Xaml.Controls.TextBlock() { IsParsing = true,FontStyle = global::Windows.UI.Text.FontStyle.Italic,TextTrimming = global::Microsoft.UI.Xaml.TextTrimming.CharacterEllipsis,Margin = new global::Microsoft.UI.Xaml.Thickness(0,2,0,0)}
    , (global::Microsoft.UI.Xaml.Controls.TextBlock __p1) =>
    {
        // The file-as line sits in row 2, in italic caption size with tertiary colour, bound to
        // TenantFileAsDisplay.
        __that._component_4 = __p1;
        global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__p1, 2);
        global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 0);
        global::Microsoft.UI.Xaml.Controls.Grid.SetColumnSpan(__p1, 2);
        __p1.SetBinding(
            global::Microsoft.UI.Xaml.Controls.TextBlock.TextProperty,
            new global::Microsoft.UI.Xaml.Data.Binding { Path="TenantFileAsDisplay", }
        );
        global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.FontSizeProperty, "GaltaroFontSizeCaption", isThemeResourceExtension: false, isHotReloadSupported: false, context: (object) global::GlobalStaticResources.__ParseContext_);
        global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty, "TextFillColorTertiaryBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: (object) global::GlobalStaticResources.__ParseContext_);
        // A second binding on the same element sets Visibility from HasTenantFileAs, independently
        // of the Text binding above.
        __p1.SetBinding(
            global::Microsoft.UI.Xaml.UIElement.VisibilityProperty,
            new global::Microsoft.UI.Xaml.Data.Binding { Path="HasTenantFileAs",Converter= (global::Microsoft.UI.Xaml.Data.IValueConverter) global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic(
                "BoolToVisibilityConverter",
                typeof(global::Microsoft.UI.Xaml.Data.IValueConverter),
                (object) global::GlobalStaticResources.__ParseContext_)}
        );
        global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///TenantAdmin/Presentation/TenantInfo/TenantInfoControl.xaml");
        global::Uno.UI.FrameworkElementHelper.CreationComplete(__p1);
    }
)
                        )
                    );
                ((global::Microsoft.UI.Xaml.Controls.Panel)q).Children.Add(
                    global::GlobalStaticResources.__PreserveProperties(
                        TenantInfoControl_c5e7128307f365c5b12608b6482ba7f0XamlApplyExtensions.TenantInfoControl_c5e7128307f365c5b12608b6482ba7f0_XamlApply(
                            new global::Microsoft.UI.Xaml.Controls.ItemsControl() { IsParsing = true,Margin = new global::Microsoft.UI.Xaml.Thickness(0,4,0,0),ItemsPanel = global::GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.Controls.ItemsPanelTemplate(__ResourceOwner_1, Build_UseCon_ResΞ0_DatTemΞ0_GriΞ4_IteCon_ItePanΞ0_ItePanTem)),ItemTemplate = global::GlobalStaticResources.__PreserveProperties(new global::Microsoft.UI.Xaml.DataTemplate(__ResourceOwner_1, Build_UseCon_ResΞ0_DatTemΞ0_GriΞ4_IteCon_IteTemΞ0_DatTem))}
    , (global::Microsoft.UI.Xaml.Controls.ItemsControl __p1) =>
    {
        // The group-name list sits in row 3 across both columns. It gets no component holder
        // because it applies no resources and needs no refresh on Loading.
        global::Microsoft.UI.Xaml.Controls.Grid.SetRow(__p1, 3);
        global::Microsoft.UI.Xaml.Controls.Grid.SetColumn(__p1, 0);
        global::Microsoft.UI.Xaml.Controls.Grid.SetColumnSpan(__p1, 2);
        // ItemsSource comes from Candidate.GlobalGroupNames. Each entry is shown with the nested
        // item template, laid out by the nested horizontal panel.
        __p1.SetBinding(
            global::Microsoft.UI.Xaml.Controls.ItemsControl.ItemsSourceProperty,
            new global::Microsoft.UI.Xaml.Data.Binding { Path="Candidate.GlobalGroupNames", }
        );
        global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///TenantAdmin/Presentation/TenantInfo/TenantInfoControl.xaml");
        global::Uno.UI.FrameworkElementHelper.CreationComplete(__p1);
    }
)
                        )
                    );
                // The Grid is wrapped only after all five children are added. Its border brush and
                // holder are therefore set after the children exist.
                o.__rootInstance = global::GlobalStaticResources.__PreserveProperties(
                    TenantInfoControl_c5e7128307f365c5b12608b6482ba7f0XamlApplyExtensions.TenantInfoControl_c5e7128307f365c5b12608b6482ba7f0_XamlApply(
                        q
            , (global::Microsoft.UI.Xaml.Controls.Grid __p1) =>
            {
                __that._component_5 = __p1;
                // The border brush for the bottom divider is a theme resource, applied to the root
                // Grid.
                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(__p1, global::Microsoft.UI.Xaml.Controls.Grid.BorderBrushProperty, "DividerStrokeColorDefaultBrush", isThemeResourceExtension: true, isHotReloadSupported: false, context: (object) global::GlobalStaticResources.__ParseContext_);
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///TenantAdmin/Presentation/TenantInfo/TenantInfoControl.xaml");
                global::Uno.UI.FrameworkElementHelper.CreationComplete(__p1);
            }
    )
                );
                // The as-casts guard against a root that is not a FrameworkElement or
                // DependencyObject. With the Grid built here, both casts succeed.
                var FE__rootInstance = __rootInstance as global::Microsoft.UI.Xaml.FrameworkElement;
                if (FE__rootInstance != null)
                {
                    // Each time the root starts loading, the resource bindings of all six held
                    // components are refreshed. When the root unloads, __StopTracking runs.
                    FE__rootInstance.Loading += __UpdateBindingsAndResources;
                    FE__rootInstance.Unloaded += __StopTracking;
                }
                var obj = __rootInstance as global::Microsoft.UI.Xaml.DependencyObject;
                if (obj != null)
                {
                    // An existing name scope on the root is kept. Otherwise this builder's scope
                    // is attached and told which object owns it.
                    if (global::Microsoft.UI.Xaml.NameScope.GetNameScope(obj) == null)
                    {
                        global::Microsoft.UI.Xaml.NameScope.SetNameScope(obj, __nameScope);
                        __nameScope.Owner = obj;
                    }
                    // Registers this builder as an object referenced by the root. This ties the
                    // builder, which holds the component holders and the Loading handler target,
                    // to the element's lifetime.
                    global::Uno.UI.FrameworkElementHelper.AddObjectReference(obj, this);
                }
                // The same root is kept in __rootInstance, which the Loading handler's targets
                // depend on through this instance.
                return __rootInstance;
            }
            /// <summary>
            /// Each _componentN property reads and writes through its ComponentHolder. The
            /// callbacks in Build assign them, and __UpdateBindingsAndResources reads them.
            /// </summary>
            global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_0_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(override_set: true);
            private global::Microsoft.UI.Xaml.Controls.TextBlock _component_0 { get => (global::Microsoft.UI.Xaml.Controls.TextBlock)_component_0_Holder.Instance; set => _component_0_Holder.Instance = value; }
            global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_1_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(override_set: true);
            private global::Microsoft.UI.Xaml.Controls.TextBlock _component_1 { get => (global::Microsoft.UI.Xaml.Controls.TextBlock)_component_1_Holder.Instance; set => _component_1_Holder.Instance = value; }
            global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_2_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(override_set: true);
            private global::Microsoft.UI.Xaml.Controls.Border _component_2 { get => (global::Microsoft.UI.Xaml.Controls.Border)_component_2_Holder.Instance; set => _component_2_Holder.Instance = value; }
            global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_3_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(override_set: true);
            private global::Microsoft.UI.Xaml.Controls.TextBlock _component_3 { get => (global::Microsoft.UI.Xaml.Controls.TextBlock)_component_3_Holder.Instance; set => _component_3_Holder.Instance = value; }
            global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_4_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(override_set: true);
            private global::Microsoft.UI.Xaml.Controls.TextBlock _component_4 { get => (global::Microsoft.UI.Xaml.Controls.TextBlock)_component_4_Holder.Instance; set => _component_4_Holder.Instance = value; }
            global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_5_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(override_set: true);
            private global::Microsoft.UI.Xaml.Controls.Grid _component_5 { get => (global::Microsoft.UI.Xaml.Controls.Grid)_component_5_Holder.Instance; set => _component_5_Holder.Instance = value; }
            /// <summary>
            /// Factory given to ItemsPanelTemplate. Every call creates a new builder, so each
            /// materialized panel gets its own name scope and fields.
            /// </summary>
            private static global::Microsoft.UI.Xaml.UIElement Build_UseCon_ResΞ0_DatTemΞ0_GriΞ4_IteCon_ItePanΞ0_ItePanTem(object __owner, global::Microsoft.UI.Xaml.TemplateMaterializationSettings __settings)
                => new global::TenantAdmin.Presentation.TenantInfo.TenantInfoControl.__TenantInfoControl_c5e7128307f365c5b12608b6482ba7f0.__UseCon_ResΞ0_DatTemΞ0_GriΞ4_IteCon_ItePanΞ0_ItePanTem().Build(__owner, __settings);
            /// <summary>
            /// Factory given to the item DataTemplate. Every call creates a new builder, so each
            /// group-name item is built independently.
            /// </summary>
            private static global::Microsoft.UI.Xaml.UIElement Build_UseCon_ResΞ0_DatTemΞ0_GriΞ4_IteCon_IteTemΞ0_DatTem(object __owner, global::Microsoft.UI.Xaml.TemplateMaterializationSettings __settings)
                => new global::TenantAdmin.Presentation.TenantInfo.TenantInfoControl.__TenantInfoControl_c5e7128307f365c5b12608b6482ba7f0.__UseCon_ResΞ0_DatTemΞ0_GriΞ4_IteCon_IteTemΞ0_DatTem().Build(__owner, __settings);
            /// <summary>
            /// Runs on the root's Loading event. It re-evaluates resource-based values on the
            /// title, badge text, badge border, email, file-as text and root Grid, in that order.
            /// </summary>
            private void __UpdateBindingsAndResources(global::Microsoft.UI.Xaml.FrameworkElement s, object e)
            {
                global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_0);
                global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_1);
                global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_2);
                global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_3);
                global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_4);
                global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_5);
            }
            /// <summary>
            /// Handler attached to Unloaded in Build. Its body takes no action.
            /// </summary>
            private void __StopTracking(object s, global::Microsoft.UI.Xaml.RoutedEventArgs e)
            {
            }
        }
            /// <summary>
            /// Trimming warnings IL2026 and IL2111 are suppressed for this class, and it is hidden
            /// from editor completion. CreateNewOnMetadataUpdate makes a metadata update emit a new
            /// type for it instead of changing this one in place.
            /// </summary>
            [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("Trimming", "IL2026", Justification = "Generated code")]
            [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("Trimming", "IL2111", Justification = "Generated code")]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
            public class __UseCon_ResΞ0_DatTemΞ0_GriΞ4_IteCon_ItePanΞ0_ItePanTem
            {
                /// <summary>
                /// Base URI prefix of the app package and full base URI of the markup file, kept
                /// alongside this builder.
                /// </summary>
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                private const string __baseUri_prefix_TenantInfoControl_c5e7128307f365c5b12608b6482ba7f0 = "ms-appx:///TenantAdmin/";
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                private const string __baseUri_TenantInfoControl_c5e7128307f365c5b12608b6482ba7f0 = "ms-appx:///TenantAdmin/Presentation/TenantInfo/TenantInfoControl.xaml";
                object __ResourceOwner_1;
                global::Microsoft.UI.Xaml.UIElement __rootInstance;
                private global::Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();
                /// <summary>
                /// Builds the panel for the group-name list: a horizontal StackPanel with 4 pixels
                /// between entries. Three names of widths 40, 50 and 60 take 40 + 4 + 50 + 4 + 60 =
                /// 158.
                /// </summary>
                public global::Microsoft.UI.Xaml.UIElement Build(object __ResourceOwner_1, global::Microsoft.UI.Xaml.TemplateMaterializationSettings __settings)
                {
                    this.__ResourceOwner_1 = __ResourceOwner_1;
                    // The panel has no resources or bindings, so no component holders or Loading
                    // handler are set up here.
                    __rootInstance = global::GlobalStaticResources.__PreserveProperties(
                        TenantInfoControl_c5e7128307f365c5b12608b6482ba7f0XamlApplyExtensions.TenantInfoControl_c5e7128307f365c5b12608b6482ba7f0_XamlApply(
                            new global::Microsoft.UI.Xaml.Controls.StackPanel() { IsParsing = true,Orientation = global::Microsoft.UI.Xaml.Controls.Orientation.Horizontal,Spacing = 4}
            , (global::Microsoft.UI.Xaml.Controls.StackPanel __p1) =>
            {
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///TenantAdmin/Presentation/TenantInfo/TenantInfoControl.xaml");
                global::Uno.UI.FrameworkElementHelper.CreationComplete(__p1);
            }
)
                    );
                    // The same name-scope rule as the outer Build applies: an existing scope is
                    // kept, otherwise this builder's scope is attached with the panel as owner.
                    var obj = __rootInstance as global::Microsoft.UI.Xaml.DependencyObject;
                    if (obj != null)
                    {
                        if (global::Microsoft.UI.Xaml.NameScope.GetNameScope(obj) == null)
                        {
                            global::Microsoft.UI.Xaml.NameScope.SetNameScope(obj, __nameScope);
                            __nameScope.Owner = obj;
                        }
                        global::Uno.UI.FrameworkElementHelper.AddObjectReference(obj, this);
                    }
                    // Returns the new StackPanel, which the ItemsControl uses as its items host.
                    return __rootInstance;
                }
            }
            [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("Trimming", "IL2026", Justification = "Generated code")]
            [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("Trimming", "IL2111", Justification = "Generated code")]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
            public partial class __UseCon_ResΞ0_DatTemΞ0_GriΞ4_IteCon_IteTemΞ0_DatTem
            {
                /// <summary>
                /// The same app-package prefix and markup base URI constants as the panel builder,
                /// declared for the item template builder.
                /// </summary>
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                private const string __baseUri_prefix_TenantInfoControl_c5e7128307f365c5b12608b6482ba7f0 = "ms-appx:///TenantAdmin/";
                [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
                private const string __baseUri_TenantInfoControl_c5e7128307f365c5b12608b6482ba7f0 = "ms-appx:///TenantAdmin/Presentation/TenantInfo/TenantInfoControl.xaml";
                object __ResourceOwner_1;
                global::Microsoft.UI.Xaml.UIElement __rootInstance;
            }
    }
    }
}
