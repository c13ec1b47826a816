/*
 * Carries cached items plus deleted ids and an optional version marker.
 */
namespace Galtaro.Data.Dto.Meta;

public sealed record MetaCacheEnvelope<TItem>(
    IReadOnlyList<TItem> Items,
    IReadOnlyList<int> DeletedIds,
    string? Version);
