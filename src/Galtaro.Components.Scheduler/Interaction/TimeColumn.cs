using System;

namespace Galtaro.Components.Scheduler.Interaction;

/// <summary>
/// Identifies a single time slot in the scheduler grid.
/// </summary>
/// <param name="Index">Zero-based slot index.</param>
/// <param name="Day">Calendar date portion of the slot.</param>
/// <param name="ResourceId">Resource row the slot belongs to.</param>
internal sealed record TimeColumn(int Index, DateTime Day, object? ResourceId);
