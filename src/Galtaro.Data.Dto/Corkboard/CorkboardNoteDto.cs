namespace Galtaro.Data.Dto.Corkboard;

/// <summary>
/// A note on a corkboard card.
/// </summary>
public class CorkboardNoteDto
{
    public int Id { get; set; }
    public string Text { get; set; } = string.Empty;
    public string AuthorName { get; set; } = string.Empty;
    public DateTime CreateTime { get; set; }
    public bool IsMine { get; set; }
}
