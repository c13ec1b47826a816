using System;
using System.Collections.Generic;

namespace Galtaro.Data.Dto.Reporting;

// The report home page read: the categories the caller can see,
// the popular list, the caller's favorites, and the recently-run
// list.
public sealed record ReportHomeDto
{
    /// <summary>
    /// Every list starts as an empty array, so a home page with nothing to show still returns empty
    /// lists, never null.
    /// </summary>
    public IReadOnlyList<ReportCategoryDto> Categories { get; init; } = Array.Empty<ReportCategoryDto>();
    public IReadOnlyList<string> Popular { get; init; } = Array.Empty<string>();
    public IReadOnlyList<string> Favorites { get; init; } = Array.Empty<string>();
    public IReadOnlyList<ReportRecentRunDto> RecentlyRun { get; init; } = Array.Empty<ReportRecentRunDto>();
}
