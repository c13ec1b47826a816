/*
 * Builds a PivotLayout from captured pivot settings, keeping only field names that are keys of the
 * known dictionary. Row, column and filter names pass through one local helper that also drops
 * nulls and duplicates. Value fields are filtered the same way but may repeat, and each takes the
 * last non-blank format whose column equals its field name by ordinal comparison. Null input
 * sequences are treated as empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtaro.Data.Dto.Reporting;

public static class PivotLayoutCapture
{
    // `values` pairs each value field name with its aggregation.
    // `formats` pairs each value format string with its column name.
    public static PivotLayout From(
        IEnumerable<string> rows,
        IEnumerable<string> columns,
        IEnumerable<(string Field, PivotSummary Summary)> values,
        IEnumerable<string> filters,
        IEnumerable<(string Column, string Format)> formats,
        PivotStartView? view,
        PivotChartType? chartType,
        IReadOnlyDictionary<string, string> known)
    {
        // Keeps only known field names, without duplicates.
        List<string> Pick(IEnumerable<string> names) =>
            (names ?? Array.Empty<string>()).OfType<string>()
                 .Where(known.ContainsKey)
                 .Distinct(System.StringComparer.Ordinal)
                 .ToList();

        // Last value format per field wins.
        var formatByField = (formats ?? Array.Empty<(string Column, string Format)>())
            .Where(f => !string.IsNullOrWhiteSpace(f.Column)
                && !string.IsNullOrWhiteSpace(f.Format))
            .GroupBy(f => f.Column, StringComparer.Ordinal)
            .ToDictionary(g => g.Key, g => g.Last().Format, StringComparer.Ordinal);

        // StartView is kept only when it is Chart, and ChartType only when it is set to something
        // other than Column, so those defaults are stored as null. For example, a value field with
        // no matching format entry gets a null Format.
        return new PivotLayout
        {
            Rows = Pick(rows),
            Columns = Pick(columns),
            Values = (values ?? Array.Empty<(string, PivotSummary)>())
                .Where(v => v.Field != null && known.ContainsKey(v.Field))
                .Select(v => new PivotValueField
                {
                    Field = v.Field,
                    Summary = v.Summary,
                    Format = formatByField.GetValueOrDefault(v.Field)
                })
                .ToList(),
            Filters = Pick(filters),
            StartView = view is PivotStartView.Chart ? view : null,
            ChartType = chartType is PivotChartType t && t != PivotChartType.Column ? t : null
        };
    }
}
