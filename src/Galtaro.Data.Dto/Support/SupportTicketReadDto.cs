namespace Galtaro.Data.Dto.Support;

/// <summary>
/// Messages of a ticket read by a reader.
/// </summary>
public class SupportTicketReadDto
{
    public int TicketId { get; set; }
    public int ReaderUserDirectoryId { get; set; }
    public bool ReaderIsOpener { get; set; }
    public DateTimeOffset ReadTime { get; set; }
    public List<int> MessageIds { get; set; } = new();
}
