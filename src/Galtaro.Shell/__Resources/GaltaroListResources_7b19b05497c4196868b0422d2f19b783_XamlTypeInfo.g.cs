#pragma warning disable 1591
namespace Galtaro.Shell.__Resources {
    
    internal partial class __GaltaroListResources_7b19b05497c4196868b0422d2f19b783 {
        
        public partial class __ResDicΞ8_ConTem
        {
            internal sealed partial class cl
            {
                internal void jgf(global::Microsoft.UI.Xaml.VisualState __p1)
                {
                    global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
                    jet.__nameScope.RegisterName("PressedSelected", __p1);
                    __that.PressedSelected = __p1;
                    global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "PressedSelected");
                    global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(__p1, delegate() { var collection = __p1.Setters;collection.Add(global::Galtaro.Shell.__Resources.GlobalStaticResources.__PreserveProperties(GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.GaltaroListResources_7b19b05497c4196868b0422d2f19b783_XamlApply(global::Uno.UI.Helpers.Xaml.SetterExtensions.ApplyThemeResourceUpdateValues(new global::Microsoft.UI.Xaml.Setter() {
                    Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(jet._SelectedTintLayerSubject, new global::Microsoft.UI.Xaml.PropertyPath("Background")),
                }, "GridViewItemBackgroundSelectedPressed", global::Galtaro.Shell.__Resources.GlobalStaticResources.ResourceDictionarySingleton__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.GetParseContext(), true, false), jfc ?? (jfc = (c) => {
                    global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(c, __settings);
                    __that._component_7 = c;
                    global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_7, jet.__nameScope);
                    c.Value = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("GridViewItemBackgroundSelectedPressed", typeof(object), global::Galtaro.Shell.__Resources.GlobalStaticResources.ResourceDictionarySingleton__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.GetParseContext());
                }
                ))));});
                }
                
                internal void jgh(global::Microsoft.UI.Xaml.VisualStateGroup __p1)
                {
                    global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
                    jet.__nameScope.RegisterName("CommonStates", __p1);
                    __that.CommonStates = __p1;
                    global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "CommonStates");
                }
                
                internal void jgi(global::Microsoft.UI.Xaml.VisualState __p1)
                {
                    global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
                    jet.__nameScope.RegisterName("Enabled", __p1);
                    __that.Enabled = __p1;
                    global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "Enabled");
                }
                
                internal void jgj(global::Microsoft.UI.Xaml.VisualState __p1)
                {
                    global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
                    jet.__nameScope.RegisterName("Disabled", __p1);
                    __that.Disabled = __p1;
                    global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "Disabled");
                    global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(__p1, delegate() { var collection = __p1.Setters;collection.Add(global::Galtaro.Shell.__Resources.GlobalStaticResources.__PreserveProperties(GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.GaltaroListResources_7b19b05497c4196868b0422d2f19b783_XamlApply(global::Uno.UI.Helpers.Xaml.SetterExtensions.ApplyThemeResourceUpdateValues(new global::Microsoft.UI.Xaml.Setter() {
                    Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(jet._TemplateRootSubject, new global::Microsoft.UI.Xaml.PropertyPath("Opacity")),
                }, "ListViewItemDisabledThemeOpacity", global::Galtaro.Shell.__Resources.GlobalStaticResources.ResourceDictionarySingleton__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.GetParseContext(), true, false), jfg ?? (jfg = (c) => {
                    global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(c, __settings);
                    __that._component_8 = c;
                    global::Microsoft.UI.Xaml.NameScope.SetNameScope(__that._component_8, jet.__nameScope);
                    c.Value = global::Uno.UI.ResourceResolverSingleton.Instance.ResolveResourceStatic("ListViewItemDisabledThemeOpacity", typeof(object), global::Galtaro.Shell.__Resources.GlobalStaticResources.ResourceDictionarySingleton__GaltaroListResources_7b19b05497c4196868b0422d2f19b783.GetParseContext());
                }
                ))));});
                }
                
                internal void jgl(global::Microsoft.UI.Xaml.VisualStateGroup __p1)
                {
                    global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
                    jet.__nameScope.RegisterName("DisabledStates", __p1);
                    __that.DisabledStates = __p1;
                    global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "DisabledStates");
                }
                
                internal void jgm(global::Microsoft.UI.Xaml.VisualState __p1)
                {
                    global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
                    jet.__nameScope.RegisterName("MultiSelectDisabled", __p1);
                    __that.MultiSelectDisabled = __p1;
                    global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "MultiSelectDisabled");
                }
                
                internal void jgn(global::Microsoft.UI.Xaml.VisualState __p1)
                {
                    global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
                    jet.__nameScope.RegisterName("MultiSelectEnabled", __p1);
                    __that.MultiSelectEnabled = __p1;
                    global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "MultiSelectEnabled");
                    global::Uno.UI.Helpers.MarkupHelper.SetVisualStateLazy(__p1, delegate() { var collection = __p1.Setters;collection.Add(global::Galtaro.Shell.__Resources.GlobalStaticResources.__PreserveProperties(GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.GaltaroListResources_7b19b05497c4196868b0422d2f19b783_XamlApply(new global::Microsoft.UI.Xaml.Setter() {
                    Target = new global::Microsoft.UI.Xaml.TargetPropertyPath(jet._MultiSelectSquareSubject, new global::Microsoft.UI.Xaml.PropertyPath("Visibility")),
                    Value = "Visible",
                }, jfk ?? (jfk = (setter) => {
                    global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(setter, __settings);
                }
                ))));});
                }
                
                internal void jgp(global::Microsoft.UI.Xaml.VisualStateGroup __p1)
                {
                    global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
                    jet.__nameScope.RegisterName("MultiSelectStates", __p1);
                    __that.MultiSelectStates = __p1;
                    global::Uno.UI.Helpers.MarkupHelper.SetXName(__p1, "MultiSelectStates");
                }
            }
        }
        
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("Trimming", "IL2026", Justification="Generated code")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessageAttribute("Trimming", "IL2111", Justification="Generated code")]
        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
        [global::System.Runtime.CompilerServices.CreateNewOnMetadataUpdateAttribute()]
        public class __ResDicΞ25_StyΞ9_Set_ValΞ0_ConTem
        {
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private const string __baseUri_prefix_GaltaroListResources_7b19b05497c4196868b0422d2f19b783 = "ms-appx:///Galtaro.Shell/";
            [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
            private const string __baseUri_GaltaroListResources_7b19b05497c4196868b0422d2f19b783 = "ms-appx:///Galtaro.Shell/Themes/GaltaroListResources.xaml";
            private object __ResourceOwner_1;
            private global::Microsoft.UI.Xaml.UIElement __rootInstance;
            public global::Microsoft.UI.Xaml.UIElement Build(object __ResourceOwner_1, global::Uno.UI.TemplateMaterializationSettings __settings)
            {
                var closure = new cu();
                closure.__settings = __settings;
                closure.jhc = this;
                closure.__that = this;
                this.__ResourceOwner_1 = __ResourceOwner_1;
                @__ResDicΞ25_StyΞ9_Set_ValΞ0_ConTem that = this;
                global::Microsoft.UI.Xaml.Controls.Grid newInstance = new global::Microsoft.UI.Xaml.Controls.Grid() {IsParsing = true, Name = "TemplateRoot",Children = {global::Galtaro.Shell.__Resources.GlobalStaticResources.__PreserveProperties(GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.GaltaroListResources_7b19b05497c4196868b0422d2f19b783_XamlApply(new global::Microsoft.UI.Xaml.Controls.ContentPresenter() {IsParsing = true, Name = "ContentPresenter"
                }, new GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler6(closure.jhm)))}};
                that.__rootInstance = global::Galtaro.Shell.__Resources.GlobalStaticResources.__PreserveProperties(GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.GaltaroListResources_7b19b05497c4196868b0422d2f19b783_XamlApply(newInstance, new GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler7(closure.jhn)));
                if (__rootInstance is global::Microsoft.UI.Xaml.FrameworkElement fe0)
                {
                    fe0.Loading += __UpdateBindingsAndResources;
                    fe0.Unloaded += __StopTracking;
                }
                if (__rootInstance is global::Microsoft.UI.Xaml.DependencyObject d0)
                {
                    if (global::Microsoft.UI.Xaml.NameScope.GetNameScope(d0) == null)
                    {
                        global::Microsoft.UI.Xaml.NameScope.SetNameScope(d0, this.__nameScope);
                        this.__nameScope.Owner = d0;
                    }
                    global::Uno.UI.FrameworkElementHelper.AddObjectReference(d0, this);
                }
                return this.__rootInstance;
            }
            global::Microsoft.UI.Xaml.Setter _component_0
            {
                get => (global::Microsoft.UI.Xaml.Setter)_component_0_Holder.Instance;
                set => _component_0_Holder.Instance = value;
            }
            global::Microsoft.UI.Xaml.Setter _component_1
            {
                get => (global::Microsoft.UI.Xaml.Setter)_component_1_Holder.Instance;
                set => _component_1_Holder.Instance = value;
            }
            global::Microsoft.UI.Xaml.Setter _component_2
            {
                get => (global::Microsoft.UI.Xaml.Setter)_component_2_Holder.Instance;
                set => _component_2_Holder.Instance = value;
            }
            global::Microsoft.UI.Xaml.Setter _component_3
            {
                get => (global::Microsoft.UI.Xaml.Setter)_component_3_Holder.Instance;
                set => _component_3_Holder.Instance = value;
            }
            global::Microsoft.UI.Xaml.VisualStateGroup CommonStates
            {
                get => (global::Microsoft.UI.Xaml.VisualStateGroup)_CommonStatesSubject.ElementInstance;
                set => _CommonStatesSubject.ElementInstance = value;
            }
            global::Microsoft.UI.Xaml.Controls.ContentPresenter ContentPresenter
            {
                get => (global::Microsoft.UI.Xaml.Controls.ContentPresenter)_ContentPresenterSubject.ElementInstance;
                set => _ContentPresenterSubject.ElementInstance = value;
            }
            global::Microsoft.UI.Xaml.VisualState Disabled
            {
                get => (global::Microsoft.UI.Xaml.VisualState)_DisabledSubject.ElementInstance;
                set => _DisabledSubject.ElementInstance = value;
            }
            global::Microsoft.UI.Xaml.VisualState Normal
            {
                get => (global::Microsoft.UI.Xaml.VisualState)_NormalSubject.ElementInstance;
                set => _NormalSubject.ElementInstance = value;
            }
            global::Microsoft.UI.Xaml.VisualState PointerOver
            {
                get => (global::Microsoft.UI.Xaml.VisualState)_PointerOverSubject.ElementInstance;
                set => _PointerOverSubject.ElementInstance = value;
            }
            global::Microsoft.UI.Xaml.VisualState Pressed
            {
                get => (global::Microsoft.UI.Xaml.VisualState)_PressedSubject.ElementInstance;
                set => _PressedSubject.ElementInstance = value;
            }
            global::Microsoft.UI.Xaml.Controls.Grid TemplateRoot
            {
                get => (global::Microsoft.UI.Xaml.Controls.Grid)_TemplateRootSubject.ElementInstance;
                set => _TemplateRootSubject.ElementInstance = value;
            }
            private void __UpdateBindingsAndResources(global::Microsoft.UI.Xaml.FrameworkElement s, object e)
            {
                global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_0);
                global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_1);
                global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_2);
                global::Uno.UI.Xaml.BindingHelper.UpdateResourceBindings(_component_3);
            }
            private void __StopTracking(object s, global::Microsoft.UI.Xaml.RoutedEventArgs e)
            {
            }
            private global::Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();
            private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_0_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(shouldTrack: true);
            private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_1_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(shouldTrack: true);
            private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_2_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(shouldTrack: true);
            private global::Microsoft.UI.Xaml.Markup.ComponentHolder _component_3_Holder = new global::Microsoft.UI.Xaml.Markup.ComponentHolder(shouldTrack: true);
            private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _CommonStatesSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject(isOptional: false, "CommonStates");
            private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _ContentPresenterSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject(isOptional: false, "ContentPresenter");
            private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _DisabledSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject(isOptional: false, "Disabled");
            private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _NormalSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject(isOptional: false, "Normal");
            private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _PointerOverSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject(isOptional: false, "PointerOver");
            private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _PressedSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject(isOptional: false, "Pressed");
            private readonly global::Microsoft.UI.Xaml.Data.ElementNameSubject _TemplateRootSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject(isOptional: false, "TemplateRoot");
            
            internal sealed partial class cu
            {
                public global::Uno.UI.TemplateMaterializationSettings __settings;
                public __ResDicΞ25_StyΞ9_Set_ValΞ0_ConTem jhc;
                public __ResDicΞ25_StyΞ9_Set_ValΞ0_ConTem __that;
                public GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler8 jhd;
                public GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler0 jhe;
                public GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler8 jhf;
                public GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler0 jhg;
                public GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler8 jhh;
                public GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler0 jhi;
                public GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler0 jhj;
                public GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler8 jhk;
                public GaltaroListResources_7b19b05497c4196868b0422d2f19b783XamlApplyExtensions.XamlApplyHandler9 jhl;
                
                internal void jhm(global::Microsoft.UI.Xaml.Controls.ContentPresenter __p1)
                {
                    global::Uno.UI.Helpers.MarkupHelper.OnTemplateMemberCreated(__p1, __settings);
                    jhc.__nameScope.RegisterName("ContentPresenter", __p1);
                    __that.ContentPresenter = __p1;
                    __p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ContentPresenter.ContentProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "Content", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent) });
                    __p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ContentPresenter.ContentTemplateProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "ContentTemplate", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent) });
                    __p1.SetBinding(global::Microsoft.UI.Xaml.Controls.ContentPresenter.ForegroundProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "Foreground", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent) });
                    __p1.SetBinding(global::Microsoft.UI.Xaml.FrameworkElement.HorizontalAlignmentProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "HorizontalContentAlignment", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent) });
                    __p1.SetBinding(global::Microsoft.UI.Xaml.FrameworkElement.VerticalAlignmentProperty, new global::Microsoft.UI.Xaml.Data.Binding() { Path = "VerticalContentAlignment", RelativeSource = new global::Microsoft.UI.Xaml.Data.RelativeSource(global::Microsoft.UI.Xaml.Data.RelativeSourceMode.TemplatedParent) });
                    global::Microsoft.UI.Xaml.Automation.AutomationProperties.SetAccessibilityView(__p1, global::Microsoft.UI.Xaml.Automation.Peers.AccessibilityView.Raw);
                    global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_GaltaroListResources_7b19b05497c4196868b0422d2f19b783);
                    __p1.CreationComplete();
                }
            }
        }
    }
}
#pragma warning restore 1591
