/*
 * Immutable records report a Google API key check with one entry per tested API, plus monthly
 * usage broken down by item and by feature. As records they compare by value, but their List
 * members compare by reference.
 */
namespace Galtaro.Data.Dto.Geography;

public sealed record GoogleKeyTestResultDto
{
    public List<GoogleApiTestDto> Apis { get; init; } = [];
    public string ProjectNumber { get; init; } = string.Empty;
    /// <summary>
    /// Set on its own at construction; nothing here derives it from the Apis entries.
    /// </summary>
    public bool AllWorking { get; init; }
    public string Message { get; init; } = string.Empty;
}

public sealed record GoogleApiTestDto
{
    public string Name { get; init; } = string.Empty;
    public string UsedFor { get; init; } = string.Empty;
    public string State { get; init; } = string.Empty;
    public string Message { get; init; } = string.Empty;
    public string GoogleDetail { get; init; } = string.Empty;
    public bool IsLegacy { get; init; }
}

public sealed record GoogleUsageDto
{
    public string MonthName { get; init; } = string.Empty;
    public double MonthElapsedPercent { get; init; }
    public List<GoogleUsageItemDto> Items { get; init; } = [];
    public List<GoogleUsageFeatureDto> Features { get; init; } = [];
}

public sealed record GoogleUsageItemDto
{
    public string Sku { get; init; } = string.Empty;
    public string Name { get; init; } = string.Empty;
    public string Feature { get; init; } = string.Empty;
    public long UnoCount { get; init; }
    public long LegacyCount { get; init; }
    /// <summary>
    /// Computed on each read rather than stored: UnoCount 700 plus LegacyCount 300 gives 1000.
    /// </summary>
    public long Count => UnoCount + LegacyCount;
    public int FreeAllowance { get; init; }
    /// <summary>
    /// Stored, not computed from Count and FreeAllowance, so whoever builds the record must keep
    /// these values consistent.
    /// </summary>
    public double Percent { get; init; }
    public bool IsOnTrackForOverage { get; init; }
}

public sealed record GoogleUsageFeatureDto
{
    public string Key { get; init; } = string.Empty;
    public string Label { get; init; } = string.Empty;
    public double Percent { get; init; }
    public bool IsOnTrackForOverage { get; init; }
}
