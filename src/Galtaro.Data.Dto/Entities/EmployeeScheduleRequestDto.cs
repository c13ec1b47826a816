/*
 * Mutable request for an entity's employee schedule over a date span, optionally for one tenant.
 */
namespace Galtaro.Data.Dto.Entities
{
    public class EmployeeScheduleRequestDto
    {
        public int EntityId { get; set; }

        public DateTime StartDate { get; set; }

        public DateTime EndDate { get; set; }

        public int? TenantId { get; set; }
    }
}
