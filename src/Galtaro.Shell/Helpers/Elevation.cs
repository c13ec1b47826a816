using System.Numerics;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;
using Windows.UI;

namespace Galtaro.Shell.Helpers;

/// <summary>
/// Attached Elevation.Depth: sets an element's Z translation to the depth, keeping its X and Y, and
/// gives it a ThemeShadow while the depth is above zero (an existing shadow is kept). A depth of zero
/// or less removes the shadow.
/// </summary>
public static class Elevation
{
    public static readonly DependencyProperty DepthProperty =
        DependencyProperty.RegisterAttached("Depth", typeof(double), typeof(Elevation),
            new PropertyMetadata(0.0, OnDepthChanged));

    public static double GetDepth(UIElement element) => (double)element.GetValue(DepthProperty);
    public static void SetDepth(UIElement element, double value) => element.SetValue(DepthProperty, value);

    private static void OnDepthChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not UIElement el) return;
        // The boxed value is a double and must be unboxed as double before narrowing to float for
        // the Vector3.
        var depth = (float)(double)e.NewValue;
        el.Translation = new Vector3(el.Translation.X, el.Translation.Y, depth);
        // An existing shadow is reused so raising the depth again does not replace it; zero or
        // negative depth drops it.
        el.Shadow = depth > 0 ? el.Shadow ?? new ThemeShadow() : null;
    }
}
