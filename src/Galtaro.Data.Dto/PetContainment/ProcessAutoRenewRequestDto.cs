/*
 * Request to run auto-renew charges for a date and companies, with optional job and instance ids.
 */
namespace Galtaro.Data.Dto.PetContainment;

public class ProcessAutoRenewRequestDto
{
    public List<int> CompanyIds { get; set; } = new();
    public DateOnly ProcessDate { get; set; }
    public List<AutoRenewChargeItemDto> Items { get; set; } = new();
    public Guid? ProgressJobId { get; set; }
    public Guid? AppInstanceId { get; set; }
}
