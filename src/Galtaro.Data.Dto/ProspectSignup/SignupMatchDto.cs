namespace Galtaro.Data.Dto.ProspectSignup;

/// <summary>
/// An existing entity a signup submission may belong to, and why.
/// </summary>
public class SignupMatchDto
{
    public int EntityId { get; set; }
    public string Name { get; set; } = string.Empty;
    public string Reason { get; set; } = string.Empty;
    public string? Contacts { get; set; }
}
