using System.Collections.Immutable;
using Galtaro.Data.Dto.Jobs;
using Galtaro.Data.Dto.QuickBooksOnline;
using Microsoft.Extensions.Logging;
using QuickBooksOnline.Presentation.Cleanup;
using QuickBooksOnline.Presentation.Shared;

namespace QuickBooksOnline.Presentation.InvoiceSend;

// The invoice model's refresh, customer resolve and load size as its view model and view call them, the names
// the other model pieces call the resolve steps by, the bulk send and the job poll (the same send and poll as
// BillSendModel's and PaymentSendModel's).
public partial record InvoiceSendModel
{
    /// <summary>Reloads the preflight: invoices, customers, items and tax codes to resolve.</summary>
    public ValueTask RefreshAsync(CancellationToken ct = default) => LoadInvoiceRowsAsync(ct);

    /// <summary>Resolves every customer of the loaded invoices (after the renames the user picked).</summary>
    public Task ResolveCustomersAsync(CancellationToken ct = default) => RefreshCustomersAsync(ct);

    public async ValueTask SetLoadTakeAsync(int take, CancellationToken ct = default)
    {
        if (await LoadTake == take)
        {
            return;
        }

        await LoadTake.SetAsync(take, ct);
        await RefreshAsync(ct);
    }

    /// <summary>
    /// Sends every loaded invoice that has Send on as one server job; the status panel follows the
    /// job and the list is reloaded once the job is accepted.
    /// </summary>
    public async Task<Guid?> SendInvoicesAsync(CancellationToken ct = default)
    {
        var loaded = await InvoiceRows;
        if (loaded is null || loaded.Count == 0)
        {
            return null;
        }

        var companyId = _companyContext.ActiveCompanyId;
        if (companyId is null)
        {
            return null;
        }

        var orderIds = loaded.Where(i => i.SendToAccounting).Select(i => i.OrderId).ToList();
        if (orderIds.Count == 0)
        {
            await ErrorMessage.UpdateAsync(_ => "Every invoice has Send switched off — turn at least one on.", ct);
            return null;
        }

        Guid? jobId = null;
        await IsSending.SetAsync(true, ct);
        await ErrorMessage.UpdateAsync(_ => null, ct);
        await LastSendSummary.UpdateAsync(_ => null, ct);
        var entry = AddActivity($"Sending {orderIds.Count} invoice(s) to QuickBooks...");
        try
        {
            var response = await _client.GaltaroTenant.QuickBooksOnline.SendInvoicesAsync(
                new QuickBooksOnlineSendRequestDto(companyId.Value, orderIds, _appInstance.InstanceId));

            await CurrentJobId.SetAsync(response.JobId, ct);
            var summary = FormatSendSummary(response);
            await LastSendSummary.UpdateAsync(_ => summary, ct);
            entry.Status = ActivityEntryStatus.Completed;
            entry.Text = summary;
            await SendCompleted.SetAsync(true, ct);
            jobId = response.JobId;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "QBO invoice send failed");
            await ErrorMessage.UpdateAsync(_ => ex.Message, ct);
            entry.Status = ActivityEntryStatus.Error;
            entry.Text = $"Send failed: {ex.Message}";
        }
        finally
        {
            await IsSending.SetAsync(false, ct);
        }

        return jobId;
    }

    private static string FormatSendSummary(QuickBooksOnlineSendResponseDto r)
    {
        var claimed = r.ClaimedIds.Count;
        var skipped = r.AlreadyInFlightIds.Count;
        if (claimed == 0)
        {
            return $"Nothing claimed — {skipped} already in flight or no longer eligible.";
        }

        return skipped == 0
            ? $"Sent {claimed} invoice{(claimed == 1 ? "" : "s")} to QuickBooks."
            : $"Sent {claimed}; {skipped} skipped (already in flight or no longer eligible).";
    }

    /// <summary>Runs one resolve stage (items, tax codes) as a server job and applies its outcome to the rows.</summary>
    private Task RunResolveAsync<TRow>(
        IState<bool> flag,
        IState<ImmutableList<TRow>> rowsState,
        string kind,
        QboInvoiceSyncStageEnum stage,
        IReadOnlyList<int>? itemScope,
        CancellationToken ct)
        where TRow : IQboResolvableRow
        => ResolveWithConfirmAsync(rowsState, itemScope, flag, kind, stage, ct);

    /// <summary>Marks the invoices a finished stage unblocked (customer, tax code or items ready).</summary>
    private Task ReconcileInvoiceBlockersAsync(QboInvoiceSyncStageEnum stage, CancellationToken ct)
        => ApplyStageReadyFlagsAsync(stage);

    /// <summary>Applies the Group-item fixes the user chose before the items are resolved.</summary>
    private async Task ApplyBundleLinkChoicesAsync(int companyId, IReadOnlyList<int>? itemScope, CancellationToken ct)
        => await ResolveBundleUnlinkAsync(itemScope, companyId);

    /// <summary>
    /// Polls the job every 2 s until it leaves the running state; gives up after about four hours
    /// and returns null so the caller can report "still running".
    /// </summary>
    private async Task<QuickBooksOnlineJobSnapshotDto?> PollJobUntilDoneAsync(Guid jobId, CancellationToken ct)
    {
        for (var attempt = 0; attempt < 7_200; attempt++)
        {
            var snapshot = await _client.GaltaroTenant.QuickBooksOnline.GetJobAsync(jobId);
            if (snapshot is { Status: not JobStageStatusEnum.Running })
            {
                return snapshot;
            }

            await Task.Delay(2000, ct);
        }

        return null;
    }
}
