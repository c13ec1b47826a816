namespace Galtaro.Data.Dto.TenantAdmin;

/// <summary>
/// The outcome of a take-offline / bring-online transition, reporting what actually changed.
/// </summary>
public sealed class TenantLifecycleResultDto
{
    /// <summary>
    /// Success may be true with Warning set when only part of the transition changed.
    /// </summary>
    public bool Success { get; set; }

    /// <summary>Whether the connection-info link (database switch) flipped.</summary>
    public bool LinkStateChanged { get; set; }

    /// <summary>Whether the tenant database's own active marker flipped.</summary>
    public bool DatabaseStateChanged { get; set; }

    /// <summary>Why the transition did not fully complete, or null.</summary>
    public string? Warning { get; set; }
}
