/*
 * One scheduled battery shipment with its battery, send method and sent date.
 */
using System.Text.Json.Serialization;

namespace Galtaro.Data.Dto.PetContainment;

public class ScheduledShipmentDto
{
    public int Id { get; set; }
    public DateOnly ScheduleDate { get; set; }
    /// <summary>
    /// Display-only text left out of JSON; in an English culture a June date gives "(Jun) 06/"
    /// followed by the four-digit year.
    /// </summary>
    [JsonIgnore]
    public string ScheduleLabel => ScheduleDate.ToString("(MMM) MM/yyyy");
    public int ProductBatteryId { get; set; }
    public string? BatterySymbol { get; set; }
    public int BatterySendMethodId { get; set; }
    public string? SendMethodName { get; set; }
    public DateOnly? DateSent { get; set; }
}
