using System;
using System.Collections.Generic;

namespace Galtaro.Data.Dto.Querying
{
    /// <summary>
    /// The persisted shape of an analytics query (<c>GaltaroOperations.AnalyticsQuery.Definition</c>) -
    /// the single source of truth both the presentation DSL and the guarded engine derive a query from.
    /// A multi-set query is one from-less <c>SELECT</c> with N named result sets. Versioned so the
    /// <c>Galtaro.Data.Analytics</c> engine can refuse a definition newer than it understands.
    /// </summary>
    public sealed record QueryDefinition
    {
        /// <summary>The definition schema version the <c>Galtaro.Data.Analytics</c> engine understands.</summary>
        public int SchemaVersion { get; init; } = 1;

        /// <summary>The stable admin-defined key.</summary>
        public string Key { get; init; } = string.Empty;

        /// <summary>The display name shown in the analytics menu.</summary>
        public string DisplayName { get; init; } = string.Empty;

        /// <summary>An optional description.</summary>
        public string Description { get; init; } = string.Empty;

        /// <summary>The result sets this query returns - one for the common single-entity case, several
        /// for a multi-set query. Empty until the query is configured.</summary>
        public IReadOnlyList<QueryDefinitionSet> Sets { get; init; } = Array.Empty<QueryDefinitionSet>();

        /// <summary>The optimistic-concurrency version, bumped on every save.</summary>
        public int Version { get; init; } = 1;

        /// <summary>The UTC time of the last save.</summary>
        public DateTimeOffset? ModifiedUtc { get; init; }

        /// <summary>The username of the last saver; empty when unknown.</summary>
        public string ModifiedBy { get; init; } = string.Empty;
    }
}
