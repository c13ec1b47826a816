/*
 * Builds the element trees for four templates used by the segmented control's styles. Each nested
 * class has a Build method that creates a root element with IsParsing set and passes it through
 * the XamlApply extension with a callback that sets bindings and theme resources, sets the base
 * URI and calls CreationComplete. The method then attaches the root to a NameScope owned by the
 * builder, and registers the builder as an object reference of that root. Three builders return a
 * panel whose Orientation follows an ancestor Segmented control and whose Spacing comes from a
 * theme resource; they refresh resource bindings on Loading through a weakly held reference. The
 * fourth returns a Grid whose Border and ItemsPresenter take their values from the templated
 * parent.
 */
namespace CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources
{
    /// <summary>
    /// Container for the four template builders; it has no fields of its own, and each nested class
    /// builds its tree independently of the others.
    /// </summary>
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
    internal class __Segmented_f5eb1476211d27321c2600956eb391d6
    {
        /// <summary>
        /// Create a new instance of the <see cref="CommunityToolkit.WinUI.Controls.SegmentedRns.__Resources.__Segmented_f5eb1476211d27321c2600956eb391d6"/> class.
        /// </summary>
        public __Segmented_f5eb1476211d27321c2600956eb391d6()
        {
        }

        /// <summary>
        /// Builds an EqualPanel root whose HorizontalAlignment and Orientation follow the nearest
        /// Segmented ancestor and whose Spacing comes from the SegmentedItemSpacing theme resource.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification="Generated code")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification="Generated code")]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
        public class __ResDicΞ3_Sty_SetΞ11_Set_ValΞ0_ItePanTem
        {
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            private const string __baseUri_prefix_Segmented_f5eb1476211d27321c2600956eb391d6 = "ms-appx:///CommunityToolkit.WinUI.Controls.Segmented/";
            /// <summary>
            /// Passed to SetBaseUri for each element this builder creates, so relative URIs on
            /// those elements resolve against the Segmented.xaml location.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            private const string __baseUri_Segmented_f5eb1476211d27321c2600956eb391d6 = "ms-appx:///CommunityToolkit.WinUI.Controls.Segmented/Segmented/Segmented.xaml";

            private global::System.Object __ResourceOwner_1;
            /// <summary>
            /// Null until Build assigns it; the type tests after the assignment run on this field,
            /// so they only see the root from the latest Build call.
            /// </summary>
            private global::Microsoft.UI.Xaml.UIElement __rootInstance = null;

            /// <summary>
            /// Creates a new EqualPanel on each call and returns it as the template root, with
            /// bindings, resources, event handlers and name scope already attached.
            /// </summary>
            public global::Microsoft.UI.Xaml.UIElement Build(
                global::System.Object __ResourceOwner_1,
                global::Uno.UI.TemplateMaterializationSettings __settings)
            {
                // The callback below runs inside XamlApply, so it writes _component_0 through this
                // captured reference to the current builder.
                var __that = this;
                this.__ResourceOwner_1 = __ResourceOwner_1;
                // The panel starts with IsParsing set; XamlApply runs the callback on it, and the
                // value that comes back from the wrapping calls becomes the root.
                __rootInstance =
                    GlobalStaticResources.__PreserveProperties<global::CommunityToolkit.WinUI.Controls.Primitives.EqualPanel>(
                        Segmented_f5eb1476211d27321c2600956eb391d6XamlApplyExtensions.Segmented_f5eb1476211d27321c2600956eb391d6_XamlApply(
                            new global::CommunityToolkit.WinUI.Controls.Primitives.EqualPanel() { IsParsing=true },
                            (p1) =>
                            {
                                // Runs first in the callback, before any binding or resource is
                                // applied to p1.
                                global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(p1, __settings);
                                // Stored through a weak holder so the Loading handler can reach
                                // the panel without this builder keeping it alive.
                                __that._component_0 = p1;

                                // The path goes through the attached Ancestor property on the
                                // panel itself, so the panel's HorizontalAlignment mirrors
                                // whatever element that property holds, and stays unresolved while
                                // it holds nothing.
                                global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(
                                    p1, global::Microsoft.UI.Xaml.FrameworkElement.HorizontalAlignmentProperty,
                                    new global::Microsoft.UI.Xaml.Data.Binding
                                    {
                                        // The parenthesized segment names the attached property by
                                        // its owner type and XML prefix, then reads
                                        // HorizontalAlignment from the object it returns.
                                        Path = "(CommunityToolkit.WinUI:FrameworkElementExtensions.Ancestor).HorizontalAlignment",
                                        RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource{ Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.Self }
                                    }
                                );
                                // Both ancestor bindings in this callback read from the Ancestor
                                // property, which is tied to the Segmented type here; the binding
                                // set just above is bound to the attached property, so it follows
                                // later changes to Ancestor.
                                global::CommunityToolkit.WinUI.FrameworkElementExtensions.SetAncestorType(p1, typeof(global::CommunityToolkit.WinUI.Controls.Segmented));
                                // Makes the panel's layout direction follow the control, for
                                // example a Segmented with vertical Orientation gives a vertically
                                // stacked EqualPanel.
                                global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(
                                    p1, global::CommunityToolkit.WinUI.Controls.Primitives.EqualPanel.OrientationProperty,
                                    new global::Microsoft.UI.Xaml.Data.Binding
                                    {
                                        Path = "(CommunityToolkit.WinUI:FrameworkElementExtensions.Ancestor).Orientation",
                                        RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource{ Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.Self }
                                    }
                                );
                                // Resolves the SegmentedItemSpacing key as a theme resource in the
                                // parse context of the Segmented resource dictionary, so the
                                // spacing can change with the theme; __UpdateBindingsAndResources
                                // later refreshes resource bindings on this same panel.
                                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(p1, global::CommunityToolkit.WinUI.Controls.Primitives.EqualPanel.SpacingProperty, "SegmentedItemSpacing", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.ResourceDictionarySingleton__Segmented_f5eb1476211d27321c2600956eb391d6.GetParseContext());
                                // Set after the bindings and resource; CreationComplete follows it
                                // as the last step of the callback.
                                global::Uno.UI.FrameworkElementHelper.SetBaseUri(p1, __baseUri_Segmented_f5eb1476211d27321c2600956eb391d6);
                                (p1 as global::Microsoft.UI.Xaml.FrameworkElement)?.CreationComplete();
                            }
                        )
                    )
                ;
                // The root is the EqualPanel, so this test holds and the handlers are attached to
                // the same object that _component_0 refers to.
                if (__rootInstance is global::Microsoft.UI.Xaml.FrameworkElement __rootElement)
                {
                    // Refreshes resource bindings each time the panel starts loading, which
                    // re-evaluates the theme resource set on Spacing.
                    __rootElement.Loading += new global::Windows.Foundation.TypedEventHandler<global::Microsoft.UI.Xaml.FrameworkElement, object>(__UpdateBindingsAndResources);
                    __rootElement.Unloaded += new global::Microsoft.UI.Xaml.RoutedEventHandler(__StopTracking);
                }
                // A root that already has a name scope keeps it; only a root without one gets this
                // builder's scope, which then records that root as its owner.
                if (__rootInstance is global::Microsoft.UI.Xaml.DependencyObject __rootInstanceNoWeak)
                {
                    // Set the name scope reference for new namescopes.
                    if (global::Microsoft.UI.Xaml.NameScope.GetNameScope(__rootInstanceNoWeak) == null)
                    {
                        // Makes the builder's own NameScope the scope of this template root.
                        global::Microsoft.UI.Xaml.NameScope.SetNameScope(__rootInstanceNoWeak, __nameScope);
                        __nameScope.Owner = __rootInstanceNoWeak;
                    }

                    // Associate this resource to the target namescope to remove it from the visual tree.
                    global::Uno.UI.FrameworkElementHelper.AddObjectReference(__rootInstanceNoWeak, this);
                }
                // Returns the panel that was stored in __rootInstance.
                return __rootInstance;
            }

            /// <summary>
            /// Reads the weakly held panel; the cast passes null through if the holder has nothing.
            /// </summary>
            private global::CommunityToolkit.WinUI.Controls.Primitives.EqualPanel _component_0 {
                get => (global::CommunityToolkit.WinUI.Controls.Primitives.EqualPanel)_component_0_Holder.Instance;
                set => _component_0_Holder.Instance = value;
            }
            private global::Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();
            /// <summary>
            /// A weak holder, so the reference kept here does not keep the panel alive.
            /// </summary>
            private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_0_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(holdWeakReference: true);

            /// <summary>
            /// Loading handler; s is the loading root, and because the root is the same panel that
            /// is stored in _component_0, that panel is still reachable while the handler runs.
            /// </summary>
            private void __UpdateBindingsAndResources(global::Microsoft.UI.Xaml.FrameworkElement s, object e)
            {
                // Re-applies the resource-based values on the panel, including the Spacing set
                // from a theme resource in Build.
                global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_0);
            }

            private void __StopTracking(object s, global::Microsoft.UI.Xaml.RoutedEventArgs e)
            {
            }
        }

        /// <summary>
        /// Builds a Grid that layers a Border under an ItemsPresenter, with each shown value bound
        /// to a property of the templated parent.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification="Generated code")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification="Generated code")]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
        public class __ResDicΞ3_Sty_SetΞ12_Set_ValΞ0_ConTem
        {
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            private const string __baseUri_prefix_Segmented_f5eb1476211d27321c2600956eb391d6 = "ms-appx:///CommunityToolkit.WinUI.Controls.Segmented/";
            /// <summary>
            /// Base URI given to the Grid, the Border and the ItemsPresenter in Build.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            private const string __baseUri_Segmented_f5eb1476211d27321c2600956eb391d6 = "ms-appx:///CommunityToolkit.WinUI.Controls.Segmented/Segmented/Segmented.xaml";

            private global::System.Object __ResourceOwner_1;
            /// <summary>
            /// Holds the Grid once Build has run; stays null before that.
            /// </summary>
            private global::Microsoft.UI.Xaml.UIElement __rootInstance = null;

            /// <summary>
            /// Builds the children first and adds them to the Grid, then runs XamlApply on the Grid
            /// itself, so the Grid's callback runs after both children are complete.
            /// </summary>
            public global::Microsoft.UI.Xaml.UIElement Build(
                global::System.Object __ResourceOwner_1,
                global::Uno.UI.TemplateMaterializationSettings __settings)
            {
                this.__ResourceOwner_1 = __ResourceOwner_1;
                var __that = this;
                // Created before its children so they can be added to it; its own XamlApply runs
                // last, after both children are added.
                var __grid = new global::Microsoft.UI.Xaml.Controls.Grid() { IsParsing=true };
                // Added first, so it shares the Grid's single cell with the ItemsPresenter and is
                // drawn beneath it.
                __grid.Children.Add(
                    GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.Border>(
                        Segmented_f5eb1476211d27321c2600956eb391d6XamlApplyExtensions.Segmented_f5eb1476211d27321c2600956eb391d6_XamlApply(
                            new global::Microsoft.UI.Xaml.Controls.Border() { IsParsing=true, VerticalAlignment=global::Microsoft.UI.Xaml.VerticalAlignment.Stretch },
                            (p1) =>
                            {
                                // Runs before any of the four templated-parent bindings below are
                                // set.
                                global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(p1, __settings);
                                // Each of the four bindings copies the property of the same name
                                // from the templated parent, so styling the control changes the
                                // border directly.
                                global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(
                                    p1, global::Microsoft.UI.Xaml.Controls.Border.BackgroundProperty,
                                    new global::Microsoft.UI.Xaml.Data.Binding
                                    {
                                        Path = "Background",
                                        RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource{ Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent }
                                    }
                                );
                                // Border color comes from the templated parent's BorderBrush.
                                global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(
                                    p1, global::Microsoft.UI.Xaml.Controls.Border.BorderBrushProperty,
                                    new global::Microsoft.UI.Xaml.Data.Binding
                                    {
                                        Path = "BorderBrush",
                                        RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource{ Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent }
                                    }
                                );
                                // Border width comes from the templated parent's BorderThickness.
                                global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(
                                    p1, global::Microsoft.UI.Xaml.Controls.Border.BorderThicknessProperty,
                                    new global::Microsoft.UI.Xaml.Data.Binding
                                    {
                                        Path = "BorderThickness",
                                        RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource{ Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent }
                                    }
                                );
                                // Corner rounding comes from the templated parent's CornerRadius.
                                global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(
                                    p1, global::Microsoft.UI.Xaml.Controls.Border.CornerRadiusProperty,
                                    new global::Microsoft.UI.Xaml.Data.Binding
                                    {
                                        Path = "CornerRadius",
                                        RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource{ Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent }
                                    }
                                );
                                global::Uno.UI.FrameworkElementHelper.SetBaseUri(p1, __baseUri_Segmented_f5eb1476211d27321c2600956eb391d6);
                                (p1 as global::Microsoft.UI.Xaml.FrameworkElement)?.CreationComplete();
                            }
                        )
                    )
                );
                // Added second, so items are drawn on top of the border in the same cell.
                __grid.Children.Add(
                    GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.ItemsPresenter>(
                        Segmented_f5eb1476211d27321c2600956eb391d6XamlApplyExtensions.Segmented_f5eb1476211d27321c2600956eb391d6_XamlApply(
                            new global::Microsoft.UI.Xaml.Controls.ItemsPresenter() { IsParsing=true },
                            (p1) =>
                            {
                                global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(p1, __settings);
                                // The control's Padding is applied as the presenter's Margin; for
                                // example, a Padding of 2 insets the items by 2 on each side from
                                // the border's edges.
                                global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(
                                    p1, global::Microsoft.UI.Xaml.FrameworkElement.MarginProperty,
                                    new global::Microsoft.UI.Xaml.Data.Binding
                                    {
                                        Path = "Padding",
                                        RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource{ Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent }
                                    }
                                );
                                global::Uno.UI.FrameworkElementHelper.SetBaseUri(p1, __baseUri_Segmented_f5eb1476211d27321c2600956eb391d6);
                                (p1 as global::Microsoft.UI.Xaml.FrameworkElement)?.CreationComplete();
                            }
                        )
                    )
                );
                // The Grid already holds both children at this point; its callback only reports
                // it, sets its base URI and completes creation.
                __that.__rootInstance =
                    GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.Grid>(
                        Segmented_f5eb1476211d27321c2600956eb391d6XamlApplyExtensions.Segmented_f5eb1476211d27321c2600956eb391d6_XamlApply(
                            __grid,
                            (p1) =>
                            {
                                global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(p1, __settings);
                                global::Uno.UI.FrameworkElementHelper.SetBaseUri(p1, __baseUri_Segmented_f5eb1476211d27321c2600956eb391d6);
                                (p1 as global::Microsoft.UI.Xaml.FrameworkElement)?.CreationComplete();
                            }
                        )
                    )
                ;
                // Same name-scope wiring as the other builders. This class has no Loading handler,
                // because it applies no theme resources directly.
                if (__rootInstance is global::Microsoft.UI.Xaml.DependencyObject __rootInstanceNoWeak)
                {
                    // Set the name scope reference for new namescopes.
                    if (global::Microsoft.UI.Xaml.NameScope.GetNameScope(__rootInstanceNoWeak) == null)
                    {
                        global::Microsoft.UI.Xaml.NameScope.SetNameScope(__rootInstanceNoWeak, __nameScope);
                        __nameScope.Owner = __rootInstanceNoWeak;
                    }

                    // Associate this resource to the target namescope to remove it from the visual tree.
                    global::Uno.UI.FrameworkElementHelper.AddObjectReference(__rootInstanceNoWeak, this);
                }
                // Returns the Grid holding the Border and the ItemsPresenter.
                return __rootInstance;
            }
            /// <summary>
            /// Scope given to the Grid root when the Grid has none of its own.
            /// </summary>
            private global::Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();
        }

        /// <summary>
        /// Builds a StackPanel root whose Orientation follows the nearest Segmented ancestor and
        /// whose Spacing uses the SegmentedItemSpacing theme resource; unlike the EqualPanel
        /// builder, it binds no HorizontalAlignment.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification="Generated code")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification="Generated code")]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
        public class __ResDicΞ4_Sty_SetΞ5_Set_ValΞ0_ItePanTem
        {
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            private const string __baseUri_prefix_Segmented_f5eb1476211d27321c2600956eb391d6 = "ms-appx:///CommunityToolkit.WinUI.Controls.Segmented/";
            /// <summary>
            /// Base URI given to the StackPanel in Build.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            private const string __baseUri_Segmented_f5eb1476211d27321c2600956eb391d6 = "ms-appx:///CommunityToolkit.WinUI.Controls.Segmented/Segmented/Segmented.xaml";

            private global::System.Object __ResourceOwner_1;
            /// <summary>
            /// Holds the StackPanel once Build has run.
            /// </summary>
            private global::Microsoft.UI.Xaml.UIElement __rootInstance = null;

            /// <summary>
            /// Creates a new StackPanel on each call, wired the same way as the EqualPanel builder
            /// except that it has no alignment binding.
            /// </summary>
            public global::Microsoft.UI.Xaml.UIElement Build(
                global::System.Object __ResourceOwner_1,
                global::Uno.UI.TemplateMaterializationSettings __settings)
            {
                var __that = this;
                this.__ResourceOwner_1 = __ResourceOwner_1;
                var __self = this;
                __self.__rootInstance =
                    GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.StackPanel>(
                        Segmented_f5eb1476211d27321c2600956eb391d6XamlApplyExtensions.Segmented_f5eb1476211d27321c2600956eb391d6_XamlApply(
                            new global::Microsoft.UI.Xaml.Controls.StackPanel() { IsParsing=true },
                            (p1) =>
                            {
                                // Runs before the panel is stored or any property is set on it.
                                global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(p1, __settings);
                                // Kept weakly so the Loading handler can refresh resources on the
                                // panel without keeping it alive.
                                __that._component_0 = p1;
                                // Here the ancestor type is set before the Orientation binding
                                // that reads the Ancestor property.
                                global::CommunityToolkit.WinUI.FrameworkElementExtensions.SetAncestorType(p1, typeof(global::CommunityToolkit.WinUI.Controls.Segmented));
                                // A vertical Segmented gives a vertical StackPanel; a horizontal
                                // one lays its items out in a row.
                                global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(
                                    p1, global::Microsoft.UI.Xaml.Controls.StackPanel.OrientationProperty,
                                    new global::Microsoft.UI.Xaml.Data.Binding
                                    {
                                        Path = "(CommunityToolkit.WinUI:FrameworkElementExtensions.Ancestor).Orientation",
                                        RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource{ Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.Self }
                                    }
                                );
                                // Same key and parse context as the EqualPanel builder, so both
                                // panels take the same spacing between items.
                                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(p1, global::Microsoft.UI.Xaml.Controls.StackPanel.SpacingProperty, "SegmentedItemSpacing", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.ResourceDictionarySingleton__Segmented_f5eb1476211d27321c2600956eb391d6.GetParseContext());
                                global::Uno.UI.FrameworkElementHelper.SetBaseUri(p1, __baseUri_Segmented_f5eb1476211d27321c2600956eb391d6);
                                (p1 as global::Microsoft.UI.Xaml.FrameworkElement)?.CreationComplete();
                            }
                        )
                    )
                ;
                // Attaches the handlers to the StackPanel that _component_0 also refers to.
                if (__rootInstance is global::Microsoft.UI.Xaml.FrameworkElement __rootElement)
                {
                    // Re-evaluates the theme resource on Spacing each time the panel starts
                    // loading.
                    __rootElement.Loading += new global::Windows.Foundation.TypedEventHandler<global::Microsoft.UI.Xaml.FrameworkElement, object>(__UpdateBindingsAndResources);
                    __rootElement.Unloaded += new global::Microsoft.UI.Xaml.RoutedEventHandler(__StopTracking);
                }
                // Gives the root this builder's NameScope only when the root has none of its own.
                if (__rootInstance is global::Microsoft.UI.Xaml.DependencyObject __rootInstanceNoWeak)
                {
                    // Set the name scope reference for new namescopes.
                    if (global::Microsoft.UI.Xaml.NameScope.GetNameScope(__rootInstanceNoWeak) == null)
                    {
                        global::Microsoft.UI.Xaml.NameScope.SetNameScope(__rootInstanceNoWeak, __nameScope);
                        __nameScope.Owner = __rootInstanceNoWeak;
                    }

                    // Associate this resource to the target namescope to remove it from the visual tree.
                    global::Uno.UI.FrameworkElementHelper.AddObjectReference(__rootInstanceNoWeak, this);
                }
                // Returns the configured StackPanel.
                return __rootInstance;
            }

            /// <summary>
            /// Reads the panel from the weak holder; the result is null if the holder has nothing.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.StackPanel _component_0 {
                get => (global::Microsoft.UI.Xaml.Controls.StackPanel)_component_0_Holder.Instance;
                set => _component_0_Holder.Instance = value;
            }
            private global::Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();
            /// <summary>
            /// Weak reference, so this builder does not keep the panel alive.
            /// </summary>
            private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_0_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(holdWeakReference: true);

            /// <summary>
            /// The loading panel is the same one stored in _component_0, so it is reachable here.
            /// </summary>
            private void __UpdateBindingsAndResources(global::Microsoft.UI.Xaml.FrameworkElement s, object e)
            {
                // Refreshes the resource-based Spacing on the StackPanel.
                global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_0);
            }

            private void __StopTracking(object s, global::Microsoft.UI.Xaml.RoutedEventArgs e)
            {
            }
        }

        /// <summary>
        /// Builds a StackPanel root identical to the previous builder, except that its Spacing is
        /// read from the ButtonItemSpacing theme resource instead of SegmentedItemSpacing.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification="Generated code")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification="Generated code")]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute]
        public class __ResDicΞ5_Sty_SetΞ5_Set_ValΞ0_ItePanTem
        {
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            private const string __baseUri_prefix_Segmented_f5eb1476211d27321c2600956eb391d6 = "ms-appx:///CommunityToolkit.WinUI.Controls.Segmented/";
            /// <summary>
            /// Base URI given to the StackPanel in Build.
            /// </summary>
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            private const string __baseUri_Segmented_f5eb1476211d27321c2600956eb391d6 = "ms-appx:///CommunityToolkit.WinUI.Controls.Segmented/Segmented/Segmented.xaml";

            private global::System.Object __ResourceOwner_1;
            /// <summary>
            /// Holds the StackPanel once Build has run.
            /// </summary>
            private global::Microsoft.UI.Xaml.UIElement __rootInstance = null;

            /// <summary>
            /// Creates a new StackPanel on each call; its only difference from the other StackPanel
            /// builder is the resource key used for Spacing.
            /// </summary>
            public global::Microsoft.UI.Xaml.UIElement Build(
                global::System.Object __ResourceOwner_1,
                global::Uno.UI.TemplateMaterializationSettings __settings)
            {
                var __that = this;
                this.__ResourceOwner_1 = __ResourceOwner_1;
                var __self = this;
                __self.__rootInstance =
                    GlobalStaticResources.__PreserveProperties<global::Microsoft.UI.Xaml.Controls.StackPanel>(
                        Segmented_f5eb1476211d27321c2600956eb391d6XamlApplyExtensions.Segmented_f5eb1476211d27321c2600956eb391d6_XamlApply(
                            new global::Microsoft.UI.Xaml.Controls.StackPanel() { IsParsing=true },
                            (p1) =>
                            {
                                // Runs before the panel is stored or any property is set on it.
                                global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(p1, __settings);
                                // Kept weakly so the Loading handler can reach the panel.
                                __that._component_0 = p1;
                                // Ties the Ancestor lookup to the Segmented type before the
                                // Orientation binding reads it.
                                global::CommunityToolkit.WinUI.FrameworkElementExtensions.SetAncestorType(p1, typeof(global::CommunityToolkit.WinUI.Controls.Segmented));
                                // Follows the Segmented ancestor's Orientation, in the same way as
                                // the other StackPanel builder.
                                global::Microsoft.UI.Xaml.Data.BindingOperations.SetBinding(
                                    p1, global::Microsoft.UI.Xaml.Controls.StackPanel.OrientationProperty,
                                    new global::Microsoft.UI.Xaml.Data.Binding
                                    {
                                        Path = "(CommunityToolkit.WinUI:FrameworkElementExtensions.Ancestor).Orientation",
                                        RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource{ Mode = global::Microsoft.UI.Xaml.Data.RelativeSourceMode.Self }
                                    }
                                );
                                // Uses the ButtonItemSpacing key in the same dictionary parse
                                // context; changing this key is what separates the spacing of this
                                // panel from the one built with SegmentedItemSpacing.
                                global::Uno.UI.ResourceResolverSingleton.Instance.ApplyResource(p1, global::Microsoft.UI.Xaml.Controls.StackPanel.SpacingProperty, "ButtonItemSpacing", isThemeResourceExtension: true, isHotReloadSupported: false, context: GlobalStaticResources.ResourceDictionarySingleton__Segmented_f5eb1476211d27321c2600956eb391d6.GetParseContext());
                                global::Uno.UI.FrameworkElementHelper.SetBaseUri(p1, __baseUri_Segmented_f5eb1476211d27321c2600956eb391d6);
                                (p1 as global::Microsoft.UI.Xaml.FrameworkElement)?.CreationComplete();
                            }
                        )
                    )
                ;
                // Attaches the handlers to the same panel stored in _component_0.
                if (__rootInstance is global::Microsoft.UI.Xaml.FrameworkElement __rootElement)
                {
                    // Refreshes the ButtonItemSpacing value each time the panel starts loading.
                    __rootElement.Loading += new global::Windows.Foundation.TypedEventHandler<global::Microsoft.UI.Xaml.FrameworkElement, object>(__UpdateBindingsAndResources);
                    __rootElement.Unloaded += new global::Microsoft.UI.Xaml.RoutedEventHandler(__StopTracking);
                }
                // Gives the root this builder's NameScope only when the root has none of its own.
                if (__rootInstance is global::Microsoft.UI.Xaml.DependencyObject __rootInstanceNoWeak)
                {
                    // Set the name scope reference for new namescopes.
                    if (global::Microsoft.UI.Xaml.NameScope.GetNameScope(__rootInstanceNoWeak) == null)
                    {
                        global::Microsoft.UI.Xaml.NameScope.SetNameScope(__rootInstanceNoWeak, __nameScope);
                        __nameScope.Owner = __rootInstanceNoWeak;
                    }

                    // Associate this resource to the target namescope to remove it from the visual tree.
                    global::Uno.UI.FrameworkElementHelper.AddObjectReference(__rootInstanceNoWeak, this);
                }
                // Returns the configured StackPanel.
                return __rootInstance;
            }

            /// <summary>
            /// Reads the panel from the weak holder; the result is null if the holder has nothing.
            /// </summary>
            private global::Microsoft.UI.Xaml.Controls.StackPanel _component_0 {
                get => (global::Microsoft.UI.Xaml.Controls.StackPanel)_component_0_Holder.Instance;
                set => _component_0_Holder.Instance = value;
            }
            private global::Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();
            /// <summary>
            /// Weak reference, so this builder does not keep the panel alive.
            /// </summary>
            private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_0_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(holdWeakReference: true);

            /// <summary>
            /// The loading panel is the one stored in _component_0, so it is reachable here.
            /// </summary>
            private void __UpdateBindingsAndResources(global::Microsoft.UI.Xaml.FrameworkElement s, object e)
            {
                // Re-applies the Spacing taken from ButtonItemSpacing.
                global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_0);
            }

            private void __StopTracking(object s, global::Microsoft.UI.Xaml.RoutedEventArgs e)
            {
            }
        }
    }
}
