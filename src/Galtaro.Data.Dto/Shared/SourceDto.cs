namespace Galtaro.Data.Dto.Shared;

/// <summary>
/// Where an event came from (lead source lookup).
/// </summary>
public class SourceDto : IHasIntId
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
}
