/*
 * Wraps one page of items with its paging numbers, plus two decimal totals that stay zero unless
 * set.
 */
using System.Collections.Immutable;

namespace Galtaro.Data.Dto;

public record PagedResult<T>(ImmutableList<T> Items, int Page, int PageSize, int TotalCount)
{
    public decimal GrandTotal { get; init; }
    public decimal GrandBalance { get; init; }
}
