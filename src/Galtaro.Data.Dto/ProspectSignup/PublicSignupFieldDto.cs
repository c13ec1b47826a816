namespace Galtaro.Data.Dto.ProspectSignup;

/// <summary>
/// One standard field shown on a public signup page.
/// </summary>
public class PublicSignupFieldDto
{
}
