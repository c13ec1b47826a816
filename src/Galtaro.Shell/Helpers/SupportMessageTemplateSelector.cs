/*
 * Chooses a template for a support ticket message, and system messages get the system template.
 * Any other message counts as the viewer's own when the sender is on the viewer's side, with
 * agents and admins forming one side.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Support;

namespace Galtaro.Shell.Helpers;

public class SupportMessageTemplateSelector : DataTemplateSelector
{
    public DataTemplate? IncomingTemplate { get; set; }
    public DataTemplate? OutgoingTemplate { get; set; }
    public DataTemplate? SystemTemplate { get; set; }
    public bool IsAgentViewer { get; set; }

    protected override DataTemplate? SelectTemplateCore(object item, DependencyObject container)
    {
        if (item is SupportTicketMessageDto msg)
        {
            if (msg.SenderKind == SupportSenderKindEnum.System)
                return SystemTemplate;

            var isAgentSide = msg.SenderKind is SupportSenderKindEnum.Agent or SupportSenderKindEnum.Admin;
            // For example, an agent viewer sees an admin's message as outgoing, while a non-agent
            // viewer sees it as incoming.
            var isMine = IsAgentViewer ? isAgentSide : !isAgentSide;

            return isMine ? OutgoingTemplate : IncomingTemplate;
        }

        return base.SelectTemplateCore(item, container);
    }
}
