#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace Galtaro.Shell.Presentation.Editors
{
    public sealed partial class EntityIntakeControl : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
        [global::System.Diagnostics.DebuggerNonUserCode]
        private class EntityIntakeControl_Bindings : EntityIntakeControl.IEntityIntakeControl_Bindings
        {
            private global::Galtaro.Shell.Presentation.Editors.EntityIntakeControl Owner { get; set; }

            /// <summary>
            /// Creates a new EntityIntakeControl_Bindings
            /// </summary>
            public EntityIntakeControl_Bindings(global::Galtaro.Shell.Presentation.Editors.EntityIntakeControl owner)
            {
                Owner = owner;
            }

            void global::Galtaro.Shell.Presentation.Editors.EntityIntakeControl.IEntityIntakeControl_Bindings.NotifyXLoad(string name)
            {
            }

            /// <summary>Called as part of the EntityIntakeControl_Bindings initialization process.</summary>
            void global::Galtaro.Shell.Presentation.Editors.EntityIntakeControl.IEntityIntakeControl_Bindings.Initialize()
            {
            }

            /// <summary>
            /// Update all bindings.
            /// </summary>
            void global::Galtaro.Shell.Presentation.Editors.EntityIntakeControl.IEntityIntakeControl_Bindings.Update()
            {
                var component = Owner;

                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(component._component_7);
                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(component._component_9);
                global::Uno.UI.Xaml.BindingHelper.ApplyXBind(component._component_11);
            }

            void global::Galtaro.Shell.Presentation.Editors.EntityIntakeControl.IEntityIntakeControl_Bindings.UpdateResources()
            {
                var component = Owner;

                global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(component._component_0);
                global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(component._component_1);
                global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(component._component_2);
                global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(component._component_3);
                global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(component._component_4);
                global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(component._component_5);
                global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(component._component_6);
                global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(component._component_7);
                global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(component._component_8);
                global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(component._component_9);
                global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(component._component_10);
                global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(component._component_11);
                global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(component._component_12);
                global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(component._component_13);
                global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(component._component_14);
                global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(component._component_15);
                global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(component._component_16);
                global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(component._component_17);
                global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(component._component_18);
                global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(component._component_19);
            }

            /// <summary>
            /// Stop tracking updates, used to release event handlers to create weak references and make both ends of the binding elligible to garbage collection.
            /// </summary>
            void global::Galtaro.Shell.Presentation.Editors.EntityIntakeControl.IEntityIntakeControl_Bindings.StopTracking()
            {
                var component = Owner;

                global::Uno.UI.Xaml.BindingHelper.SuspendXBind(component._component_7);
                global::Uno.UI.Xaml.BindingHelper.SuspendXBind(component._component_9);
                global::Uno.UI.Xaml.BindingHelper.SuspendXBind(component._component_11);
            }
        }
    }
}
namespace Galtaro.Shell.Presentation.Editors
{
    public sealed partial class EntityIntakeControl : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdate]
        private class __EntityIntakeControl_6dfc820f0e2458f354369a20096fb38b
        {
            [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
            [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
            [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
            [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdate]
            public class __UseConΞ0_GriΞ1_BorΞ0_StaPanΞ3_LisVie_IteTemΞ0_DatTemΞ0_StaPanΞ3_IteCon_IteTemΞ0_DatTem
            {
                private global::Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();
                private object __ResourceOwner_1;
                private global::Microsoft.UI.Xaml.UIElement __rootInstance;

                public global::Microsoft.UI.Xaml.UIElement Build(object __ResourceOwner_1,
                    global::Microsoft.UI.Xaml.TemplateMaterializationSettings __settings)
                {
                    this.__ResourceOwner_1 = __ResourceOwner_1;
                    __rootInstance = GlobalStaticResources.__PreserveProperties(EntityIntakeControl_6dfc820f0e2458f354369a20096fb38bXamlApplyExtensions.EntityIntakeControl_6dfc820f0e2458f354369a20096fb38b_XamlApply(
            new global::Microsoft.UI.Xaml.Controls.TextBlock
            {
                IsParsing = true
            },
            static __p1 =>
            {
                ((global::Microsoft.UI.Xaml.UIElement)__p1).SetBinding(Microsoft.UI.Xaml.Controls.TextBlock.TextProperty,
                        new Microsoft.UI.Xaml.Data.Binding
                        {
                            Path = "Value"
                        }
                    );
                ((global::Microsoft.UI.Xaml.UIElement)__p1).SetBinding(Microsoft.UI.Xaml.Controls.TextBlock.ForegroundProperty,
                        new Microsoft.UI.Xaml.Data.Binding
                        {
                            Path = "IsMatch",
                            Converter = (global::Microsoft.UI.Xaml.Data.IValueConverter)global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("MatchBrushConverter", typeof(global::Microsoft.UI.Xaml.Data.IValueConverter), GlobalStaticResources.__ParseContext_)
                        }
                    );
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, "ms-appx:///Galtaro.Shell/Presentation/Editors/EntityIntakeControl.xaml");
                ((global::Microsoft.UI.Xaml.FrameworkElement)__p1).CreationComplete();

            }
            ));

                    if(__rootInstance is DependencyObject __rootInstanceDO)
                    {
                        if(NameScope.GetNameScope(__rootInstanceDO) == null)
                        {
                            NameScope.SetNameScope(__rootInstanceDO, __nameScope);
                            __nameScope.Owner = __rootInstanceDO;
                        }

                        // Anchor the element by adding a reference to the element that created it.
                        global::Uno.UI.FrameworkElementHelper.AddObjectReference(__rootInstanceDO, this);
                    }

                    return __rootInstance;
                }
            }

            public class __UseConΞ0_GriΞ0_ScrVieΞ0_GriΞ0_SecCarΞ0_GriΞ4_ComBox_SelCha_SelectionChanged_Handler
            {
                private Uno.UI.DataBinding.ManagedWeakReference ___trackedObject;

                public __UseConΞ0_GriΞ0_ScrVieΞ0_GriΞ0_SecCarΞ0_GriΞ4_ComBox_SelCha_SelectionChanged_Handler(Uno.UI.DataBinding.ManagedWeakReference target)
                {
                    ___trackedObject = target;
                }

                // @(Galtaro.Shell.Presentation.Editors.EntityIntakeControl)
                public void Invoke(object sender, global::Microsoft.UI.Xaml.Controls.SelectionChangedEventArgs e) => (___trackedObject.Target as global::Galtaro.Shell.Presentation.Editors.EntityIntakeControl)?.OnEntityTypeChanged(sender, e);
            }

            public class __UseConΞ0_GriΞ0_ScrVieΞ0_GriΞ0_SecCarΞ0_GriΞ7_TexBox_TexCha_TextChanged_Handler
            {
                private Uno.UI.DataBinding.ManagedWeakReference ___trackedObject;

                public __UseConΞ0_GriΞ0_ScrVieΞ0_GriΞ0_SecCarΞ0_GriΞ7_TexBox_TexCha_TextChanged_Handler(Uno.UI.DataBinding.ManagedWeakReference target)
                {
                    ___trackedObject = target;
                }

                // @(Galtaro.Shell.Presentation.Editors.EntityIntakeControl)
                public void Invoke(object sender, global::Microsoft.UI.Xaml.Controls.TextChangedEventArgs e) => (___trackedObject.Target as global::Galtaro.Shell.Presentation.Editors.EntityIntakeControl)?.OnFormChanged(sender, e);
            }

            public class __UseConΞ0_GriΞ0_ScrVieΞ0_GriΞ1_StaPanΞ0_SecCarΞ0_StaPanΞ2_But_Cli_Click_Handler
            {
                private Uno.UI.DataBinding.ManagedWeakReference ___trackedObject;

                public __UseConΞ0_GriΞ0_ScrVieΞ0_GriΞ1_StaPanΞ0_SecCarΞ0_StaPanΞ2_But_Cli_Click_Handler(Uno.UI.DataBinding.ManagedWeakReference target)
                {
                    ___trackedObject = target;
                }

                // @(Galtaro.Shell.Presentation.Editors.EntityIntakeControl)
                public void Invoke(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e) => (___trackedObject.Target as global::Galtaro.Shell.Presentation.Editors.EntityIntakeControl)?.AddPerson_Click(sender, e);
            }

            public class __UseConΞ0_GriΞ0_ScrVieΞ0_GriΞ1_StaPanΞ0_SecCarΞ0_StaPanΞ2_But_KeyDow_KeyDown_Handler
            {
                private Uno.UI.DataBinding.ManagedWeakReference ___trackedObject;

                public __UseConΞ0_GriΞ0_ScrVieΞ0_GriΞ1_StaPanΞ0_SecCarΞ0_StaPanΞ2_But_KeyDow_KeyDown_Handler(Uno.UI.DataBinding.ManagedWeakReference target)
                {
                    ___trackedObject = target;
                }

                // @(Galtaro.Shell.Presentation.Editors.EntityIntakeControl)
                public void Invoke(object sender, global::Microsoft.UI.Xaml.Input.KeyRoutedEventArgs e) => (___trackedObject.Target as global::Galtaro.Shell.Presentation.Editors.EntityIntakeControl)?.AddPerson_KeyDown(sender, e);
            }

            public class __UseConΞ0_GriΞ0_ScrVieΞ0_GriΞ2_StaPanΞ0_SecCarΞ0_StaPanΞ2_But_Cli_Click_Handler
            {
                private Uno.UI.DataBinding.ManagedWeakReference ___trackedObject;

                public __UseConΞ0_GriΞ0_ScrVieΞ0_GriΞ2_StaPanΞ0_SecCarΞ0_StaPanΞ2_But_Cli_Click_Handler(Uno.UI.DataBinding.ManagedWeakReference target)
                {
                    ___trackedObject = target;
                }

                // @(Galtaro.Shell.Presentation.Editors.EntityIntakeControl)
                public void Invoke(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e) => (___trackedObject.Target as global::Galtaro.Shell.Presentation.Editors.EntityIntakeControl)?.AddContact_Click(sender, e);
            }

            public class __UseConΞ0_GriΞ0_ScrVieΞ0_GriΞ2_StaPanΞ0_SecCarΞ0_StaPanΞ2_But_KeyDow_KeyDown_Handler
            {
                private Uno.UI.DataBinding.ManagedWeakReference ___trackedObject;

                public __UseConΞ0_GriΞ0_ScrVieΞ0_GriΞ2_StaPanΞ0_SecCarΞ0_StaPanΞ2_But_KeyDow_KeyDown_Handler(Uno.UI.DataBinding.ManagedWeakReference target)
                {
                    ___trackedObject = target;
                }

                // @(Galtaro.Shell.Presentation.Editors.EntityIntakeControl)
                public void Invoke(object sender, global::Microsoft.UI.Xaml.Input.KeyRoutedEventArgs e) => (___trackedObject.Target as global::Galtaro.Shell.Presentation.Editors.EntityIntakeControl)?.AddContact_KeyDown(sender, e);
            }

            public class __UseConΞ0_GriΞ0_ScrVieΞ0_GriΞ2_StaPanΞ1_SecCarΞ0_StaPanΞ2_But_Cli_Click_Handler
            {
                private Uno.UI.DataBinding.ManagedWeakReference ___trackedObject;

                public __UseConΞ0_GriΞ0_ScrVieΞ0_GriΞ2_StaPanΞ1_SecCarΞ0_StaPanΞ2_But_Cli_Click_Handler(Uno.UI.DataBinding.ManagedWeakReference target)
                {
                    ___trackedObject = target;
                }

                // @(Galtaro.Shell.Presentation.Editors.EntityIntakeControl)
                public void Invoke(object sender, global::Microsoft.UI.Xaml.RoutedEventArgs e) => (___trackedObject.Target as global::Galtaro.Shell.Presentation.Editors.EntityIntakeControl)?.AddPromotion_Click(sender, e);
            }

            public class __UseConΞ0_GriΞ0_ScrVieΞ0_GriΞ2_StaPanΞ1_SecCarΞ0_StaPanΞ2_But_KeyDow_KeyDown_Handler
            {
                private Uno.UI.DataBinding.ManagedWeakReference ___trackedObject;

                public __UseConΞ0_GriΞ0_ScrVieΞ0_GriΞ2_StaPanΞ1_SecCarΞ0_StaPanΞ2_But_KeyDow_KeyDown_Handler(Uno.UI.DataBinding.ManagedWeakReference target)
                {
                    ___trackedObject = target;
                }

                // @(Galtaro.Shell.Presentation.Editors.EntityIntakeControl)
                public void Invoke(object sender, global::Microsoft.UI.Xaml.Input.KeyRoutedEventArgs e) => (___trackedObject.Target as global::Galtaro.Shell.Presentation.Editors.EntityIntakeControl)?.AddPromotion_KeyDown(sender, e);
            }

            public class __UseConΞ0_GriΞ1_BorΞ0_StaPanΞ3_LisVie_IteCli_ItemClick_Handler
            {
                private Uno.UI.DataBinding.ManagedWeakReference ___trackedObject;

                public __UseConΞ0_GriΞ1_BorΞ0_StaPanΞ3_LisVie_IteCli_ItemClick_Handler(Uno.UI.DataBinding.ManagedWeakReference target)
                {
                    ___trackedObject = target;
                }

                // @(Galtaro.Shell.Presentation.Editors.EntityIntakeControl)
                public void Invoke(object sender, global::Microsoft.UI.Xaml.Controls.ItemClickEventArgs e) => (___trackedObject.Target as global::Galtaro.Shell.Presentation.Editors.EntityIntakeControl)?.Duplicate_ItemClick(sender, e);
            }

        }
    }
}
