namespace Galtaro.Data.Dto.ProspectSignup;

/// <summary>
/// One custom question shown on a public signup page.
/// </summary>
public class PublicSignupQuestionDto
{
}
