/*
 * Root content of the main window: it holds the app's service provider and attaches it to each
 * page it shows, so the page's navigation region can resolve services.
 */
namespace Galtaro.App
{
    public sealed partial class AppRoot : global::Microsoft.UI.Xaml.Controls.UserControl
    {
        private global::System.IServiceProvider _services;

        public AppRoot()
        {
            InitializeComponent();
        }

        public void SetServiceProvider(global::System.IServiceProvider services)
            => _services = services;

        public void SetContent(Microsoft.UI.Xaml.UIElement page)
        {
            // If no provider has been set yet, the page is shown without one.
            if (_services is { } services)
            {
                global::Uno.Extensions.Navigation.UI.Region.SetServiceProvider(page, services);
            }

            RootContent.Content = page;
        }
    }
}
