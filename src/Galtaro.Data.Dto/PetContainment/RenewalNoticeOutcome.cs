namespace Galtaro.Data.Dto.PetContainment;

/// <summary>
/// Outcome of one renewal notice.
/// </summary>
public enum RenewalNoticeOutcome
{
    Sent,
    Success,
    Skipped,
    NoMobile,
    NotOptedIn,
    OptedOut,
    OptInFailed,
    SendError,
}
