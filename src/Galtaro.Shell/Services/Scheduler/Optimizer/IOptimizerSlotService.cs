using Galtaro.Data.Dto.Scheduler;

namespace Galtaro.Shell.Services.Scheduler.Optimizer;

/// <summary>
/// Slot search and booking through the scheduler optimizer.
/// </summary>
public interface IOptimizerSlotService
{
    /// <summary>
    /// Candidate openings for the described booking.
    /// </summary>
    Task<OptimizerSlotResponseDto> GetSlotsAsync(
        OptimizerSlotRequestDto request, CancellationToken ct = default);

    /// <summary>
    /// Books a chosen opening.
    /// </summary>
    Task<OptimizerBookResponseDto> BookAsync(
        OptimizerBookRequestDto request, CancellationToken ct = default);
}
