namespace Galtaro.Data.Dto.ProspectSignup;

/// <summary>
/// A standard field of a signup form.
/// </summary>
public enum SignupFieldEnum
{
    Name,
    LastName,
    Email,
    EmailAddress,
    MobilePhone,
    Mobile,
    Address,
    TextConsent,
    TextMessagesConsent,
    HowHeard,
    Interest,
    BestTimeToReach,
    Notes,
    Dropdown,
    MultiChoice,
}
