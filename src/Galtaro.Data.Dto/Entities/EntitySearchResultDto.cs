/*
 * Record for one search hit with its match lists; InactiveTag builds a display suffix that JSON
 * serialization skips.
 */
using System.Text.Json.Serialization;

namespace Galtaro.Data.Dto.Entities;

public record EntitySearchResultDto(
    int Id,
    string FileAs,
    string Name,
    string[] Matches)
{
    public bool IsInactive { get; init; }

    public string[]? NameMatches { get; init; }

    [JsonIgnore]
    public string InactiveTag => IsInactive ? "  · inactive" : string.Empty;
}
