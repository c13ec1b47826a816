namespace Galtaro.Data.Dto.PetContainment;

/// <summary>
/// Outcome of one battery plan auto-renew charge.
/// </summary>
public enum AutoRenewOutcome
{
    Charged,
    Declined,
    NoCard,
    Error,
}
