/*
 * An abstract base record holds the fields callers supply, and a separate merge strategy record
 * fills in its own defaults when callers omit values.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.Entities
{
    /// <summary>
    /// Fields provided by callers (clients) when creating or updating an intake config.
    /// </summary>
    public abstract record EntityIntakeConfigBase
    {
        public int CompanyId { get; init; }
        public int EntityTagId { get; init; }
        public bool TagOnCreateOnly { get; init; }
        /// <summary>
        /// Defaults to 1 when a caller omits it.
        /// </summary>
        public int AddressTypeId { get; init; } = 1;
        /// <summary>
        /// Starts empty and is init-only, so it is set only during construction.
        /// </summary>
        public List<string> MatchOn { get; init; } = [];
        public EntityIntakeMergeStrategyDto MergeStrategy { get; init; } = new();
    }

    public sealed record EntityIntakeMergeStrategyDto
    {
        /// <summary>
        /// Each strategy is a plain string with the default shown, and nothing here checks that the
        /// value is a known one.
        /// </summary>
        public string Address { get; init; } = "skipIfExists";
        public string Contacts { get; init; } = "appendNew";
        public string CustomFields { get; init; } = "overwrite";
    }
}
