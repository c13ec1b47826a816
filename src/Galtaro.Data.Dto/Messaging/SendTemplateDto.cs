/*
 * Request to send a template from a sending account: template id, template body, shared Props, and
 * a list of TemplateDataDto entries that each carry their own Props.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.Messaging;

public class SendTemplateDto
{
    public int TemplateId { get; set; }

    /// <summary>
    /// Account (Twilio number) to send from.
    /// </summary>
    public int FromSmsNumber { get; set; }
    public string TemplateBody { get; set; } = string.Empty;
    public Dictionary<string, object> Props { get; set; } = [];
    public List<TemplateDataDto> Data { get; set; } = [];
}

public class TemplateDataDto
{
    public Dictionary<string, object> Props { get; set; } = [];
}
