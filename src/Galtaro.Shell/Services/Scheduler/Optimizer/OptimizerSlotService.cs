/*
 * Passes optimizer slot searches and bookings straight to the tenant scheduler API. A null API
 * result is replaced with a response carrying a message, so callers never receive null.
 */
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Scheduler;

namespace Galtaro.Shell.Services.Scheduler.Optimizer;

/// <summary>
/// The calendar-optimizer surface over the API. Stateless: nothing is cached
/// here - results and picks live in the optimizer view itself.
/// </summary>
public sealed class OptimizerSlotService : IOptimizerSlotService
{
    private readonly IGaltaroClient _client;

    public OptimizerSlotService(IGaltaroClient client)
    {
        _client = client;
    }

    /// <summary>
    /// Cancellation is checked only before the call; the token isn't passed to the API, so
    /// cancelling after the request starts doesn't stop it.
    /// </summary>
    public async Task<OptimizerSlotResponseDto> GetSlotsAsync(OptimizerSlotRequestDto request, CancellationToken ct = default)
    {
        ct.ThrowIfCancellationRequested();

        var response = await _client.GaltaroTenant.Scheduler.FindOptimizerSlotsAsync(request);
        return response ?? new OptimizerSlotResponseDto { Message = "The optimizer returned no response." };
    }

    public async Task<OptimizerBookResponseDto> BookAsync(OptimizerBookRequestDto request, CancellationToken ct = default)
    {
        ct.ThrowIfCancellationRequested();

        var response = await _client.GaltaroTenant.Scheduler.BookOptimizerSlotAsync(request);
        // A null result becomes an explicit failure with Success false, so callers can branch on
        // Success alone.
        return response ?? new OptimizerBookResponseDto { Success = false, Message = "The optimizer returned no response." };
    }
}
