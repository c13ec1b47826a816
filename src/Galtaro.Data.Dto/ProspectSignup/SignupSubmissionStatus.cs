namespace Galtaro.Data.Dto.ProspectSignup;

/// <summary>
/// Review state of a signup submission.
/// </summary>
public enum SignupSubmissionStatus
{
}
