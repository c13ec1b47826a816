// Stands in for the unserved Uno.Extensions.Navigation.WinUI package: the Region attached properties that the
// project uses. ServiceProvider is set on a page or control (AppRoot.SetContent, ControlFactoryExtensions) and
// found again from any element below it; Attached marks an element as a navigation region (XAML uen:Region.Attached).
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;

namespace Uno.Extensions.Navigation.UI;

public static class Region
{
    public static readonly DependencyProperty AttachedProperty = DependencyProperty.RegisterAttached(
        "Attached", typeof(bool), typeof(Region), new PropertyMetadata(false));

    public static bool GetAttached(DependencyObject element) => (bool)element.GetValue(AttachedProperty);

    public static void SetAttached(DependencyObject element, bool value) => element.SetValue(AttachedProperty, value);

    public static readonly DependencyProperty ServiceProviderProperty = DependencyProperty.RegisterAttached(
        "ServiceProvider", typeof(IServiceProvider), typeof(Region), new PropertyMetadata(null));

    public static void SetServiceProvider(DependencyObject element, IServiceProvider? value) =>
        element.SetValue(ServiceProviderProperty, value);

    /// <summary>
    /// The service provider set on <paramref name="element"/> or, failing that, on its nearest ancestor
    /// (visual parent, else logical parent); null when none of them has one.
    /// </summary>
    public static IServiceProvider? GetServiceProvider(this DependencyObject element)
    {
        for (DependencyObject? current = element; current is not null; current = ParentOf(current))
        {
            if (current.GetValue(ServiceProviderProperty) is IServiceProvider services)
                return services;
        }
        return null;
    }

    private static DependencyObject? ParentOf(DependencyObject element) =>
        VisualTreeHelper.GetParent(element) ?? (element as FrameworkElement)?.Parent;
}
