namespace Galtaro.Data.Dto.Support;

/// <summary>
/// Someone a support ticket can be addressed to.
/// </summary>
public class SupportTargetCandidateDto
{
    public SupportTargetKindEnum Kind { get; set; }
    public int Id { get; set; }
    public string DisplayName { get; set; } = string.Empty;
    public string? CompanyName { get; set; }
    public string? IntroSnippet { get; set; }
    public string? AvatarPath { get; set; }
}
