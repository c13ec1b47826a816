namespace Galtaro.Data.Dto.Querying;

/// <summary>
/// Describes a query element by its key and display name.
/// </summary>
/// <param name="Key">The key.</param>
/// <param name="DisplayName">The display name.</param>
public sealed record DataQueryDescriptor(string Key, string DisplayName);
