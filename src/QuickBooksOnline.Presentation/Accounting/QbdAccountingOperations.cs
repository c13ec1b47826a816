using System.Collections.Concurrent;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Accounting;
using Galtaro.Data.Dto.Jobs;
using Galtaro.Data.Dto.QuickBooksOnline;
using QuickBooksOnline.Presentation.QuickBooksDesktop.Qbd;

namespace QuickBooksOnline.Presentation.Accounting;

/// <summary>
/// The desktop's accounting seam.
///
/// It keeps EXACTLY the names and shapes the desktop already expects
/// (SendInvoicesAsync, GetJobAsync, ...) but the work is client-local: list a batch on this computer, build
/// the request with THIS company's customers/items/taxes/accounts, and run it through the shared engine.
/// Only the list reads Galtaro where the data lives there (orders, bill headers, payments); everything
/// QuickBooks is on this computer.
/// </summary>
public sealed class QbdAccountingOperations : IAccountingOperations
{
    private readonly IGaltaroClient ack;

    public QbdAccountingOperations(IGaltaroClient client) => this.ack = client;

    public IProgress<string>? Progress { get; set; }

    /// <summary>
    /// The desktop's dialog that asks which account to take the credit-card fee out of.
    /// </summary>
    public Func<IReadOnlyList<global::QuickBooksOnline.Presentation.QuickBooksDesktop.Qbd.QbdAccount>, int, Task<string>>? AskCcFeeAccount { get; set; }

    /// <summary>
    /// The QuickBooks Vendor that receives each tax agency's payments. Null unless the desktop sets it.
    /// </summary>
    public IReadOnlyDictionary<int, string>? TaxAgencyVendorIds { get; set; }

    /// <summary>Falls back to a no-op progress sink so nothing below has to null-check.</summary>
    private IProgress<string> Log => Progress ?? new Progress<string>(_ => { });

    /// <summary>The area that lists dtos and records results.</summary>
    private Galtaro.Api.Client.Areas.Accounting.AccountingArea Api => ack.GaltaroTenant.Accounting!;

    /// <summary>
    /// Jobs are client-local: a stage is listed and sent by this exact engine, so the run's own snapshot
    /// is already complete and is recorded here — there is nothing in flight to poll.
    /// </summary>
    private readonly ConcurrentDictionary<Guid, QuickBooksOnlineJobSnapshotDto> _jobs = new();

    public Task<QuickBooksOnlineJobSnapshotDto> GetJobAsync(Guid jobId)
    {
        // An id not recorded by this instance throws instead of returning an empty job, since
        // there is nothing in flight that could still appear.
        if (!_jobs.TryGetValue(jobId, out var job))
            throw new InvalidOperationException($"No QuickBooks Desktop job {jobId} on this computer.");

        return Task.FromResult(job);
    }

    /// <summary>
    /// QuickBooks Invoice: ensure the orders' customers, items and tax codes, then send the invoices.
    /// One list entry or invoice failing never sinks the others.
    /// </summary>
    public async Task<QuickBooksOnlineSendResponseDto> SendInvoicesAsync(QuickBooksOnlineSendRequestDto request)
    {
        // A null stage list means both stages, in order. A supplied list is cast straight to the
        // stage enum and only the two known values are acted on, so an unknown number is ignored.
        // An empty list runs nothing and still returns a job.
        var stages = request.Stages?.Select(s => (QboInvoiceSyncStageEnum)s).ToHashSet()
                     ?? [QboInvoiceSyncStageEnum.EnsureDependencies, QboInvoiceSyncStageEnum.Send];
        var snapshots = new List<QuickBooksOnlineJobStageSnapshotDto>();

        if (stages.Contains(QboInvoiceSyncStageEnum.EnsureDependencies))
        {
            var orders = await Api.GetQbdInvoicePayloadsAsync(
                new QuickBooksDesktopPayloadRequestDto(request.CompanyId, request.Ids));

            // Dependencies run before the send stage so the send finds this company's customers,
            // items and tax codes already in place. A failure here is recorded but doesn't stop
            // the send stage.
            snapshots.Add(await ListStageAsync(
                (byte)QboInvoiceSyncStageEnum.EnsureDependencies, "ResolveAtoms",
                request.CompanyId,
                customers: orders.Select(p => p.EntityId),
                items: orders.SelectMany(p => p.Details).Select(d => d.ProductCompanyId),
                taxCodes: orders.Select(p => p.TaxCodeCompanyId)));
        }

        if (stages.Contains(QboInvoiceSyncStageEnum.Send))
        {
            snapshots.Add(await SendStageAsync(
                (byte)QboInvoiceSyncStageEnum.Send, "SendInvoices", request.CompanyId,
                QbdSyncEngine.QbdSyncScope.Invoices, request.Ids, QuickBooksDesktopRecordKindEnum.Invoice));
        }

        return Finish(JobTypeEnum.QuickBooksOnlineInvoice, request.Ids, snapshots);
    }

    /// <summary>
    /// QuickBooks Bill: ensure the vendors and items, then send each bill. One failing bill never sinks
    /// the others.
    /// </summary>
    public async Task<QuickBooksOnlineSendResponseDto> SendBillsAsync(QuickBooksOnlineSendRequestDto request)
    {
        var stages = request.Stages?.Select(s => (QboBillSyncStageEnum)s).ToHashSet()
                     ?? [QboBillSyncStageEnum.EnsureDependencies, QboBillSyncStageEnum.Send];
        var snapshots = new List<QuickBooksOnlineJobStageSnapshotDto>();

        if (stages.Contains(QboBillSyncStageEnum.EnsureDependencies))
        {
            var bills = await Api.GetQbdBillPayloadsAsync(
                new QuickBooksDesktopPayloadRequestDto(request.CompanyId, request.Ids));

            // Bills pass no tax codes, so this stage never creates tax codes or tax agency
            // vendors.
            snapshots.Add(await ListStageAsync(
                (byte)QboBillSyncStageEnum.EnsureDependencies, "ResolveAtoms",
                request.CompanyId,
                vendors: bills.Select(p => p.EntityId),
                items: bills.SelectMany(p => p.Details).Select(d => d.ProductCompanyId)));
        }

        if (stages.Contains(QboBillSyncStageEnum.Send))
        {
            snapshots.Add(await SendStageAsync(
                (byte)QboBillSyncStageEnum.Send, "SendBills", request.CompanyId,
                QbdSyncEngine.QbdSyncScope.Bills, request.Ids, QuickBooksDesktopRecordKindEnum.Bill));
        }

        return Finish(JobTypeEnum.QuickBooksOnlineBill, request.Ids, snapshots);
    }

    /// <summary>
    /// QuickBooks Desktop Payment: ensure the customers, then send the payments.
    /// </summary>
    public async Task<QuickBooksOnlineSendResponseDto> SendPaymentsAsync(QuickBooksOnlineSendRequestDto request)
    {
        var stages = request.Stages?.Select(s => (QboPaymentSyncStageEnum)s).ToHashSet()
                     ?? [QboPaymentSyncStageEnum.EnsureDependencies, QboPaymentSyncStageEnum.Send];
        var snapshots = new List<QuickBooksOnlineJobStageSnapshotDto>();

        if (stages.Contains(QboPaymentSyncStageEnum.EnsureDependencies))
        {
            var payments = await Api.GetQbdPaymentPayloadsAsync(
                new QuickBooksDesktopPayloadRequestDto(request.CompanyId, request.Ids));

            // Payments only need their customers in place, so vendors, items and tax codes are
            // left empty.
            snapshots.Add(await ListStageAsync(
                (byte)QboPaymentSyncStageEnum.EnsureDependencies, "ResolveCustomers",
                request.CompanyId, customers: payments.Select(p => p.CustomerId)));
        }

        if (stages.Contains(QboPaymentSyncStageEnum.Send))
        {
            snapshots.Add(await SendStageAsync(
                (byte)QboPaymentSyncStageEnum.Send, "SendPayments", request.CompanyId,
                QbdSyncEngine.QbdSyncScope.Payments, request.Ids, QuickBooksDesktopRecordKindEnum.Payment));
        }

        return Finish(JobTypeEnum.QuickBooksOnlinePayment, request.Ids, snapshots);
    }

    /// <summary>
    /// Invoice: "Sincronizar QB" on one invoice — that invoice is sent on this computer's own QBW.
    /// </summary>
    public Task<QboSendOneResponseDto> SendOneInvoiceAsync(QboSendOneInvoiceRequestDto request)
        => SendOneAsync(request.CompanyId, request.OrderId,
            QbdSyncEngine.QbdSyncScope.Invoices, QuickBooksDesktopRecordKindEnum.Invoice);

    /// <summary>
    /// Bill: same, for one supplier invoice.
    /// </summary>
    public Task<QboSendOneResponseDto> SendOneBillAsync(QboSendOneBillRequestDto request)
        => SendOneAsync(request.CompanyId, request.PackingSlipId,
            QbdSyncEngine.QbdSyncScope.Bills, QuickBooksDesktopRecordKindEnum.Bill);

    /// <summary>Payment: the incomes screen needs no extra steps.</summary>
    public Task<QboSendOneResponseDto> SendOnePaymentAsync(QboSendOnePaymentRequestDto request)
        => SendOneAsync(request.CompanyId, request.PaymentId,
            QbdSyncEngine.QbdSyncScope.Payments, QuickBooksDesktopRecordKindEnum.Payment);

    private async Task<QboSendOneResponseDto> SendOneAsync(int companyId, int id,
        QbdSyncEngine.QbdSyncScope scope, QuickBooksDesktopRecordKindEnum kind)
    {
        try
        {
            // The single-record path goes through the same engine as the batch send, with a one-id
            // list, so both build the record the same way.
            var run = await QbdSyncEngine.RunSyncAsync(ack, companyId, scope, Log,
                askCcFeeAccount: AskCcFeeAccount, ids: [id]);

            // The engine can return results for other record kinds or other ids, so only the one
            // matching both kind and id counts. No match means the engine skipped the record
            // rather than failing it.
            var result = run.Results?.FirstOrDefault(r => r.Kind == kind && r.Id == id);
            return result is null
                ? new QboSendOneResponseDto(false, null,
                    "It wasn't sent: it's already been sent, is being sent, or is switched off for sending.", false)
                : new QboSendOneResponseDto(result.Success, result.TxnId, result.ErrorMessage,
                    false);
        }
        catch (Exception ex)
        {
            // Any exception from the engine becomes a failed response carrying its message, so the
            // caller always gets a dto back instead of an exception.
            return new QboSendOneResponseDto(false, null, ex.Message, false);
        }
    }

    /// <summary>
    /// "Sincronizar Clientes": make sure QuickBooks has each selected customer so its invoice can follow,
    /// and hand back the QuickBooks list id.
    /// </summary>
    public async Task<QboResolveCustomersResponseDto> ResolveCustomersAsync(QboResolveCustomersRequestDto request)
    {
        var summary = await QbdListWriter.EnsureAsync(ack, request.CompanyId,
            request.CustomerIds, [], [], Log);

        return new QboResolveCustomersResponseDto(request.CustomerIds.Select(id =>
        {
            // A customer with no result of kind Customer is taken to mean the list writer skipped
            // it because it has no accounting name. Every requested id still gets exactly one
            // entry back, in request order.
            var result = summary.Results.FirstOrDefault(x => x.Kind == QuickBooksDesktopListKindEnum.Customer && x.Id == id);
            return result is not null
                ? new QboCustomerResolveResultDto(id, result.Success, result.ListId, result.ErrorMessage)
                : new QboCustomerResolveResultDto(id, false, null,
                    "This customer has no accounting name, so it can't be sent to QuickBooks. Open it and save it to set one.");
        }).ToList());
    }

    /// <summary>Bill: make sure that supplier is listed in this computer's own QBW.</summary>
    public async Task<QboResolveResponseDto> ResolveBillVendorAsync(QboResolveVendorRequestDto request)
    {
        var summary = await QbdListWriter.EnsureAsync(ack, request.CompanyId, [], [request.VendorId], [], Log);
        var result = summary.Results.FirstOrDefault(x => x.Kind == QuickBooksDesktopListKindEnum.Vendor && x.Id == request.VendorId);

        // No supplier result for the id is reported as the vendor being missing in Galtaro, with
        // no list id.
        return result is null
            ? new QboResolveResponseDto(false, null, "The vendor couldn't be found in Galtaro.")
            : new QboResolveResponseDto(result.Success, result.ListId, result.ErrorMessage);
    }

    /// <summary>One shared-list stage: make the missing ones in THIS company's QBW. The desktop reaches the
    /// QBW only on its own computer, so it's the one that must run it.</summary>
    private async Task<QuickBooksOnlineJobStageSnapshotDto> ListStageAsync(byte stage, string name,
        int companyId,
        IEnumerable<int>? customers = null, IEnumerable<int>? vendors = null, IEnumerable<int>? items = null,
        IEnumerable<int>? taxCodes = null)
    {
        var started = DateTime.UtcNow;

        try
        {
            // Ids of zero or below are dropped and repeats collapsed before the list writer runs,
            // so an order with no tax code or a detail with no product never becomes a lookup. For
            // example, customers 5, 5, 0, 7 become 5, 7.
            var summary = await QbdListWriter.EnsureAsync(ack, companyId,
                (customers ?? []).Where(id => id > 0).Distinct().ToList(),
                (vendors ?? []).Where(id => id > 0).Distinct().ToList(),
                (items ?? []).Where(id => id > 0).Distinct().ToList(),
                Log,
                taxCodeIds: (taxCodes ?? []).Where(id => id > 0).Distinct().ToList(),
                taxAgencyVendorIds: TaxAgencyVendorIds);

            // Only failed results become JobFailure entries. Successful results count as
            // processed, so processed plus failed equals the number of results the list writer
            // returned.
            var failures = summary.Results
                .Where(r => !r.Success)
                .Select(r => new JobFailure(r.Id, null, name, r.ErrorMessage ?? "QuickBooks rejected it."))
                .ToList();

            // A stage with results is never marked Failed here. Failed is reserved for a stage
            // that threw.
            return Stage(stage, name, started, summary.Results.Count(r => r.Success), failures);
        }
        catch (Exception ex)
        {
            // One stage blowing up must fail that stage, never the whole screen.
            return new QuickBooksOnlineJobStageSnapshotDto(stage, name, JobStageStatusEnum.Failed,
                started, DateTime.UtcNow, 0, 0, ex.Message, []);
        }
    }

    /// <summary>The real send stage, local: list the batch on this computer and write it with THIS
    /// company's catalog through the shared engine, so a button and Send can never build a record
    /// differently.</summary>
    private async Task<QuickBooksOnlineJobStageSnapshotDto> SendStageAsync(byte stage, string name,
        int companyId, QbdSyncEngine.QbdSyncScope scope, IReadOnlyList<int> ids,
        QuickBooksDesktopRecordKindEnum kind)
    {
        var started = DateTime.UtcNow;

        try
        {
            var run = await QbdSyncEngine.RunSyncAsync(ack, companyId, scope, Log,
                askCcFeeAccount: AskCcFeeAccount, ids: ids);
            // A null result list is treated as empty, so the stage reports zero processed and
            // Succeeded. Only records of this stage's kind are counted.
            var results = (run.Results ?? Array.Empty<QuickBooksDesktopSyncResultItemDto>())
                .Where(r => r.Kind == kind).ToList();

            var failures = results.Where(r => !r.Success)
                .Select(r => new JobFailure(r.Id, null, name, r.ErrorMessage ?? "QuickBooks rejected it."))
                .ToList();

            return Stage(stage, name, started, results.Count(r => r.Success), failures);
        }
        catch (Exception ex)
        {
            // One stage blowing up fails that stage, never the whole screen.
            return new QuickBooksOnlineJobStageSnapshotDto(stage, name, JobStageStatusEnum.Failed,
                started, DateTime.UtcNow, 0, 0, ex.Message, []);
        }
    }

    /// <summary>
    /// Zero failures means Succeeded. Any failure means PartiallySucceeded, even when every record
    /// failed and processed is 0.
    /// </summary>
    private static QuickBooksOnlineJobStageSnapshotDto Stage(byte stage, string name, DateTime started,
        int processed, IReadOnlyList<JobFailure> failures) =>
        new(stage, name,
            failures.Count == 0 ? JobStageStatusEnum.Succeeded : JobStageStatusEnum.PartiallySucceeded,
            started, DateTime.UtcNow, processed, failures.Count, null, failures);

    /// <summary>
    /// Records the finished run on this computer and hands back the dto the screen reads. The response
    /// ALWAYS carries Ids — including when nothing was sent. The overall status is
    /// Failed > PartiallySucceeded > Succeeded.
    /// </summary>
    private QuickBooksOnlineSendResponseDto Finish(JobTypeEnum type, IReadOnlyList<int> ids,
        List<QuickBooksOnlineJobStageSnapshotDto> stages)
    {
        var jobId = Guid.NewGuid();
        // Overall status picks the worst stage: any Failed stage makes the run Failed, else any
        // PartiallySucceeded makes it PartiallySucceeded. With no stages at all (an empty stage
        // list in the request), the run reports Succeeded.
        var status = stages.Any(s => s.Status == JobStageStatusEnum.Failed) ? JobStageStatusEnum.Failed
            : stages.Any(s => s.Status == JobStageStatusEnum.PartiallySucceeded) ? JobStageStatusEnum.PartiallySucceeded
            : JobStageStatusEnum.Succeeded;

        // Only a stage that threw carries ErrorsJson. Per-record failures leave it null, so a
        // partial run has no raw error at the job level.
        var firstRawError = stages.Select(s => s.ErrorsJson).FirstOrDefault(e => !string.IsNullOrEmpty(e));

        // The snapshot is stored under a fresh id in this instance's map only. GetJobAsync can
        // find it only through this same object, and nothing is ever removed.
        _jobs[jobId] = new QuickBooksOnlineJobSnapshotDto(
            jobId, type, status, DateTime.UtcNow, DateTime.UtcNow, firstRawError, stages);

        // The response always echoes the requested ids, even when no stage ran or every stage
        // failed. The third argument is always empty.
        return new QuickBooksOnlineSendResponseDto(jobId, ids, []);
    }
}
