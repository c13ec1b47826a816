using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Shell.Helpers;

/// <summary>Captures which element inside a tracked container handled a press. On pointer
/// press the Tag of the innermost element with a non-empty string Tag under the pointer is
/// stored on the container, so a row click handler can tell which sub-element was pressed.</summary>
public static class ClickedField
{
    public static readonly DependencyProperty TrackProperty =
        DependencyProperty.RegisterAttached(
            "Track",
            typeof(bool),
            typeof(ClickedField),
            new PropertyMetadata(false, OnTrackChanged));

    /// <summary>
    /// Kept private so only Take can read it, and Take clears it.
    /// </summary>
    private static readonly DependencyProperty PressedProperty =
        DependencyProperty.RegisterAttached(
            "Pressed",
            typeof(string),
            typeof(ClickedField),
            new PropertyMetadata(null));

    public static bool GetTrack(DependencyObject element) =>
        (bool)element.GetValue(TrackProperty);

    public static void SetTrack(DependencyObject element, bool value) =>
        element.SetValue(TrackProperty, value);

    /// <summary>The element Tag captured for a row click, once.</summary>
    public static string? Take(object? row)
    {
        if (row is not DependencyObject element)
        {
            return null;
        }

        var tag = element.GetValue(PressedProperty) as string;
        // Clearing on read stops a stale tag from a previous press leaking into a later click that
        // had no tagged element.
        element.ClearValue(PressedProperty);
        return tag;
    }

    private static void OnTrackChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        // Setting Track back to false never removes the handler, and setting it true again adds a
        // second one.
        if (d is UIElement element && e.NewValue is true)
        {
            // handledEventsToo is true so presses already handled by inner controls such as
            // buttons are still recorded.
            element.AddHandler(UIElement.PointerPressedEvent, new PointerEventHandler(OnPressed), true);
        }
    }

    private static void OnPressed(object sender, PointerRoutedEventArgs e)
    {
        if (sender is not DependencyObject container)
        {
            return;
        }

        string? tag = null;
        DependencyObject? node = e.OriginalSource as DependencyObject;
        // The walk stops at the container, so tags on the container or its ancestors are never
        // captured.
        while (node != null && node != container)
        {
            if (node is FrameworkElement { Tag: string s } && !string.IsNullOrEmpty(s))
            {
                tag = s;
                break;
            }

            node = VisualTreeHelper.GetParent(node);
        }

        // Stores null when no tagged element was hit, overwriting any earlier tag.
        container.SetValue(PressedProperty, tag);
    }
}
