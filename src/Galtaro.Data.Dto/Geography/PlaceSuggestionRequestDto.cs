/*
 * Place-suggestion query; page size defaults to 5 and language is optional.
 */
namespace Galtaro.Data.Dto.Geography;

public record PlaceSuggestionRequestDto
{
	public string Query { get; init; } = string.Empty; 
	public int PageSize { get; init; } = 5;
	public string? Language { get; init; }
}
