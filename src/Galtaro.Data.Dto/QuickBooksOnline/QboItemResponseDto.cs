/*
 * Immutable positional record carrying one item's id, names, SKU, description, type, active flag
 * and parent reference id.
 */
namespace Galtaro.Data.Dto.QuickBooksOnline
{
    public record QboItemResponseDto(
        string Id,
        string Name,
        string FullyQualifiedName,
        string Sku,
        string Description,
        string Type,
        bool Active,
        string ParentRefId);
}
