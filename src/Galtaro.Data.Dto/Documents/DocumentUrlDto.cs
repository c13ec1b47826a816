/*
 * Pairs an optional URL with an optional page count; either may be null.
 */
namespace Galtaro.Data.Dto.Documents;

public class DocumentUrlDto
{
    public string? Url { get; set; }
    public int? PageCount { get; set; }
}
