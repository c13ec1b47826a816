/*
 * Immutable record pairing a report code with a time; an unset RunTime stays DateTime.MinValue.
 */
using System;

namespace Galtaro.Data.Dto.Reporting;

public sealed record ReportRecentRunDto
{
    public string ReportCode { get; init; } = string.Empty;
    public DateTime RunTime { get; init; }
}
