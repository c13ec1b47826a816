namespace Galtaro.Data.Dto.ProspectSignup;

/// <summary>
/// A custom question of a signup form; the answer is saved in CustomFieldId.
/// </summary>
public class SignupCustomQuestionDto
{
    public int Id { get; set; }
    public string Label { get; set; } = string.Empty;
    public SignupQuestionTypeEnum Type { get; set; }
    public bool Required { get; set; }
    public List<string> Options { get; set; } = new();
    public int CustomFieldId { get; set; }
}
