namespace Galtaro.Data.Dto.Search;

/// <summary>
/// One filter criterion applied to a list query - either a section-wide
/// filter ("search every field containing X") or a per-column filter
/// ("this column contains X"). The <see cref="Operator"/> decides how
/// <see cref="Value"/> is compared and whether <see cref="Value2"/> (range end)
/// or <see cref="Values"/> (multi-select) are used.
/// </summary>
public class SearchColumnFilter
{
    /// <summary>
    /// The field this filter applies to: "*" for the section-wide search (any
    /// field containing the text), otherwise a column name.
    /// </summary>
    public string Key { get; set; } = string.Empty;

    /// <summary>How <see cref="Value"/> is compared.</summary>
    public SearchFilterOperator Operator { get; set; }

    /// <summary>The comparison value. Null for the valueless blank operators.</summary>
    public string? Value { get; set; }

    /// <summary>
    /// The range end for <see cref="SearchFilterOperator.Between"/>; ignored
    /// by every other operator.
    /// </summary>
    public string? Value2 { get; set; }

    /// <summary>
    /// The selected values for <see cref="SearchFilterOperator.InList"/>; null
    /// or empty for every other operator.
    /// </summary>
    public List<string>? Values { get; set; }

    /// <summary>
    /// A bitmask narrowing the section-wide search (<see cref="Key"/> "*") to
    /// part of the grid. Null (or 0) searches everything; ignored for a column filter.
    /// </summary>
    public int? Scope { get; set; }

    /// <summary>True for the blank/not-blank operators that take no value.</summary>
    public bool IsValueless => Operator is SearchFilterOperator.IsBlank or SearchFilterOperator.IsNotBlank;
}
