namespace Galtaro.Data.Dto.Maintenance;

/// <summary>
/// A county as maintained.
/// </summary>
public class CountyAdminDto : IHasIntId
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public string? State { get; set; }
}
