namespace Galtaro.Data.Dto.Scheduler
{
    /// <summary>
    ///     One role assignment on a scheduler appointment: which entity
    ///     played which role, plus display name (RoleName + EntityName from
    ///     EventEntity joined to Role and Entity tables). The scheduler
    ///     infers provider / customer / pet from the <see cref="RoleName" />
    ///     via naming convention (see ProviderKeys / CustomerKeys / PetKeys).
    /// </summary>
    public class SchedulerAppointmentRoleDto
    {
        /// <summary>
        /// Empty when the event role is missing; EntityName takes FileAs, or Name when FileAs is
        /// blank.
        /// </summary>
        public string RoleName { get; set; } = string.Empty;

        public string EntityName { get; set; } = string.Empty;

        public int EntityId { get; set; }
    }
}
