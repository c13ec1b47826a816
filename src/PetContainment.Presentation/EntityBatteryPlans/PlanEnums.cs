/*
 * Two enums: plan list filter choices and plan sort keys.
 */
namespace PetContainment.Presentation.EntityBatteryPlans;

public enum PlanFilter { Active, Inactive, All }

public enum PlanSort { StartDate, Pet }
