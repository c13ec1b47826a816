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
}
