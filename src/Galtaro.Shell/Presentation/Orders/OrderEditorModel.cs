/*
 * Holds the state behind an order editor: the loaded order, a saving flag, a loading flag, and an
 * error title and message. LoadOrderAsync fills Order from the tenant order client. PatchAsync,
 * PostAsync and UnpostAsync then act on the current order's Id and replace Order with what the
 * server returns. Each operation clears the error pair before calling the client and sets both on
 * failure, so only the latest operation's error is shown.
 */
namespace Galtaro.Shell.Presentation.Orders;

using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Orders;

public partial record OrderEditorModel
{
    private readonly IGaltaroClient _client;

    public OrderEditorModel(IGaltaroClient client)
    {
        _client = client;
    }

    /// <summary>
    /// Starts as null, meaning no order is loaded; the write methods check for this and return
    /// early before any request.
    /// </summary>
    public IState<OrderInformationDto> Order => State<OrderInformationDto>.Value(this, () => default);
    public IState<string?> LastErrorTitle  => State<string?>.Value(this, () => default);
    public IState<string?> LastError => State<string?>.Value(this, () => default);
    public IState<bool> IsSaving => State<bool>.Value(this, () => false);
    public IState<bool> IsLoading => State<bool>.Value(this, () => false);

    /// <summary>
    /// A null, zero or negative id clears the order with no request and leaves IsLoading untouched;
    /// orderId 0, for example, just leaves Order null.
    /// </summary>
    public async ValueTask LoadOrderAsync(int? orderId, CancellationToken ct = default)
    {
        await LastError.UpdateAsync(_ => null, ct);
        await LastErrorTitle.UpdateAsync(_ => null, ct);

        if (orderId is not { } id || id <= 0)
        {
            await Order.UpdateAsync(_ => null, ct);
            return;
        }

        try
        {
            await IsLoading.SetAsync(true, ct);
            // Cleared before the fetch so a previously loaded order is not shown while the new one
            // loads or after the fetch fails.
            await Order.UpdateAsync(_ => null, ct);

            OrderInformationDto dto = await _client.GaltaroTenant.Order.GetOrderAsync(id);

            await Order.UpdateAsync(_ => dto, ct);
        }
        catch (Exception ex)
        {
            // Exceptions from the fetch become the error pair instead of propagating, and the
            // finally block still resets IsLoading.
            await LastErrorTitle.UpdateAsync(_ => "Couldn't load order", ct);
            await LastError.UpdateAsync(_ => ex.Message, ct);
        }
        finally
        {
            await IsLoading.SetAsync(false, ct);
        }
    }

    public async ValueTask PatchAsync(OrderPatchRequestDto patch, CancellationToken ct = default)
    {
        // Awaiting the state reads its current value; with no order loaded, the flags and errors
        // are left as they were.
        OrderInformationDto? current = await Order;
        if (current is null) return;

        try
        {
            await IsSaving.SetAsync(true, ct);
            await LastError.UpdateAsync(_ => null, ct);
            await LastErrorTitle.UpdateAsync(_ => null, ct);

            OrderInformationDto? updated = await _client.GaltaroTenant.Order.PatchOrderAsync(current.Id, patch);
            // A null reply keeps the current order instead of clearing it.
            if (updated is not null)
            {
                await Order.UpdateAsync(_ => updated, ct);
            }
        }
        catch (Exception ex)
        {
            await LastErrorTitle.UpdateAsync(_ => "Save failed", ct);
            await LastError.UpdateAsync(_ => ex.Message, ct);
        }
        finally
        {
            await IsSaving.SetAsync(false, ct);
        }
    }

    public async ValueTask<bool> PostAsync(CancellationToken ct = default)
    {
        OrderInformationDto? current = await Order;
        if (current is null) return false;

        try
        {
            await IsSaving.SetAsync(true, ct);
            await LastError.UpdateAsync(_ => null, ct);
            await LastErrorTitle.UpdateAsync(_ => null, ct);

            OrderPostResultDto result = await _client.GaltaroTenant.Order.PostOrderAsync(current.Id);
            if (!result.Success)
            {
                // A rejected post joins its error list into one message, so errors A and B become
                // "A · B"; Order stays unchanged and false is returned.
                string errorJoined = string.Join(" · ", result.Errors);

                await LastErrorTitle.UpdateAsync(_ => "Post failed", ct);
                await LastError.UpdateAsync(_ => errorJoined, ct);

                return false;
            }

            // A successful result with no order still returns true and keeps the order already
            // shown.
            if (result.Order is not null)
            {
                OrderInformationDto newOrder = result.Order;
                await Order.UpdateAsync(_ => newOrder, ct);
            }

            return true;
        }
        catch (Exception ex)
        {
            await LastErrorTitle.UpdateAsync(_ => "Post failed", ct);
            await LastError.UpdateAsync(_ => ex.Message, ct);

            return false;
        }
        finally
        {
            // Runs on every path, including the early false returns, so the saving flag is cleared
            // after each attempt.
            await IsSaving.SetAsync(false, ct);
        }
    }

    /// <summary>
    /// Mirrors PostAsync against the unpost call, with its own failure title and the same
    /// true/false result.
    /// </summary>
    public async ValueTask<bool> UnpostAsync(CancellationToken ct = default)
    {
        OrderInformationDto? current = await Order;
        if (current is null) return false;

        try
        {
            await IsSaving.SetAsync(true, ct);
            await LastError.UpdateAsync(_ => null, ct);
            await LastErrorTitle.UpdateAsync(_ => null, ct);

            OrderPostResultDto result = await _client.GaltaroTenant.Order.UnpostOrderAsync(current.Id);
            if (!result.Success)
            {
                string errorJoined = string.Join(" · ", result.Errors);

                await LastErrorTitle.UpdateAsync(_ => "Unpost failed", ct);
                await LastError.UpdateAsync(_ => errorJoined, ct);

                return false;
            }

            if (result.Order is not null)
            {
                OrderInformationDto newOrder = result.Order;
                await Order.UpdateAsync(_ => newOrder, ct);
            }

            return true;
        }
        catch (Exception ex)
        {
            await LastErrorTitle.UpdateAsync(_ => "Unpost failed", ct);
            await LastError.UpdateAsync(_ => ex.Message, ct);

            return false;
        }
        finally
        {
            await IsSaving.SetAsync(false, ct);
        }
    }
}
