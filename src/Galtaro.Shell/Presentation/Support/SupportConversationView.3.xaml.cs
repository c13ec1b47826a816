/*
 * Renders an outgoing support message as a right-aligned bubble, built in code as a data template
 * and stored in the control's resources. Each bubble binds once to a message DTO's body,
 * attachment list and creation time. The attachment list nests a second code-built template that
 * turns each attachment into a hyperlink. Brushes, the time converter and the link font size are
 * looked up by key, first in this control's resources and then in the application's.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Uno.Toolkit.UI;
using Uno.UI.Helpers;
using Windows.Foundation;
using Galtaro.Data.Dto.Support;

namespace Galtaro.Shell.Presentation.Support;

/// <summary>
/// Mailbox-style view of a support ticket: a vertical stack of message bubbles.
/// Outgoing messages are right-aligned in the outgoing bubble fill (slightly
/// transparent), with the body, attachment links and the send time.
/// </summary>
public sealed partial class SupportConversationView : UserControl
{
    public SupportConversationView()
    {
        // Registered before InitializeComponent so the key already exists when the markup loads.
        // The factory runs per realized item, so each message gets its own element tree.
        Resources["OutgoingMessageTemplate"] = new DataTemplate(() => BuildOutgoingMessage());
        InitializeComponent();
    }

    private UIElement BuildOutgoingMessage()
    {
        var body = new TextBlock
        {
            TextWrapping = TextWrapping.Wrap,
            Foreground = FindResource("GaltaroChatOutgoingTextBrush") as Brush,
        };
        body.SetBinding(TextBlock.TextProperty, OneTime(nameof(SupportTicketMessageDto.Body)));

        var attachments = new ItemsRepeater
        {
            Margin = new Thickness(0, 4, 0, 0),
            Layout = new StackLayout { Orientation = Orientation.Vertical, Spacing = 2 },
            ItemTemplate = new DataTemplate(() => BuildAttachmentLink()),
        };
        attachments.SetBinding(ItemsRepeater.ItemsSourceProperty, OneTime(nameof(SupportTicketMessageDto.Attachments)));

        var time = new TextBlock
        {
            FontSize = 9,
            HorizontalAlignment = HorizontalAlignment.Right,
            Margin = new Thickness(0, 2, 0, 0),
            Foreground = FindResource("GaltaroChatOutgoingSecondaryTextBrush") as Brush,
        };
        var timeBinding = OneTime(nameof(SupportTicketMessageDto.CreateTime));
        // A missing converter leaves a null converter, so the raw CreateTime value is bound.
        timeBinding.Converter = FindResource("SupportTimeConverter") as IValueConverter;
        time.SetBinding(TextBlock.TextProperty, timeBinding);

        var bubble = new Border
        {
            CornerRadius = new CornerRadius(10, 10, 0, 10),
            Opacity = 0.95,
            HorizontalAlignment = HorizontalAlignment.Right,
            MaxWidth = 560,
            Padding = new Thickness(10, 6, 10, 6),
            Background = FindResource("GaltaroChatOutgoingBubbleBrush") as Brush,
            Child = new StackPanel
            {
                Spacing = 2,
                Children = { body, attachments, time },
            },
        };

        var responsiveMargin = new ResponsiveExtension
        {
            Narrow = "30,5,10,5",
            Wide = "80,5,10,5",
        };
        // Resolved once at build time; values are left,top,right,bottom, so wide layouts indent 80
        // from the left instead of 30.
        bubble.Margin = (Thickness)((IMarkupExtensionOverrides)responsiveMargin).ProvideValue(
            MarkupHelper.CreateParserContext(bubble, typeof(FrameworkElement), nameof(FrameworkElement.Margin), typeof(Thickness), this));

        return bubble;
    }

    private UIElement BuildAttachmentLink()
    {
        var link = new HyperlinkButton { Padding = new Thickness(0) };
        link.SetBinding(HyperlinkButton.NavigateUriProperty, OneTime(nameof(SupportTicketMessageAttachmentDto.SignedUrl)));
        link.SetBinding(ContentControl.ContentProperty, OneTime(nameof(SupportTicketMessageAttachmentDto.DisplayName)));
        // Only a double resource is applied; any other value keeps the button's default size.
        if (FindResource("GaltaroFontSizeBody") is double fontSize)
        {
            link.FontSize = fontSize;
        }
        return link;
    }

    /// <summary>
    /// One-time bindings read each value once, so later changes on a DTO are not shown.
    /// </summary>
    private static Binding OneTime(string path) =>
        new Binding { Path = new PropertyPath(path), Mode = BindingMode.OneTime };

    private object FindResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
        {
            return value;
        }
        // If neither dictionary has the key, TryGetValue leaves value null and null is returned.
        Application.Current.Resources.TryGetValue(key, out value);
        return value;
    }
}
