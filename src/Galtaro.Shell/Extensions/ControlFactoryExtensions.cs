/*
 * Builds a control through a caller-supplied factory and attaches the app-wide service provider to
 * it. Both overloads then return the control, so navigation regions inside it can resolve services
 * from that provider.
 */
using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Navigation.UI;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Extensions;

public static class ControlFactoryExtensions
{
    /// <summary>
    /// The factory receives the optional parameter unchanged; a missing factory is reported as an
    /// InvalidOperationException instead of failing on the call.
    /// </summary>
    public static UserControl CreateControl(this FrameworkElement element, Func<object, UserControl> createContent, object param = null)
    {
        if (createContent is null)
        {
            throw new InvalidOperationException("No factory provided");
        }
        var control = createContent(param);
        Region.SetServiceProvider(control, ServiceLocator.ServiceProvider);
        return control;
    }
    public static T CreateControl<T>(this FrameworkElement element, Func<T> factory) where T: UIElement
    {
        var control = factory();
        Region.SetServiceProvider(control, ServiceLocator.ServiceProvider);
        return control;
    }
}
