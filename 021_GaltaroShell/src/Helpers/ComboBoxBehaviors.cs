using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Helpers;

/// <summary>Attached behaviours for ComboBox.</summary>
public static class ComboBoxBehaviors
{
    /// <summary>When true, the combo box opens its list as soon as it gets focus.</summary>
    public static readonly DependencyProperty AutoOpenOnFocusProperty =
        DependencyProperty.RegisterAttached("AutoOpenOnFocus", typeof(bool), typeof(ComboBoxBehaviors),
            new PropertyMetadata(false, OnAutoOpenOnFocusChanged));

    public static bool GetAutoOpenOnFocus(DependencyObject element) => (bool)element.GetValue(AutoOpenOnFocusProperty);

    public static void SetAutoOpenOnFocus(DependencyObject element, bool value) => element.SetValue(AutoOpenOnFocusProperty, value);

    private static void OnAutoOpenOnFocusChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not ComboBox combo) return;
        combo.GotFocus -= OnGotFocus;
        if (e.NewValue is true) combo.GotFocus += OnGotFocus;
    }

    private static void OnGotFocus(object sender, RoutedEventArgs e)
    {
        if (sender is ComboBox { IsDropDownOpen: false } combo) combo.IsDropDownOpen = true;
    }
}
