namespace Galtaro.Data.Dto.Security;

/// <summary>
/// A tenant that serves a postal code.
/// </summary>
public class TenantCoverageMatchDto
{
    public string TenantKey { get; set; } = string.Empty;
    public string TenantName { get; set; } = string.Empty;
    public string? BusinessLine { get; set; }
    public bool IsLinkedToCaller { get; set; }
}
