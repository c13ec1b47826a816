using System;
using System.Collections.Generic;
using Galtaro.Data.Dto.Search;

namespace Galtaro.Data.Dto.Events.Search;

/// <summary>
/// Request body for the advanced event search (EVT-009). Empty collections
/// and null scalars mean "unset": no constraint is applied. Multi-select
/// lists are OR semantics, and a multi-value filter on one column is an
/// "any of" match within that column; combining different flag filters on
/// one column with AND is contradictory, mirroring the entity search.
/// </summary>
public class AdvancedEventSearchRequestDto : IPagedSearchRequest
{
    /// <summary>
    /// Each bound is independent; a null bound leaves that side of the event date range open.
    /// </summary>
    public DateOnly? EventDateFrom { get; set; }

    public DateOnly? EventDateTo { get; set; }

    public DateOnly? CreatedFrom { get; set; }

    public DateOnly? CreatedTo { get; set; }

    /// <summary>
    /// Lists start empty, so an omitted filter means unset rather than null; any listed id matches.
    /// </summary>
    public List<int> EventTypeIds { get; set; } = new();

    public List<int> EventStatusIds { get; set; } = new();

    public bool CompletedOnly { get; set; }

    /// <summary>
    /// When true, only events with a non-empty email address on any linked
    /// party ("contact") are returned, mirroring the classic tatt0001.v3
    /// "stdOutput on" filter.
    /// </summary>
    public bool RequireContactRole { get; set; }

    /// <summary>
    /// Optional PostgreSQL text search constraints. Null or blank means
    /// "unset": no constraint is applied for that field.
    /// </summary>
    public string? Notes { get; set; }

    /// <summary>
    /// Memo follows the same null-or-blank-means-unset rule as Notes.
    /// </summary>
    public string? Memo { get; set; }

    /// <summary>
    /// When set, only events linked (via Events2Entities) to this entity id are
    /// returned. Drives the entity-context tabs (entity tabs init state F3).
    /// </summary>
    public int? EntityId { get; set; }

    /// <summary>
    /// Optional per-column filters. Column ids are the fixed
    /// <see cref="AdvancedEventSearchColumns"/> set. An empty value list means
    /// "no opinion" and is skipped; multiple values per column are OR'd.
    /// </summary>
    public List<SearchColumnFilter> ColumnFilters { get; set; } = new();

    /// <summary>
    /// Created with defaults, so a request without paging still carries a paging object.
    /// </summary>
    public AdvancedSearchPaging Paging { get; set; } = new();
}
