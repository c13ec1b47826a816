namespace Galtaro.Data.Dto.ProspectSignup;

/// <summary>
/// One answered line of a signup submission.
/// </summary>
public class SignupAnswerLineDto
{
    /// <summary>The question or field as the form showed it.</summary>
    public string Label { get; set; } = string.Empty;

    /// <summary>The answer as the lead gave it.</summary>
    public string? Value { get; set; }
}
