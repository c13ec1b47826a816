/*
 * Renewal notice send request: template, sending SMS number, process date and target entities.
 */
namespace Galtaro.Data.Dto.PetContainment;

public class SendRenewalNoticesDto
{
    public int TemplateId { get; set; }
    public int FromSmsNumber { get; set; }
    public DateOnly ProcessDate { get; set; }
    public List<int> EntityIds { get; set; } = new();
}
