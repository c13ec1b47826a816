/*
 * Immutable record holding one registered query's key, display name, optional description,
 * authored flag and set count.
 */
namespace Galtaro.Data.Dto.Querying;

public sealed record QueryRegistryEntry
{
    /// <summary>
    /// Defaults to empty rather than null when not set.
    /// </summary>
    public string Key { get; init; } = string.Empty;
    public string DisplayName { get; init; } = string.Empty;
    public string? Description { get; init; }
    public bool IsAuthored { get; init; }
    public int SetCount { get; init; }
}
