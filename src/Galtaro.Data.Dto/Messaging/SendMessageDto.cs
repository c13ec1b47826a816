/*
 * Request to send one message: channel kind (SMS by default), destination number, body, sending
 * account id, and extra properties.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.Messaging;

public class SendMessageDto
{
    public ChannelKindEnum Kind { get; set; } = ChannelKindEnum.Sms;
    public string ToNumber { get; set; } = string.Empty;
    public string Body { get; set; } = string.Empty;
    public SendMessageDto()
    {
        // Props starts empty, so callers can add entries without a null check.
        this.Props = [];
    }

    /// <summary>
    /// Account (Twilio number) to send from.
    /// </summary>
    public int FromSmsNumber { get; set; }
    public Dictionary<string, object> Props { get; set; } 
}
