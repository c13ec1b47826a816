using Galtaro.Data.Dto.Orders.Actions;

namespace Galtaro.Shell.Services.Orders;

/// <summary>
/// Supplies the Order Actions workflow config
/// (see <see cref="OrderActionConfigDto"/>).
/// </summary>
public interface IOrderActionsConfigService
{
    /// <summary>Returns the action config.</summary>
    ValueTask<IReadOnlyList<OrderActionConfigDto>> GetActionsAsync(CancellationToken ct = default);
}
