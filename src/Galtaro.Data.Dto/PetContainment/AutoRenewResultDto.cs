/*
 * Tallies of an auto-renew run by outcome, the total amount charged, and per-entity result lines.
 */
namespace Galtaro.Data.Dto.PetContainment;

public class AutoRenewResultDto
{
    public int Charged { get; set; }
    public int Declined { get; set; }
    public int NoCard { get; set; }
    public int Errors { get; set; }
    public decimal TotalCharged { get; set; }

    public List<AutoRenewResultLineDto> Lines { get; set; } = new();
}
