namespace Galtaro.Data.Dto.Entities;

/// <summary>
/// Kind of an entity timeline item.
/// </summary>
public enum TimelineItemType
{
    MessageInfo,
    EventStart,
    Checkpoint,
    SupportTicket,
}
