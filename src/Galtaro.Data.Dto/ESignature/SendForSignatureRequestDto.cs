/*
 * Holds the recipient and the optional template for a signature request.
 */
namespace Galtaro.Data.Dto.ESignature;

public class SendForSignatureRequestDto
{
    public int? TemplateId { get; set; }
    public string RecipientEmail { get; set; }
    public string RecipientName { get; set; }
}
