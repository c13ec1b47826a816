namespace Galtaro.Data.Dto.Corkboard;

/// <summary>
/// A card to create or update on the corkboard.
/// </summary>
public class CorkboardCardSaveDto
{
    public int FolderId { get; set; }
    public int X { get; set; }
    public int Y { get; set; }
    public int Width { get; set; }
    public int Height { get; set; }
    public string? Title { get; set; }
    public string? Text { get; set; }
    public string? Irl { get; set; }
    public DateTime? DueDate { get; set; }
    public string? Color { get; set; }
}
