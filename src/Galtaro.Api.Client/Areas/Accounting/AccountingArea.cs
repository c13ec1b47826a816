/*
 * Wraps the tenant API's accounting endpoints in typed async calls. Each call forwards a relative
 * path, and a request body where needed, to the GET or POST helpers of GaltaroTenantAreaBase,
 * which is built with the client and the name "accounting". The methods keep no state of their own
 * and return the helpers' tasks directly, so error handling and deserialization happen there.
 * Candidate lookups pass their filters in the query string. Send and QuickBooks Desktop calls post
 * a DTO body, and a few QuickBooks reads take only a company id.
 */
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Accounting;
using Galtaro.Data.Dto.Accounting.QuickBooks;

namespace Galtaro.Api.Client.Areas.Accounting;

public class AccountingArea : GaltaroTenantAreaBase
{
    public AccountingArea(IAuthenticatedWebClient client) : base(client, "accounting") { }

    #region Provider

    public Task<AccountingProviderInfoDto> GetProviderAsync() =>
        GetAsync<AccountingProviderInfoDto>("provider");

    #endregion

    #region Candidates

    /// <summary>
    /// The query is built by string interpolation, so the enum is sent by its name. Called with no
    /// arguments, this requests invoices/candidates?companyId=0&amp;filter=Pending&amp;take=200.
    /// The bill and payment lookups below use the same defaults and the same query shape.
    /// </summary>
    public Task<List<AccountingInvoiceCandidateDto>> GetInvoiceCandidatesAsync(
        int companyId = 0,
        AccountingCandidateFilterEnum filter = AccountingCandidateFilterEnum.Pending,
        int take = 200) =>
        GetAsync<List<AccountingInvoiceCandidateDto>>($"invoices/candidates?companyId={companyId}&filter={filter}&take={take}");

    public Task<List<AccountingBillCandidateDto>> GetBillCandidatesAsync(
        int companyId = 0,
        AccountingCandidateFilterEnum filter = AccountingCandidateFilterEnum.Pending,
        int take = 200) =>
        GetAsync<List<AccountingBillCandidateDto>>($"bills/candidates?companyId={companyId}&filter={filter}&take={take}");

    public Task<List<AccountingPaymentCandidateDto>> GetPaymentCandidatesAsync(
        int companyId = 0,
        AccountingCandidateFilterEnum filter = AccountingCandidateFilterEnum.Pending,
        int take = 200) =>
        GetAsync<List<AccountingPaymentCandidateDto>>($"payments/candidates?companyId={companyId}&filter={filter}&take={take}");

    #endregion

    #region Send

    /// <summary>
    /// Invoices, bills and payments share one request DTO type and one response DTO type; only the
    /// posted path differs.
    /// </summary>
    public Task<AccountingSendResponseDto> SendInvoicesAsync(AccountingSendRequestDto body) =>
        PostAsync<AccountingSendResponseDto>("invoices/send", body);

    public Task<AccountingSendResponseDto> SendBillsAsync(AccountingSendRequestDto body) =>
        PostAsync<AccountingSendResponseDto>("bills/send", body);

    public Task<AccountingSendResponseDto> SendPaymentsAsync(AccountingSendRequestDto body) =>
        PostAsync<AccountingSendResponseDto>("payments/send", body);

    #endregion

    #region QuickBooks Desktop

    /// <summary>
    /// Although these calls read payloads, they post their request DTO as the body and get back a
    /// list of QuickBooks DTOs.
    /// </summary>
    public Task<List<QbInvoiceDto>> GetQbdInvoicePayloadsAsync(QuickBooksDesktopPayloadRequestDto body) =>
        PostAsync<List<QbInvoiceDto>>("qbd/payloads/invoices", body);

    public Task<List<QbBillDto>> GetQbdBillPayloadsAsync(QuickBooksDesktopPayloadRequestDto body) =>
        PostAsync<List<QbBillDto>>("qbd/payloads/bills", body);

    public Task<List<QbPaymentDto>> GetQbdPaymentPayloadsAsync(QuickBooksDesktopPayloadRequestDto body) =>
        PostAsync<List<QbPaymentDto>>("qbd/payloads/payments", body);

    public Task<QuickBooksDesktopListWritesDto> GetQbdListWritesAsync(QuickBooksDesktopListWriteRequestDto body) =>
        PostAsync<QuickBooksDesktopListWritesDto>("qbd/list-writes", body);

    public Task<int> PostQbdListWriteResultsAsync(QuickBooksDesktopListWriteResultsRequestDto body) =>
        PostAsync<int>("qbd/list-write-results", body);

    public Task<QuickBooksDesktopSnapshotInfoDto?> PostQbdListSnapshotAsync(QuickBooksDesktopListSnapshotDto body) =>
        PostAsync<QuickBooksDesktopSnapshotInfoDto?>("qbd/snapshot", body);

    /// <summary>
    /// This uses object as the response type and returns a plain Task, so callers never see any
    /// body the server sends back. The credit card fee setter below works the same way.
    /// </summary>
    public Task BindQbdCompanyFileAsync(QuickBooksDesktopBindingRequestDto body) =>
        PostAsync<object>("qbd/binding", body);

    /// <summary>
    /// companyId is put straight into the query string. The result type is nullable, so callers
    /// must handle the case where no snapshot comes back.
    /// </summary>
    public Task<QuickBooksDesktopSnapshotInfoDto?> GetQbdListSnapshotInfoAsync(int companyId) =>
        GetAsync<QuickBooksDesktopSnapshotInfoDto?>($"qbd/snapshot/info?companyId={companyId}");

    public Task<List<QbPaymentDto>> GetQbdUnappliedPaymentPayloadsAsync(int companyId) =>
        GetAsync<List<QbPaymentDto>>($"qbd/payloads/unapplied-payments?companyId={companyId}");

    public Task<QuickBooksDesktopSyncResultsResponseDto> PostQbdSyncResultsAsync(QuickBooksDesktopSyncResultsRequestDto body) =>
        PostAsync<QuickBooksDesktopSyncResultsResponseDto>("qbd/sync-results", body);

    public Task<QuickBooksDesktopCcFeeAccountStatusDto> GetQbdCcFeeAccountStatusAsync(QuickBooksDesktopPayloadRequestDto body) =>
        PostAsync<QuickBooksDesktopCcFeeAccountStatusDto>("qbd/cc-fee-account/status", body);

    public Task SetQbdCcFeeAccountAsync(QuickBooksDesktopSetCcFeeAccountRequestDto body) =>
        PostAsync<object>("qbd/cc-fee-account", body);

    #endregion
}
