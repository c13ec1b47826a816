#nullable enable
using Microsoft.UI.Xaml;
using Uno.Extensions.Navigation.UI;

namespace Galtaro.Shell.Presentation;

/// <summary>Resolves a service for a control: from its region's provider, else the app's.</summary>
internal static class ElementServiceExtensions
{
    public static T? GetService<T>(this FrameworkElement element) where T : class =>
        (Region.GetServiceProvider(element) ?? Galtaro.Shell.Services.ServiceLocator.ServiceProvider).GetService(typeof(T)) as T;
}
