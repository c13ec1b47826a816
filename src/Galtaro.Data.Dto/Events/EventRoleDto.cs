namespace Galtaro.Data.Dto.Events;

/// <summary>
/// Mirrors <c>Galtaro.Data.Models.Lookups.EventRole</c>. Wire form is id keyed.
/// </summary>
public class EventRoleDto
{
    /// <summary>
    /// Implements no IHasIntId, unlike the status, type and priority DTOs, though it is keyed by
    /// this Id the same way.
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// Defaults to empty, so a payload that omits the name still yields a non-null string.
    /// </summary>
    public string Name { get; set; } = string.Empty;

    /// <summary>
    /// Whether entities matching this role are eligible for the orders list.
    /// </summary>
    public bool AllowOrders { get; set; }

    /// <summary>
    /// Id of the applied entity filter, or 0 when no filter is applied.
    /// </summary>
    public int EntityFilterId { get; set; }

    /// <summary>
    /// Whether a party with this role triggers the new-event staff/resource
    /// chooser instead of the plain event dialog.
    /// </summary>
    public bool ShowOnNewEvent { get; set; }
}
