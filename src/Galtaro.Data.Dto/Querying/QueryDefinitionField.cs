namespace Galtaro.Data.Dto.Querying
{
    /// <summary>
    /// One projected column of a result set. A plain field projects a path via its <see cref="SourcePath"/>
    /// (a <c>.</c>-path whose last segment is the <c>SELECT</c> alias); a computed column projects an
    /// <see cref="Expression"/> under its <see cref="ColumnName"/> alias (<see cref="ColumnName"/>
    /// is required for a computed column, where <see cref="SourcePath"/> is empty). Either a plain field or
    /// a computed column may carry an <see cref="Aggregate"/>, which wraps its expression (or its own path)
    /// in the SQL aggregate function; a set with a grouping acts as its <see cref="QueryDefinitionSet.GroupBy"/>
    /// key, and a set whose fields all carry an aggregate but no grouping collapses to one dataset-wide row.
    /// </summary>
    public sealed record QueryDefinitionField
    {
        /// <summary>The model path this plain field projects - a column name, or a <c>.</c>-path that walks a navigation.
        /// The <c>SELECT</c> alias defaults to its last segment. Empty for a computed column; otherwise required.</summary>
        public string SourcePath { get; init; } = string.Empty;

        /// <summary>The <c>SELECT</c> alias - required for a computed column, optional for a plain field
        /// (a plain field aliases as its source path's last segment).</summary>
        public string ColumnName { get; init; } = string.Empty;

        /// <summary>An optional human label the reporting designer shows in the field picker.</summary>
        public string Label { get; init; } = string.Empty;

        /// <summary>The expression a computed column projects; required for a computed column,
        /// null for a plain field.</summary>
        public QueryExpression? Expression { get; init; }

        /// <summary>The SQL aggregate (<c>SUM</c>/<c>AVG</c>/<c>COUNT</c>/<c>MIN</c>/<c>MAX</c>) that
        /// wraps this field's expression; when the set has a <see cref="QueryDefinitionSet.GroupBy"/> the
        /// query becomes <c>GROUP BY</c> that key, otherwise <c>Count</c> counts the rows and the rest
        /// produce one dataset-wide row. Null projects the field as-is.</summary>
        public QueryAggregateFunction? Aggregate { get; init; }

        /// <summary>Whether the designer's result-set picker leaves this field off by default (it stays
        /// projectable and filterable).</summary>
        public bool Hidden { get; init; }

        /// <summary>A join the field's path needs that doesn't bear the path's name; null when the
        /// navigation segments are self-describing.</summary>
        public QueryFieldLink? Link { get; init; }
    }
}
