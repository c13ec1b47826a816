namespace Galtaro.Data.Dto.Shared;

/// <summary>
/// An id and name pair for a pick list.
/// </summary>
public class NamedLookupDto : IHasIntId
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
}
