namespace Galtaro.Data.Dto.Support;

/// <summary>
/// Read-only summary of a requestable tenant capability. Surfaces both the
/// numeric id (kept server-side per project convention) and the stable
/// string <c>Key</c> (used by the signup form + admin grid for display).
/// </summary>
public class TenantCapabilityChoiceDto
{
    public int CapabilityId { get; set; }
    /// <summary>
    /// Stable string identifier used for display; the numeric CapabilityId is what gets submitted.
    /// </summary>
    public string Key { get; set; } = string.Empty;
}
