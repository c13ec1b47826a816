namespace Galtaro.Data.Dto.Corkboard;

/// <summary>
/// A folder on the corkboard.
/// </summary>
public class CorkboardFolderDto
{
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
    public string? Description { get; set; }
}
