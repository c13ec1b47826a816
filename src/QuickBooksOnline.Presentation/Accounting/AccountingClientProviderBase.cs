/*
 * Counts and collects pending accounting records for any provider by fetching the unsent and
 * previously failed candidates for a company and send kind, then merging their ids without
 * duplicates. GetPendingCountAsync and subclasses both go through CollectIdsAsync, so the pending
 * count and the records a subclass checks come from the same id set. Subclasses supply the
 * provider identity, preflight, send and UI views.
 */
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Accounting;
using Galtaro.Data.Dto.Accounting.Enums;

namespace QuickBooksOnline.Presentation.Accounting;

/// <summary>Shared logic that works for every provider: counting pending records and
/// gathering pending ids (unsent + previously-failed) for a send.</summary>
public abstract class AccountingClientProviderBase : IAccountingClientProvider
{
    /// <summary>
    /// Gives CollectIdsAsync and subclasses access to the tenant accounting endpoints.
    /// </summary>
    protected readonly IGaltaroClient Client;

    protected AccountingClientProviderBase(IGaltaroClient client) => Client = client;

    public abstract AccountingProviderTypeEnum ProviderType { get; }
    public abstract AccountingExecutionModelEnum ExecutionModel { get; }

    public async Task<int> GetPendingCountAsync(int companyId, AccountingSendKind kind, CancellationToken ct = default)
    {
        // The count is taken after duplicates are removed, so a record that is both unsent and
        // failed counts once.
        var ids = await CollectIdsAsync(companyId, kind);
        return ids.Count;
    }

    public abstract Task<string?> PreflightMessageAsync(int companyId, AccountingSendKind kind, CancellationToken ct = default);
    public abstract Task<AccountingSendSummary> SendAsync(int companyId, AccountingSendKind kind, IProgress<string>? progress, CancellationToken ct = default);
    public abstract Microsoft.UI.Xaml.UIElement CreateConnectionView();
    public abstract Microsoft.UI.Xaml.UIElement CreateCleanupView(int? companyId);

    protected async Task<List<int>> CollectIdsAsync(int companyId, AccountingSendKind kind)
    {
        var area = Client.GaltaroTenant.Accounting;
        // This limit applies to each request, so one kind can yield up to 1000 ids. For example,
        // 500 unsent and 500 failed ids with 20 in common give 980.
        const int MaxPerBatch = 500;
        switch (kind)
        {
            case AccountingSendKind.Bills:
                {
                    var unsent = await area.GetBillCandidatesAsync(companyId, AccountingCandidateFilterEnum.Unsent, MaxPerBatch);
                    var failed = await area.GetBillCandidatesAsync(companyId, AccountingCandidateFilterEnum.Failed, MaxPerBatch);
                    return Union(unsent, failed, c => c.PackingSlipId);
                }
            case AccountingSendKind.Invoices:
                {
                    var unsent = await area.GetInvoiceCandidatesAsync(companyId, AccountingCandidateFilterEnum.Unsent, MaxPerBatch);
                    var failed = await area.GetInvoiceCandidatesAsync(companyId, AccountingCandidateFilterEnum.Failed, MaxPerBatch);
                    return Union(unsent, failed, c => c.OrderId);
                }
            // Any kind other than Bills or Invoices is treated as Payments.
            default:
                {
                    var unsent = await area.GetPaymentCandidatesAsync(companyId, AccountingCandidateFilterEnum.Unsent, MaxPerBatch);
                    var failed = await area.GetPaymentCandidatesAsync(companyId, AccountingCandidateFilterEnum.Failed, MaxPerBatch);
                    return Union(unsent, failed, c => c.PaymentId);
                }
        }
    }

    /// <summary>
    /// Unsent ids come before failed ids, and repeated ids are dropped. For example, unsent [3,5]
    /// and failed [5,8] give the three ids 3, 5 and 8.
    /// </summary>
    private static List<int> Union<T>(List<T> unsent, List<T> failed, Func<T, int> id) =>
        unsent.Select(id).Concat(failed.Select(id)).Distinct().ToList();
}
