/*
 * Builds timeline entry visuals in code: a padded chat bubble bound through a converter resource,
 * a styled fallback for items without a layout provider, and a vertical items panel. Theme brushes
 * are looked up by resource key.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Galtaro.Shell.Presentation.Shared;

namespace Galtaro.Shell.Presentation.Entity.Timeline;

public sealed partial class EntityTimelineControl
{
    // Timeline entry shown as a chat bubble
    private Grid CreateChatBubbleItem()
    {
        var bubble = new ChatBubbleControl();
        // A Binding with no Path binds to the element's DataContext itself, which the
        // TimelineItemToChatBubble converter turns into the bubble's Item.
        bubble.SetBinding(
            ChatBubbleControl.ItemProperty,
            new Binding
            {
                Converter = (IValueConverter)Application.Current.Resources["TimelineItemToChatBubble"],
            }
        );
        // Attachment taps are routed to AttachmentTile_Tapped, which opens the preview window.
        bubble.AttachmentTapped += this.AttachmentTile_Tapped;

        // The 3-pixel top and bottom padding separates adjacent bubbles, since the items panel
        // uses zero spacing.
        return new Grid { Padding = new Thickness(0, 3, 0, 3), Children = { bubble } };
    }

    // Fallback entry for items without a layout provider
    private static Border CreateMissingLayoutItem()
    {
        return new Border
        {
            Padding = new Thickness(12, 10, 12, 10),
            BorderThickness = new Thickness(0, 0, 0, 1),
            Background = ResolveBrush("SystemErrorTextColor"),
            BorderBrush = ResolveBrush("DividerStrokeColorDefaultBrush"),
            Child = new TextBlock
            {
                Text = "(no layout provider for this item)",
                Foreground = new SolidColorBrush(Microsoft.UI.Colors.White),
                FontStyle = Windows.UI.Text.FontStyle.Italic,
            },
        };
    }

    private static StackPanel CreateItemsPanel()
    {
        return new StackPanel { Orientation = Orientation.Vertical, Spacing = 0 };
    }

    /// <summary>
    /// Accepts a resource that is either a Brush or a Color, wrapping a Color in a new
    /// SolidColorBrush; any other value yields null, so nothing is painted.
    /// </summary>
    private static Brush? ResolveBrush(string key)
    {
        return Application.Current.Resources[key] switch
        {
            Brush brush => brush,
            Windows.UI.Color color => new SolidColorBrush(color),
            _ => null,
        };
    }
}
