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
        combo.DropDownClosed -= OnDropDownClosed;
        if (e.NewValue is true)
        {
            combo.GotFocus += OnGotFocus;
            combo.DropDownClosed += OnDropDownClosed;
        }
    }

    // Closing the list gives the focus back to the combo box; that focus must not open it again.
    private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<ComboBox, object> JustClosed = new();
    private static readonly object Closed = new();

    private static void OnDropDownClosed(object? sender, object e)
    {
        if (sender is ComboBox combo) JustClosed.AddOrUpdate(combo, Closed);
    }

    private static void OnGotFocus(object sender, RoutedEventArgs e)
    {
        if (sender is not ComboBox combo) return;
        if (JustClosed.Remove(combo)) return;
        if (!combo.IsDropDownOpen) combo.IsDropDownOpen = true;
    }
}
