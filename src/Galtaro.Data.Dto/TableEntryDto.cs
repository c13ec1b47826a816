namespace Galtaro.Data.Dto;

/// <summary>
/// A table a report query parameter can take its choices from.
/// </summary>
public sealed record TableEntryDto
{
    public string TypeName { get; init; } = string.Empty;
    public string Label { get; init; } = string.Empty;
    public bool IsChoiceSource { get; init; }
}
