using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Galtaro.Api.Client.Infrastructure;

namespace Galtaro.Shell.Presentation;

/// <summary>Builds the main surface: MainPage with its MainViewModel from the app's services.</summary>
public static class MainSurfaceFactory
{
    /// <summary>
    /// Must run on the UI thread, after ServiceLocator.Initialize and after <paramref name="client"/>
    /// holds the session's tokens (the page's model reads the session on construction; the view
    /// model reaches the same client through the container).
    /// </summary>
    public static UIElement Create(IGaltaroClient client)
    {
        var page = new MainPage();
        page.DataContext = ServiceLocator.ServiceProvider.GetRequiredService<MainViewModel>();
        return page;
    }
}
