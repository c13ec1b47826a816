using System.Collections.Immutable;

namespace Galtaro.Data.Dto.Support;

/// <summary>
/// Post-login admin power-user application. Direct mapping of
/// <c>TenantUserPowerUserApplication</c> with the capability set resolved
/// from the numeric link rows.
/// </summary>
public class PowerUserApplicationDto
{
    public int UserDirectoryId { get; set; }
    public string DisplayName { get; set; } = string.Empty;
    public string Email { get; set; } = string.Empty;
    public string CompanyName { get; set; } = string.Empty;
    public string? IntroductionMarkdown { get; set; }
    /// <summary>
    /// Defaults to the shared empty list rather than null, so an application with no capability
    /// link rows still carries an empty list.
    /// </summary>
    public ImmutableList<int> CapabilityIds { get; set; } = ImmutableList<int>.Empty;
    public bool IsActive { get; set; }
    public DateTimeOffset CreateTime { get; set; }
    public DateTimeOffset? ApprovedTime { get; set; }
}
