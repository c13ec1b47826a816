/*
 * One selectable address for work hours, keyed by EntityAddressId, with a label, an owner, and
 * primary and has-location flags.
 */
namespace Galtaro.Data.Dto.Scheduler
{
    public class WorkHoursAddressOptionDto
    {
        public int EntityAddressId { get; set; }
        public string Label { get; set; } = string.Empty;
        public string Owner { get; set; } = string.Empty;
        public bool IsPrimary { get; set; }
        public bool HasLocation { get; set; }
    }
}
