namespace Galtaro.Data.Dto.Reporting;

/// <summary>
/// Visibility gates exposed to the UI alongside a report descriptor. The gate
/// arrays contain canonical tenant-capability / tenant keys / company ids;
/// the server enforces the same gates on data so this is a render-time hint.
/// Empty arrays mean "ungated" (visible to every tenant).
/// </summary>
public sealed record ReportGates
{
    /// <summary>
    /// Each list defaults to empty, so a bare new ReportGates() reports IsUngated true; any one
    /// non-empty list alone makes the report gated.
    /// </summary>
    public IReadOnlyList<string> Capabilities { get; init; } = Array.Empty<string>();
    public IReadOnlyList<string> TenantKeys { get; init; } = Array.Empty<string>();
    public IReadOnlyList<int> CompanyIds { get; init; } = Array.Empty<int>();

    /// <summary>True when there are no gates — visible to everyone.</summary>
    public bool IsUngated =>
        Capabilities.Count == 0 &&
        TenantKeys.Count == 0 &&
        CompanyIds.Count == 0;
}
