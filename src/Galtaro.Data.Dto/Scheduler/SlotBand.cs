namespace Galtaro.Data.Dto.Scheduler;

/// <summary>
/// How comfortably an optimizer slot fits the route.
/// </summary>
public enum SlotBand
{
    Good,
    Tight,
}
