namespace Galtaro.Data.Dto.Events;

/// <summary>
/// Wire surface for the <c>Priorities</c> lookup (see the portal
/// <c>Priority</c> model). Same wire type as the scheduler-side priority
/// dropdown, since both read the same lookup rows.
/// </summary>
public class PriorityDto : IHasIntId
{
    /// <summary>
    /// Satisfies IHasIntId; Name defaults to empty rather than null.
    /// </summary>
    public int Id { get; set; }

    public string Name { get; set; } = string.Empty;
}
