/*
 * Holds a name, a URL and an optional description; Name and Url start as empty strings, not null.
 */
namespace Galtaro.Data.Dto.Documents;

public class CreateExternalDocumentRequest
{
    public string Name { get; set; } = string.Empty;
    public string Url { get; set; } = string.Empty;
    public string? Description { get; set; }
}
