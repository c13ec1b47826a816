namespace Galtaro.Data.Dto.Maintenance;

/// <summary>
/// A lookup row with a description.
/// </summary>
public class DescribedLookupDto : IHasIntId
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public string? Description { get; set; }
}
