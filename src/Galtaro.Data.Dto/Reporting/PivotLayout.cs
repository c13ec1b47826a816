using System;
using System.Collections.Generic;

namespace Galtaro.Data.Dto.Reporting;

/// <summary>The BI area of a report definition.</summary>
public sealed record PivotLayout
{
    /// <summary>Grouping rows.</summary>
    public IReadOnlyList<string> Rows { get; init; } = Array.Empty<string>();

    /// <summary>Grouping columns; append <c>Year</c> or <c>Month</c> to choose one helper level.</summary>
    public IReadOnlyList<string> Columns { get; init; } = Array.Empty<string>();

    /// <summary>Value fields; each is client-summarized.</summary>
    public IReadOnlyList<PivotValueField> Values { get; init; } = Array.Empty<PivotValueField>();

    /// <summary>Initial PivotGrid filters, separate from server criteria.</summary>
    public IReadOnlyList<string> Filters { get; init; } = Array.Empty<string>();

    /// <summary>Optional stored layout hint.</summary>
    public PivotStartView? StartView { get; init; }

    /// <summary>Optional stored layout hint.</summary>
    public PivotChartType? ChartType { get; init; }
}

/// <summary>Client-side summary for a value field.</summary>
public sealed record PivotValueField
{
    public string Field { get; init; } = string.Empty;

    /// <summary>
    /// Unset summaries default to Sum.
    /// </summary>
    public PivotSummary Summary { get; init; } = PivotSummary.Sum;

    public string? Format { get; init; }
}

/// <summary>
/// Helper field names and values for the year and month levels of a pivot date field.
/// </summary>
public static class PivotDateParts
{
    /// <summary>
    /// The helper name is the date field plus a suffix, so "OrderDate" gives "OrderDate_Year".
    /// </summary>
    public static string YearField(string dateField) => $"{dateField}_Year";
    /// <summary>
    /// The suffix differs from the year helper's, so both levels can sit beside the same date
    /// field.
    /// </summary>
    public static string MonthField(string dateField) => $"{dateField}_Month";

    /// <summary>Invariant four-digit year and <c>yyyy-MM</c> month values.</summary>
    public static string Year(DateTime value) => value.Year.ToString("0000", System.Globalization.CultureInfo.InvariantCulture);
    /// <summary>
    /// With the invariant culture, months are zero-padded and sort correctly as text across years:
    /// month 3 of 2024 gives "2024-03".
    /// </summary>
    public static string Month(DateTime value) => value.ToString("yyyy-MM", System.Globalization.CultureInfo.InvariantCulture);
}
