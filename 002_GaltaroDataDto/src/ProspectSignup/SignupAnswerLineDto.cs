namespace Galtaro.Data.Dto.ProspectSignup;

/// <summary>
/// One answered line of a signup submission.
/// </summary>
public class SignupAnswerLineDto
{
}
