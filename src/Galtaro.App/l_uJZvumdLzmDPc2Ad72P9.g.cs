#pragma warning disable 108 // new keyword hiding
#pragma warning disable 114 // new keyword hiding
namespace Galtaro.App
{
    public sealed class AppRoot : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        private global::System.IServiceProvider _services;

        private global::Microsoft.UI.Xaml.NameScope __nameScope = new global::Microsoft.UI.Xaml.NameScope();

        public AppRoot()
        {
            InitializeComponent();
        }

        public void SetServiceProvider(global::System.IServiceProvider services)
            => _services = services;

        public void SetContent(Microsoft.UI.Xaml.UIElement page)
        {
            if (_services is { } services)
            {
                global::Uno.Extensions.Navigation.UI.Region.SetServiceProvider(page, services);
            }

            RootContent.Content = page;
        }
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2026", Justification = "Generated code")]
        [global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage("Trimming", "IL2111", Justification = "Generated code")]
        private void InitializeComponent()
        {
            global::Microsoft.UI.Xaml.NameScope.SetNameScope(this, __nameScope);
            var __that = this;

            IsParsing = true;

            Content = global::Galtaro.App.GlobalStaticResources.__PreserveProperties(global::Galtaro.App.AppRoot_a653e2727702ce2e81d99580e27567d8XamlApplyExtensions.AppRoot_a653e2727702ce2e81d99580e27567d8_XamlApply(new global::Microsoft.UI.Xaml.Controls.ContentControl() { IsParsing = true, Name = @"RootContent", HorizontalContentAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Stretch, VerticalContentAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Stretch, HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Stretch, VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Stretch }, __p1 =>
            {
                this.__nameScope.RegisterName(@"RootContent", __p1);

                __that.RootContent = __p1;
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_AppRoot_a653e2727702ce2e81d99580e27567d8);
                __p1.CreationComplete();
            }));
            global::Galtaro.App.AppRoot_a653e2727702ce2e81d99580e27567d8XamlApplyExtensions.AppRoot_a653e2727702ce2e81d99580e27567d8_XamlApply(global::Galtaro.App.AppRoot_a653e2727702ce2e81d99580e27567d8XamlApplyExtensions.AppRoot_a653e2727702ce2e81d99580e27567d8_XamlApply(this, __p1 =>
            {
                __p1.HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Stretch;
                __p1.VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Stretch;
            }), __p1 =>
            {
                global::Uno.UI.FrameworkElementHelper.SetBaseUri(__p1, __baseUri_AppRoot_a653e2727702ce2e81d99580e27567d8);
                __p1.CreationComplete();
            });
        }
        private global::Microsoft.UI.Xaml.Data.ElementNameSubject _RootContentSubject = new global::Microsoft.UI.Xaml.Data.ElementNameSubject();
        private global::Microsoft.UI.Xaml.Controls.ContentControl RootContent
        {
            get
            {
                return (global::Microsoft.UI.Xaml.Controls.ContentControl)_RootContentSubject.ElementInstance;
            }
            set
            {
                _RootContentSubject.ElementInstance = value;
            }
        }
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private static global::Uno.UI.Xaml.RoutedEventFlag __uno_ImplementedRoutedEvents = global::Uno.UI.Xaml.UIElementGeneratedProxy.RegisterImplementedRoutedEvents(typeof(global::Galtaro.App.AppRoot), 0);

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private static string __baseUri_AppRoot_a653e2727702ce2e81d99580e27567d8 { get; } = "ms-appx:///AppRoot.xaml";

        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        private const string __baseUri_prefix_AppRoot_a653e2727702ce2e81d99580e27567d8 = @"ms-appx:///";
    }
}

namespace Galtaro.App
{
    [global::System.CodeDom.Compiler.GeneratedCode("BindableViewModelMappingGenerator", "1")]
    public static class ReactiveViewModelMappings
    {
        private const global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes Types = global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicConstructors | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties;

        public static readonly global::System.Collections.Generic.IDictionary<global::System.Type, global::System.Type> ViewModelMappings = new global::System.Collections.Generic.Dictionary<global::System.Type, global::System.Type>();
        static void AddMapping(
            global::System.Collections.Generic.Dictionary<global::System.Type, global::System.Type> dict,
            global::System.Type key,
            [global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMembers(global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicConstructors | global::System.Diagnostics.CodeAnalysis.DynamicallyAccessedMemberTypes.PublicProperties)] global::System.Type value)
        {
            dict.Add(key, value);
        }
    }
}
namespace Galtaro.App
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.CodeDom.Compiler.GeneratedCode("HotReloadModuleInitializerGenerator", "1")]
    internal static class __ReactiveHotReloadModuleInitializer
    {
        [global::System.Runtime.CompilerServices.ModuleInitializer]
        public static void Initialize()
        {
            global::Uno.Extensions.Reactive.Config.ModuleFeedConfiguration.ConfigureHotReload("Galtaro.App", false);
        }
    }
}

namespace Galtaro.App
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    [global::System.CodeDom.Compiler.GeneratedCode("UIModuleInitializerGenerator", "1")]
    internal static class __ReactiveUIModuleInitializer
    {
        [global::System.Runtime.CompilerServices.ModuleInitializer]
        public static void Initialize()
        {
            global::Uno.Extensions.Reactive.UI.ModuleInitializer.Initialize();
        }
    }
}

namespace Galtaro.App
{
    [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
    public static class WindowExtensions
    {
        public static void SetWindowIcon(this global::Microsoft.UI.Xaml.Window window)
        {
        }
    }
}
