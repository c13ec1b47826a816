using Microsoft.Extensions.Logging;

namespace QuickBooksOnline.Presentation.Shared;

/// <summary>
/// Runs the resolve in CHUNKS with per-chunk progress. See <see cref="ChunkSize"/> for why this is
/// chunked.
/// </summary>
internal static class QboCustomerResolveRunner
{
    /// <summary>
    /// How many customers are resolved per server round trip. Each chunk runs against QuickBooks in
    /// turn, so this sets how often the screen refreshes and how quickly a failure stops the rest.
    /// </summary>
    internal const int ChunkSize = 100;

    /// <summary>
    /// The rows of every chunk after a failure get this message, so a retry can tell them apart
    /// from rows that were sent and failed.
    /// </summary>
    private const string NotAttemptedMessage =
        "Not sent: an earlier batch failed. Click Resolve Customers again to continue.";

    public static async Task RunAsync(
        Galtaro.Api.Client.Infrastructure.IGaltaroClient client,
        int companyId,
        IReadOnlyList<QboCustomerRow> customers,
        Cleanup.ActivityEntry entry,
        Microsoft.Extensions.Logging.ILogger logger,
        CancellationToken ct)
    {
        var created = 0;
        var linked = 0;
        var updated = 0;
        var existed = 0;
        Exception? failure = null;

        // Fixed-size chunks, sent one after another.
        var chunks = customers.Chunk(ChunkSize).ToList();
        // An empty customer list gives no chunks, so the run ends at once as a success that
        // resolved zero customers.
        for (var i = 0; i < chunks.Count; i++)
        {
            var chunk = chunks[i];

            // After the first failure no later chunk is sent; each one only gets its rows marked
            // as not attempted.
            if (failure is not null)
            {
                // An earlier batch already failed, so don't attempt this one. Its rows were never
                // sent, so they genuinely aren't resolved: say so plainly and leave them unresolved.
                foreach (var c in chunk) { c.IsResolving = false; c.ErrorMessage = NotAttemptedMessage; }
                continue;
            }

            // The old error is cleared before the call, so a row that resolves this time shows no
            // message from an earlier attempt.
            foreach (var c in chunk) { c.ErrorMessage = null; c.IsResolving = true; }

            // Shown before the call rather than after, so the entry shows what is being worked on
            // through a long call.
            entry.Log($"Resolving {chunk[0].CustomerId}-{chunk[^1].CustomerId}…");

            try
            {
                var result = await client.GaltaroTenant.QuickBooksOnline.ResolveCustomersAsync(
                    new Galtaro.Data.Dto.QuickBooksOnline.QboResolveCustomersRequestDto
                    {
                        CompanyId = companyId,
                        CustomerIds = chunk.Select(c => c.CustomerId).ToList()
                    }, ct);
                // ToDictionary throws if the server returns the same customer twice; that
                // exception lands in the general catch and the chunk is reconciled like any
                // failure.
                var byId = result.Results.ToDictionary(r => r.CustomerId);
                foreach (var c in chunk)
                {
                    c.IsResolving = false;
                    // A customer the server left out of the results counts toward no total.
                    if (!byId.TryGetValue(c.CustomerId, out var r))
                    {
                        Notify.Warning(
                            $"Customer {c.CustomerId} came back without a result and still needs action.");
                        // No result means no conclusion: the row stays unresolved and needs attention.
                        c.IsNotInQuickBooks = false;
                        c.IsResolved = false;
                        c.ErrorMessage =
                            $"Customer {c.CustomerId} came back without a result and still needs action.";
                        continue;
                    }
                    // NotMatched and any other outcome count toward no total, so the four totals
                    // can add up to fewer than the customers sent.
                    switch (r.Outcome)
                    {
                        case Galtaro.Data.Dto.QuickBooksOnline.QboCustomerResolveOutcomesEnum.Created: created++; break;
                        case Galtaro.Data.Dto.QuickBooksOnline.QboCustomerResolveOutcomesEnum.Linked: linked++; break;
                        case Galtaro.Data.Dto.QuickBooksOnline.QboCustomerResolveOutcomesEnum.Updated: updated++; break;
                        case Galtaro.Data.Dto.QuickBooksOnline.QboCustomerResolveOutcomesEnum.AlreadyResolved: existed++; break;
                    }
                    // Settle the row's state as soon as its result is known.
                    c.IsNotInQuickBooks =
                        r.Outcome == Galtaro.Data.Dto.QuickBooksOnline.QboCustomerResolveOutcomesEnum.NotMatched;
                    // Only these four outcomes resolve a row; NotMatched and any other outcome
                    // leave it unresolved.
                    c.IsResolved =
                        r.Outcome == Galtaro.Data.Dto.QuickBooksOnline.QboCustomerResolveOutcomesEnum.Created
                        || r.Outcome == Galtaro.Data.Dto.QuickBooksOnline.QboCustomerResolveOutcomesEnum.Linked
                        || r.Outcome == Galtaro.Data.Dto.QuickBooksOnline.QboCustomerResolveOutcomesEnum.Updated
                        || r.Outcome == Galtaro.Data.Dto.QuickBooksOnline.QboCustomerResolveOutcomesEnum.AlreadyResolved;
                }
            }
            catch (OperationCanceledException ex)
                when (ct.IsCancellationRequested)
            {
                // This branch only runs when our own token asked for the cancel; a cancellation
                // from anywhere else falls to the general catch and is treated as a failure.
                failure = ex;
                // Rows in this chunk keep whatever error they had and are not reconciled, and
                // later chunks are not touched at all because of the break.
                foreach (var c in chunk) { c.IsResolving = false; }
                // Stop cleanly rather than marking the whole range failed. The server keeps what it
                // already resolved.
                entry.Log("Cancelled.", Cleanup.ActivityEntryKind.Warning);
                break;
            }
            catch (Exception ex)
            {
                // Only the first customer is logged, as the chunk is identified by where it
                // starts.
                logger.LogWarning(ex, "Failed to resolve chunk starting at customer {CustomerId}", chunk[0].CustomerId);
                failure = ex;
                // The errored count is not used; only the rows found already resolved are added to
                // the totals.
                var (resolved, errored) = await ReconcileFailedChunkAsync(client, chunk, ex, logger);
                // Rows the re-read shows finished are counted as already resolved, because the
                // outcome that resolved them is not known.
                existed += resolved;
                entry.Log(
                    $"Customer {chunk[0].CustomerId}: {ex.Message}" + (resolved > 0 ? $" ({resolved} already resolved)" : ""),
                    Cleanup.ActivityEntryKind.Failure);
                // Carrying on lets every later chunk be marked not attempted by the check at the
                // top of the loop.
                continue;
            }

            // Progress so far, after this chunk's results are in.
            entry.Log($"Customers {chunk[0].CustomerId}-{chunk[^1].CustomerId}: " +
                      $"{created} created, {linked} linked, {updated} updated, {existed} already resolved", Cleanup.ActivityEntryKind.Success);
        }

        // A failure or a cancel marks the whole entry as Failed, even when most chunks went
        // through.
        if (failure is not null)
        {
            entry.State.Value = Cleanup.ActivityEntryState.Failed;
            entry.Done.Value = $"Stopped: {failure.Message}";
            Notify.Error($"Customer resolve stopped: {failure.Message}");
        }
        else
        {
            entry.State.Value = Cleanup.ActivityEntryState.Success;
            // The count is every customer passed in, including rows that came back NotMatched or
            // with no result.
            entry.Done.Value =
                $"Resolved {customers.Count} customers: {created} created, {linked} linked, {updated} updated, {existed} already resolved";
            Notify.Success($"Customer resolve finished: {created} created, {linked} linked, {updated} updated, {existed} already resolved");
        }
    }

    /// <summary>
    /// Re-reads server state for a chunk whose request threw, instead of marking the whole chunk
    /// Failed wholesale.
    /// </summary>
    /// <remarks>
    /// The exception may land with part of the chunk already resolved on the server. Any member the
    /// server now reports as needing neither a create nor an update is marked resolved; everything
    /// else gets the failure's message.
    ///
    /// A failed read, or a row that came back still needing work, keeps the error.
    /// </remarks>
    private static async Task<(int Resolved, int Errored)> ReconcileFailedChunkAsync(
        Galtaro.Api.Client.Infrastructure.IGaltaroClient client,
        IReadOnlyList<QboCustomerRow> chunk,
        Exception failure,
        Microsoft.Extensions.Logging.ILogger logger)
    {
        // Stays null when the read throws, and then every row in the chunk keeps the error.
        Dictionary<int, Galtaro.Data.Dto.QuickBooksOnline.QboCustomerSyncStateDto>? stateById = null;
        try
        {
            var states = await client.GaltaroTenant.QuickBooksOnline.GetCustomerSyncStateAsync(
                new Galtaro.Data.Dto.QuickBooksOnline.QboCustomerSyncStateRequestDto(
                    chunk.Select(c => c.CustomerId).ToList()));
            // The same duplicate-key rule applies here: a repeated customer throws and is caught
            // as a read failure.
            stateById = states.ToDictionary(s => s.CustomerId);
        }
        catch (Exception readEx)
        {
            // A read failure leaves this chunk's outcome unknown, so every member keeps the failure.
            logger.LogWarning(readEx, "Could not re-read customer state after a failed resolve chunk");
        }

        var resolved = 0;
        var errored = 0;
        foreach (var c in chunk)
        {
            c.IsResolving = false;
            // A customer missing from the re-read keeps the error, the same as a failed read.
            if (stateById is not null
                && stateById.TryGetValue(c.CustomerId, out var state)
                && !state.NeedsCreate
                && !state.NeedsUpdate)
            {
                // ErrorMessage is left as it is, but it was cleared before the chunk was sent.
                c.IsResolved = true;
                resolved++;
            }
            else
            {
                c.ErrorMessage = failure.Message;
                errored++;
            }
        }
        return (resolved, errored);
    }
}
