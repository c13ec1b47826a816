namespace Galtaro.Data.Dto.PetContainment;

/// <summary>
/// Lifecycle status of a battery plan within its replacement chain.
/// </summary>
public enum BatteryPlanStatus
{
}
