namespace Galtaro.Data.Dto.Navigation
{
    using Galtaro.Data.Dto.Entities;
    using Galtaro.Data.Dto.Tenants.Enums;

    /// <summary>
    /// Battery plans only exist for a PetContainment tenant, so the battery plan controls and the
    /// customer pet and battery plan tabs hide everywhere else.
    /// </summary>
    public static class PetContainmentGates
    {
        public static void Register(INavigationGateRegistry r)
        {
            r.Gate(
                new[]
                {
                    "petContainment.batteryPlanProcess",
                    "petContainment.batteryPlanFulfillment",
                    "petContainment.batteryPlanAutoRenew",
                    "petContainment.batteryPlanRenewal",
                },
                capability: CapabilityEnum.PetContainment);

            // The customer pet and battery plan tabs also carry the Customer tag group, which is
            // checked against the user's EntityTagGroupIds. These keys must not be registered by
            // any other feature, or Gate throws.
            r.Gate(
                new[]
                {
                    "entity.entityPets",
                    "entity.batteryPlans",
                },
                capability: CapabilityEnum.PetContainment,
                tagGroup: EntityTagGroupEnum.Customer);
        }
    }
}
