namespace Galtaro.Data.Dto.Entities;

/// <summary>
/// Parameters for updating the schedule of a customer equipment maintenance record.
/// </summary>
public class UpdateEquipmentMaintenanceScheduleRequest
{
    /// <summary>
    /// Both values are plain ints, and no range is enforced on either.
    /// </summary>
    public int CustomerEquipmentMaintenanceId { get; set; }

    public int Schedule { get; set; }
}
