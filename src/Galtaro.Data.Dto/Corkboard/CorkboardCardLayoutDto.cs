namespace Galtaro.Data.Dto.Corkboard;

/// <summary>
/// Where a card sits on the corkboard.
/// </summary>
public class CorkboardCardLayoutDto
{
    public int Id { get; set; }
    public int FolderId { get; set; }
    public int X { get; set; }
    public int Y { get; set; }
    public int Width { get; set; }
    public int Height { get; set; }
    public int ZOrder { get; set; }
    public int StackId { get; set; }
}
