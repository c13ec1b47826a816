namespace Galtaro.Data.Dto.ProspectSignup;

/// <summary>
/// Whether a public signup link can be used.
/// </summary>
public enum PublicSignupLinkStatus
{
}
