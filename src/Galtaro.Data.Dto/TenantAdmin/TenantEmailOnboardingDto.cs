using Galtaro.Data.Dto.Messaging.Email;

namespace Galtaro.Data.Dto.TenantAdmin;

/// <summary>
/// The Email Onboarding page's view of one tenant: the tenant identity, the legacy accounts its
/// database still carries, and the channels already created.
/// </summary>
public sealed class TenantEmailOnboardingDto
{
    public string TenantKey { get; set; } = string.Empty;
    public string? TenantName { get; set; }
    /// <summary>
    /// Null when no customer mail channel has been created for the tenant.
    /// </summary>
    public int? CustomerMailChannelId { get; set; }
    /// <summary>
    /// Legacy accounts still present in the tenant database and available for import.
    /// </summary>
    public List<LegacyEmailImportItemDto> LegacyAccounts { get; set; } = new();
    public List<EmailChannelDto> Channels { get; set; } = new();
}
