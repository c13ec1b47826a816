/*
 * Immutable category record whose init-only properties default to non-null values, so an unset
 * category has empty text, no groups and icon "general".
 */
using System;
using System.Collections.Generic;

namespace Galtaro.Data.Dto.Reporting;

public sealed record ReportCategoryDto
{
    public string Name { get; init; } = string.Empty;

    public string Icon { get; init; } = "general";

    public string Description { get; init; } = string.Empty;

    public int Order { get; init; } = 100;

    public IReadOnlyList<string> Groups { get; init; } = Array.Empty<string>();
}
