namespace Galtaro.Data.Dto.Querying;

/// <summary>
/// A typed sort: optional <see cref="SourcePath"/> identifying a bound
/// <see cref="QueryDefinitionField"/> (informs serialization only — the engine
/// sorts by the projected leaf column code), a typed
/// <see cref="QueryExpression"/>, and a direction.
/// </summary>
public sealed record QueryDefinitionSort
{
    /// <summary>
    /// Gets the sorted field source path, when the sort is a simple bound field.
    /// </summary>
    public string SourcePath
    {
        // Empty when the sort is not a simple bound field; it affects serialization only, not how
        // the engine sorts.
        get;
        init;
    } = string.Empty;

    /// <summary>
    /// Gets a value indicating whether the sort is descending.
    /// </summary>
    public bool Descending
    {
        // False, the default, sorts ascending.
        get;
        init;
    }

    /// <summary>
    /// Gets the sort expression.
    /// </summary>
    public QueryExpression? Expression
    {
        get;
        init;
    }
}
