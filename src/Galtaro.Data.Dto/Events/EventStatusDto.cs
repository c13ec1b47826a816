namespace Galtaro.Data.Dto.Events;

/// <summary>
/// Mirrors <c>Galtaro.Data.Models.Events.EventStatus</c>. Wire form is id keyed;
/// <see cref="Color"/> follows the .NET integer-colour round-trip convention.
/// </summary>
public class EventStatusDto : IHasIntId
{
    public int Id { get; set; }

    public string Name { get; set; } = string.Empty;

    public string? Description { get; set; }

    /// <summary>
    /// Zero when the payload omits the group, as the int default; no group object travels with the
    /// status.
    /// </summary>
    public int EventStatusGroupId { get; set; }

    /// <summary>
    /// Whether the event is cancelled.
    /// </summary>
    public bool IsCancelled { get; set; }

    /// <summary>
    /// The display colour, as a .NET integer colour.
    /// </summary>
    public int Color { get; set; }
}
