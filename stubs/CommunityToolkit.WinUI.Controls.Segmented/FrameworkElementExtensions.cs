// Stands in for CommunityToolkit.WinUI.Extensions (not served here): the attached AncestorType / Ancestor properties
// that Segmented's items panel (CommunityToolkit.WinUI.Controls.Segmented Themes/Generic.xaml) binds through.
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media;

namespace CommunityToolkit.WinUI;

public static partial class FrameworkElementExtensions
{
    public static readonly DependencyProperty AncestorProperty = DependencyProperty.RegisterAttached(
        "Ancestor", typeof(object), typeof(FrameworkElementExtensions), new PropertyMetadata(null));

    public static readonly DependencyProperty AncestorTypeProperty = DependencyProperty.RegisterAttached(
        "AncestorType", typeof(Type), typeof(FrameworkElementExtensions), new PropertyMetadata(null, OnAncestorTypeChanged));

    public static object GetAncestor(DependencyObject obj) => obj.GetValue(AncestorProperty);

    public static void SetAncestor(DependencyObject obj, object value) => obj.SetValue(AncestorProperty, value);

    public static Type GetAncestorType(DependencyObject obj) => (Type)obj.GetValue(AncestorTypeProperty);

    public static void SetAncestorType(DependencyObject obj, Type value) => obj.SetValue(AncestorTypeProperty, value);

    private static void OnAncestorTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not FrameworkElement fe)
        {
            return;
        }

        fe.Loaded -= OnLoaded;
        fe.Unloaded -= OnUnloaded;

        if (e.NewValue is Type)
        {
            fe.Loaded += OnLoaded;
            fe.Unloaded += OnUnloaded;
            if (fe.IsLoaded)
            {
                OnLoaded(fe, null);
            }
        }
    }

    private static void OnLoaded(object sender, RoutedEventArgs? e)
    {
        if (sender is FrameworkElement fe && GetAncestorType(fe) is { } type)
        {
            SetAncestor(fe, FindAscendant(fe, type));
        }
    }

    private static void OnUnloaded(object sender, RoutedEventArgs e)
    {
        if (sender is FrameworkElement fe)
        {
            fe.ClearValue(AncestorProperty);
        }
    }

    private static DependencyObject? FindAscendant(DependencyObject element, Type type)
    {
        for (var parent = VisualTreeHelper.GetParent(element); parent is not null; parent = VisualTreeHelper.GetParent(parent))
        {
            if (type.IsInstanceOfType(parent))
            {
                return parent;
            }
        }

        return null;
    }
}
