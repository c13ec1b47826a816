namespace Galtaro.Data.Dto.Querying;

/// <summary>
/// A labelled engine query. <see cref="RootEntity"/> participates in the engine
/// query shape <c>{entity, identifier, value}</c>; <see cref="ParameterBindings"/>
/// maps declared parameters to their positional references; <see cref="OrderBy"/>
/// carries a typed sort end-to-end, including its direction.
/// </summary>
public sealed record QueryDefinitionSet
{
    /// <summary>
    /// Gets the set name.
    /// </summary>
    public string Name
    {
        // Defaults to empty rather than null, so a record built without this value still carries a
        // non-null string.
        get;
        init;
    } = string.Empty;

    /// <summary>
    /// Gets the engine shape root entity name.
    /// </summary>
    public string RootEntity
    {
        get;
        init;
    } = string.Empty;

    /// <summary>
    /// Gets the output fields.
    /// </summary>
    public IReadOnlyList<QueryDefinitionField> Fields
    {
        // Defaults to an empty list, so readers can enumerate without a null check; only fields
        // marked visible reach the output.
        get;
        init;
    } = [];

    /// <summary>
    /// Gets the optional aggregate row filter (<c>QueryAggregate</c>'s
    /// <c>Filter</c>, <c>count(value)</c>).
    /// </summary>
    public FilterGroup? Filter
    {
        // Null means no aggregate row filter is applied.
        get;
        init;
    }

    /// <summary>
    /// Gets the declared parameters.
    /// </summary>
    public IReadOnlyList<QueryParameter> Parameters
    {
        get;
        init;
    } = [];

    /// <summary>
    /// Gets the positional parameter bindings.
    /// </summary>
    public IReadOnlyList<QueryParameterBinding> ParameterBindings
    {
        // Each binding ties a name declared in Parameters to its positional reference, so the two
        // lists are expected to stay consistent.
        get;
        init;
    } = [];

    /// <summary>
    /// Gets the typed ordering.
    /// </summary>
    public IReadOnlyList<QueryDefinitionSort> OrderBy
    {
        // Entries apply in list order; an empty list leaves row order unspecified.
        get;
        init;
    } = [];

    /// <summary>
    /// Gets the computed variables available to filters and output expressions.
    /// Variables may reference earlier variables and every <see cref="Fields"/>
    /// entry regardless of <see cref="QueryDefinitionField.IsVisible"/>.
    /// </summary>
    public IReadOnlyList<QueryDefinitionField> Variables
    {
        // Order matters: a variable may only reference variables listed before it, plus any field.
        get;
        init;
    } = [];

    /// <summary>
    /// Gets the optional filter applied to each materialized row (after
    /// <see cref="Variables"/> are evaluated, before
    /// <see cref="ParameterOptions"/>). Vocabulary is <see cref="Fields"/> and
    /// <see cref="Variables"/>; parameters are not in scope.
    /// </summary>
    public FilterGroup? RowFilter
    {
        // Runs per row after variables are evaluated, so a filter here may use variable values but
        // never parameters.
        get;
        init;
    }

    /// <summary>
    /// Gets distinct option lists derived from this set's visible output rows.
    /// </summary>
    public IReadOnlyList<QueryParameterOptionSource> ParameterOptions
    {
        // Options are drawn only from visible rows that survive the row filter.
        get;
        init;
    } = [];

    /// <summary>
    /// Gets the parent set name when this set is a nested child set.
    /// </summary>
    public string? ParentSetName
    {
        // Null marks a top-level set; when set, ParentColumn and ChildPath describe the link to
        // the parent row.
        get;
        init;
    }

    /// <summary>
    /// Gets the column in this set that matches the parent identifier.
    /// </summary>
    public string? ParentColumn
    {
        get;
        init;
    }

    /// <summary>
    /// Gets the child name written beneath the parent row when
    /// <see cref="ParentSetName"/> is provided.
    /// </summary>
    public string? ChildPath
    {
        get;
        init;
    }

    /// <summary>
    /// Gets a value indicating whether deleted entities are visible.
    /// </summary>
    public bool IncludeDeleted
    {
        // False by default, so deleted entities stay hidden unless this is requested.
        get;
        init;
    }

    /// <summary>
    /// Gets engine set sources that do not fit the root shape (for example aggregate sets).
    /// </summary>
    public IReadOnlyList<QueryDefinitionSet> Sources
    {
        // Nested sets reuse this same record type, so a source may itself carry sources.
        get;
        init;
    } = [];

    /// <summary>
    /// Gets optional date parameters; replay emits an inclusive user range and a
    /// derived next-day exclusive end under the configured token.
    /// </summary>
    public IReadOnlyList<QueryDateRange> DateRanges
    {
        get;
        init;
    } = [];

    /// <summary>
    /// Gets an optional output shape created once per declared repeat copy.
    /// </summary>
    public QueryRowRepeat? Repeat
    {
        // Null means each row is written exactly once.
        get;
        init;
    }
}
