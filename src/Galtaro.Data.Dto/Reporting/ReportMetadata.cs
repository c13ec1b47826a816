using Galtaro.Data.Dto.Querying;

namespace Galtaro.Data.Dto.Reporting;

/// <summary>
/// The stored description of one report: what it is, where it is listed, the query behind it and
/// its version stamp.
/// </summary>
public sealed record ReportMetadata
{
    public string ReportCode { get; init; } = string.Empty;
    public string Name { get; init; } = string.Empty;
    public string? Description { get; init; }
    public string? Answers { get; init; }
    public string? ReportKey { get; init; }
    public string? Group { get; init; }
    public IReadOnlyList<string> Tags { get; init; } = [];
    public ReportRenderEngine RenderEngine { get; init; }
    public string? QueryKey { get; init; }
    public FilterGroup? Filter { get; init; }
    public bool IsActive { get; init; }
    public bool IsAutoSubscribe { get; init; }
    public int Version { get; init; }
    public DateTimeOffset? ModifiedUtc { get; init; }
    public string? ModifiedBy { get; init; }
}
