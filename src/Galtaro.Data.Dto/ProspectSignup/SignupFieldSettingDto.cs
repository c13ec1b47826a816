namespace Galtaro.Data.Dto.ProspectSignup;

/// <summary>
/// Whether a standard field shows on a signup form and whether it is required.
/// </summary>
public class SignupFieldSettingDto
{
    public SignupFieldEnum Field { get; set; }
    public bool Show { get; set; }
    public bool Required { get; set; }
    public string? Label { get; set; }

    /// <summary>The choices of a dropdown or multiple-choice field, one per entry; empty for a free-text answer.</summary>
    public List<string> Options { get; set; } = new();

    /// <summary>The contact custom field the answer is saved in; 0 adds it to the contact's notes.</summary>
    public int CustomFieldId { get; set; }
}
