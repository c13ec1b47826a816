namespace Galtaro.Data.Dto.PetContainment;

/// <summary>
/// The result of one auto-renew charge; Message explains an Error.
/// </summary>
public class AutoRenewResultLineDto
{
    public int OrderId { get; set; }
    public int EntityId { get; set; }
    public AutoRenewOutcome Outcome { get; set; }
    public string? Message { get; set; }
}
