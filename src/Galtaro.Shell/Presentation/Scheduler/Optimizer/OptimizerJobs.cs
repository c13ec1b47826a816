using Galtaro.Data.Dto.Scheduler;

namespace Galtaro.Shell.Presentation.Scheduler.Optimizer;

/// <summary>
/// A calendar slot on the optimizer grid — one appointment start on one resource.
/// </summary>
public readonly record struct OptimizerSlotKey(int ResourceId, DateTime Start);

public static class OptimizerSlotKeyExtensions
{
    /// <summary>
    /// Two slots on the same resource with equal Start values give equal keys, because record
    /// struct equality compares both fields; DateTime equality ignores Kind.
    /// </summary>
    public static OptimizerSlotKey SlotKey(this OptimizerSlotDto slot) =>
        new(slot.ResourceId, slot.Start);
}
