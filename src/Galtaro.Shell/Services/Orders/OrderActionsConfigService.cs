/*
 * Caches the order-action registry for the client session. Concurrent callers are serialized on a
 * one-slot semaphore, and the cache is cleared on session reset.
 */
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Orders.Actions;
using Galtaro.Shell.Services.Session;

namespace Galtaro.Shell.Services.Orders;

/// <summary>
/// Loads the order-action registry once per client session. If the call fails, or returns
/// nothing, an empty list is returned and nothing is cached, so the next call tries again.
/// </summary>
public sealed class OrderActionsConfigService : IOrderActionsConfigService, ISessionScoped
{
    private readonly IGaltaroClient _client;
    private IReadOnlyList<OrderActionConfigDto>? _actions;
    private readonly SemaphoreSlim _gate = new(1, 1);

    public OrderActionsConfigService(IGaltaroClient client)
    {
        _client = client;
    }

    public async ValueTask<IReadOnlyList<OrderActionConfigDto>> GetActionsAsync(CancellationToken ct = default)
    {
        // Lock-free fast path. Once a non-empty list is cached, callers never touch the semaphore.
        if (_actions is not null)
        {
            return _actions;
        }

        await _gate.WaitAsync(ct);
        try
        {
            // Checked again under the gate, because another caller may have filled the cache while
            // this one waited.
            if (_actions is not null)
            {
                return _actions;
            }

            List<OrderActionConfigDto>? loaded;
            try
            {
                // The token only bounds the wait for the gate. It isn't passed to this call.
                loaded = await _client.GaltaroTenant.Order.GetOrderActionsAsync();
            }
            catch (Exception)
            {
                return Array.Empty<OrderActionConfigDto>();
            }

            loaded ??= new List<OrderActionConfigDto>();
            // An empty or null result isn't cached, so a registry that later gains actions is
            // fetched again.
            if (loaded.Count > 0)
            {
                _actions = loaded;
            }
            return loaded;
        }
        finally
        {
            _gate.Release();
        }
    }

    public ValueTask ResetSessionAsync(CancellationToken ct = default)
    {
        // The next GetActionsAsync call fetches from the API again.
        _actions = null;
        return ValueTask.CompletedTask;
    }
}
