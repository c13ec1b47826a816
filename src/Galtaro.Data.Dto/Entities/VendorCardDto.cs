/*
 * An init-only record carrying an id, an optional name and accounting id, and a
 * ClearAccountingLink flag that defaults to false.
 */
namespace Galtaro.Data.Dto.Entities;

public sealed record VendorCardDto
{
    public int Id { get; init; }
    public string? Name { get; init; }

    public string? AccountingId { get; init; }
    public bool ClearAccountingLink { get; init; }
}
