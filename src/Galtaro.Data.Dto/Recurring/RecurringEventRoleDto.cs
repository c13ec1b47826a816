using Galtaro.Data.Dto.Entities;

namespace Galtaro.Data.Dto.Recurring;

/// <summary>
/// A person linked to a recurring event in a given event role.
/// </summary>
public class RecurringEventRoleDto
{
    public int Id { get; set; }
    public int EventRoleId { get; set; }
    public string EventRoleName { get; set; } = string.Empty;
    public EntityLiteDto? Entity { get; set; }
}
