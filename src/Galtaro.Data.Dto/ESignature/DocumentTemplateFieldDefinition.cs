/*
 * One template field: name, description, example, optional format and group.
 */
namespace Galtaro.Data.Dto.ESignature;

public record DocumentTemplateFieldDefinition(string Name, string Description, string Example)
{
    public string? Format { get; init; }

    public string? Group { get; init; }
}
