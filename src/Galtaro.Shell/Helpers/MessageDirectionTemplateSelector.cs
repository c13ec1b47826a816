/*
 * Picks the outgoing or incoming bubble template for a message from its direction, as
 * ChatBubbleModel.IsOutgoingDirection decides. Items that are not messages go to the base
 * selector.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Messaging;
using Galtaro.Shell.Presentation.Shared;

namespace Galtaro.Shell.Helpers;

public class MessageDirectionTemplateSelector : DataTemplateSelector
{
    public DataTemplate? IncomingTemplate { get; set; }
    public DataTemplate? OutgoingTemplate { get; set; }

    protected override DataTemplate? SelectTemplateCore(object item, DependencyObject container)
    {
        if (item is MessageDto msg)
        {
            // If the matching template property was never set, this returns null.
            return ChatBubbleModel.IsOutgoingDirection(msg.Direction)
                ? OutgoingTemplate
                : IncomingTemplate;
        }

        return base.SelectTemplateCore(item, container);
    }
}
