using System.Collections.Generic;
using System.Threading.Tasks;
using System;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.QuickBooksOnline;
using Galtaro.Data.Helpers;

namespace Galtaro.Api.Client.Areas.QuickBooksOnline
{
    /// <summary>Client surface for the <c>quickbooksonline</c> controller.</summary>
    public class QuickBooksOnlineArea(IAuthenticatedWebClient client)
        : GaltaroTenantAreaBase(client, "quickbooksonline")
    {
        /// <summary>
        /// The authoritative tenant connection status. <c>companyId</c> 0 is the
        /// Galtaro sentinel for the Company Profile.
        /// </summary>
        public Task<QuickBooksOnlineConnectionStatusDto> GetConnectionStatusAsync(int companyId = 0) =>
            GetAsync<QuickBooksOnlineConnectionStatusDto>($"connection?companyId={companyId}");

        /// <summary>
        /// Phase 1 of the OAuth connect flow. Returns the qbo.com authorize URL for
        /// the caller to navigate the browser to; pass the returned
        /// <c>companyId</c> as <c>parentCompanyId</c> on the existing
        /// <c>api/oauth/quickbooks/authorize</c> redirect.
        /// </summary>
        public Task<QuickBooksOnlineBeginAuthorizeDto> BeginAuthorizeAsync(int companyId = 0) =>
            PostAsync<QuickBooksOnlineBeginAuthorizeDto>($"connection/begin-authorize?companyId={companyId}");

        /// <summary>Removes the tenant&apos;s QuickBooks connection.</summary>
        public Task DisconnectAsync(int companyId = 0) =>
            DeleteAsync($"connection?companyId={companyId}");

        /// <summary>
        /// Reads CompanyInfo from QBO and caches availability flags needed by Import gating.
        /// Returns null when the tenant is not connected.
        /// </summary>
        public Task<QboCompanyCapabilitiesDto?> GetCapabilitiesAsync(int companyId = 0) =>
            GetAsync<QboCompanyCapabilitiesDto>($"connection/capabilities?companyId={companyId}");

        /// <summary>
        /// Batch-creates invoices in QuickBooks Online from the given candidates.
        /// Items must already resolve to a QBO item (via the preflight's
        /// items check + the manage-items modal) — there are no create-on-the-fly
        /// fallbacks here, since Galtaro item records use a different IncomeAccountId
        /// space than QBO and auto-creating items would put numbers in the wrong place.
        /// </summary>
        public Task<QuickBooksOnlineSendResponseDto?> SendInvoicesAsync(QuickBooksOnlineSendRequestDto body) =>
            PostAsync<QuickBooksOnlineSendResponseDto>("invoices/send", body);

        /// <summary>Polls a send or import job by id.</summary>
        public Task<QuickBooksOnlineJobSnapshotDto?> GetJobAsync(Guid jobId) =>
            GetAsync<QuickBooksOnlineJobSnapshotDto>($"jobs/{jobId}");

        /// <summary>
        /// Returns Galtaro invoices ready (or pending) to send to QuickBooks Online.
        /// Backend logic matches Account/LoadQBOData todoer-based query logic so the
        /// picker and the legacy import page agree on what is in the queue.
        /// </summary>
        public Task<List<QuickBooksOnlineInvoiceCandidateDto>?> GetInvoiceCandidatesAsync(int companyId = 0, QuickBooksOnlineInvoiceFilterEnum filter = QuickBooksOnlineInvoiceFilterEnum.Ready, int take = 200) =>
            GetAsync<List<QuickBooksOnlineInvoiceCandidateDto>>($"invoices/candidates?companyId={companyId}&filter={filter}&take={take}");

        /// <summary>
        /// Pre-send diagnostic for invoices. Same filter/take as
        /// <see cref="GetInvoiceCandidatesAsync(int, QuickBooksOnlineInvoiceFilterEnum, int)"/>,
        /// but also returns tax-data-health issues (missing QBO tax codes, unsent
        /// customer master, sanity-flagged line items) so the dialog can surface
        /// HQ-side data conditions in one place instead of as a downstream send error.
        /// </summary>
        public Task<QboInvoicePreflightDto?> GetInvoicePreflightAsync(int companyId = 0, QuickBooksOnlineInvoiceFilterEnum filter = QuickBooksOnlineInvoiceFilterEnum.Ready, int take = 200) =>
            GetAsync<QboInvoicePreflightDto>($"invoices/preflight?companyId={companyId}&filter={filter}&take={take}");

        /// <summary>
        /// List every TaxCode currently configured in the tenant's QuickBooks Online
        /// Company File. Used by the per-customer override picker in Send to
        /// QuickBooks Online. Empty list when the company is not connected to QBO.
        /// </summary>
        public Task<List<QboTaxCodeDto>?> GetQboTaxCodesAsync(int companyId = 0) =>
            GetAsync<List<QboTaxCodeDto>>($"invoices/tax-codes?companyId={companyId}");

        /// <summary>
        /// Batch-creates Bills in QuickBooks Online from the given candidates. Vendor and
        /// asset account must already be resolved via <see cref="GetBillCandidatesAsync"/>
        /// + <c>vendor/resolve</c> before submit (Galtaro products have no stored
        /// vendor or account reference, so there are no silent fallbacks).
        /// </summary>
        public Task<QuickBooksOnlineSendResponseDto?> SendBillsAsync(QuickBooksOnlineSendRequestDto body) =>
            PostAsync<QuickBooksOnlineSendResponseDto>("bills/send", body);

        /// <summary>Returns Galtaro AP commission candidates ready (or pending) to send to QBO as Bills.</summary>
        public Task<List<QuickBooksOnlineBillCandidateDto>?> GetBillCandidatesAsync(int companyId = 0, QuickBooksOnlineInvoiceFilterEnum filter = QuickBooksOnlineInvoiceFilterEnum.Ready, int take = 200) =>
            GetAsync<List<QuickBooksOnlineBillCandidateDto>>($"bills/candidates?companyId={companyId}&filter={filter}&take={take}");

        /// <summary>
        /// Pre-send diagnostic for Bills. Same filter/take as
        /// <see cref="GetBillCandidatesAsync(int, QuickBooksOnlineInvoiceFilterEnum, int)"/>,
        /// but also returns bill data-health issues (missing vendor/account, missing
        /// QBO tax codes) in one combined pass.
        /// </summary>
        public Task<QboBillPreflightDto?> GetBillPreflightAsync(int companyId = 0, QuickBooksOnlineInvoiceFilterEnum filter = QuickBooksOnlineInvoiceFilterEnum.Ready, int take = 200) =>
            GetAsync<QboBillPreflightDto>($"bills/preflight?companyId={companyId}&filter={filter}&take={take}");

        /// <summary>
        /// Batch lookup of existing QBO Items in this company by their stored
        /// External ID. Used by the Send to QuickBooks Online preflight to flag
        /// which products still need to be created in QBO, rendered in the
        /// Manage Items modal.
        /// </summary>
        public Task<List<QboItemMatchDto>?> CheckItemsInQboAsync(int companyId, IReadOnlyList<int> productCompanyIds) =>
            PostAsync<List<QboItemMatchDto>>("items/check", new QboItemCheckRequestDto(companyId, productCompanyIds));

        /// <summary>
        /// Batch-resolves whether Galtaro customers are already linked to a Customer
        /// in this realm, returning each one's current QBO DisplayName. Used by the
        /// Send to QuickBooks Online customer prep, and re-run on dialog open so the
        /// in-realm link (not just the stored stamp) is what prevents re-linking by
        /// email.
        /// </summary>
        public Task<List<QboCustomerRealmCheckDto>?> CheckCustomersInQboAsync(int companyId, IReadOnlyList<int> customerIds) =>
            PostAsync<List<QboCustomerRealmCheckDto>>("items/customers/check", new QboCustomerCheckRequestDto(companyId, customerIds));

        /// <summary>
        /// Batch-resolves whether Galtaro vendor-products are already linked to a
        /// Vendor in this realm — the vendor twin of
        /// <see cref="CheckCustomersInQboAsync"/>, used to flag which vendors still
        /// need creating in QBO before the bill preflight resolves names.
        /// </summary>
        public Task<List<QboVendorRealmCheckDto>?> CheckVendorsInQboAsync(int companyId, IReadOnlyList<int> vendorIds) =>
            PostAsync<List<QboVendorRealmCheckDto>>("items/vendors/check", new QboVendorCheckRequestDto(companyId, vendorIds));

        /// <summary>
        /// Every Galtaro product the product&#8594;bundle + bundle&#8594;product link scans
        /// in QuickBooks (orphans, name drift across the realm, live links) — rendered
        /// by the Manage QBO Mappings Results view.
        /// </summary>
        public Task<List<QboItemBundleLinkDto>?> CheckItemBundleLinksAsync(int companyId) =>
            GetAsync<List<QboItemBundleLinkDto>>($"items/bundle-links/{companyId}");

        /// <summary>
        /// Resolves an orphaned or name-drifted link, either way:
        /// <see cref="QboBundleLinkRemedy.Rename"/> fixes the QBO bundle item's name
        /// (<paramref name="newName"/>, or empty to take Galtaro's current one);
        /// <see cref="QboBundleLinkRemedy.ClearConflicting"/> nulls the Galtaro-side
        /// pointer. Returns <c>null</c> on a clean no-op.
        /// </summary>
        public Task<QboResolveBundleLinkResultDto?> ResolveBundleLinkAsync(int companyId, int productCompanyId, QboBundleLinkRemedy remedy, string newName) =>
            PostAsync<QboResolveBundleLinkResultDto>("items/bundle-links/resolve", new QboResolveBundleLinkRequestDto(companyId, productCompanyId, remedy, newName));

        /// <summary>
        /// Corrects a customer's QBO DisplayName across EVERY realm whose stored name
        /// references its Galtaro id (the data's job — update XXcompanies, let QBO sync
        /// up) and returns its current company name.
        /// </summary>
        public Task<QboCustomerRenameResultDto?> RenameCustomerEverywhereAsync(int customerId) =>
            PostAsync<QboCustomerRenameResultDto>("items/customers/rename", new QboCustomerRenameRequestDto(customerId));

        /// <summary>
        /// Persists the IncomeAccountId and ExpenseAccountId the user picked in the
        /// per-row combo. The supplied tags are appended to <c>XXitems.Tags</c> if
        /// not already present.
        /// </summary>
        public Task SaveItemAccountsAsync(QboSaveItemAccountsRequestDto body) =>
            PostAsync<bool>("items/accounts", body);

        /// <summary>
        /// For each supplied Galtaro TaxCode (by CompanyId) returns the QBO TaxCode
        /// linked via its stored External ID, or null when not found / not yet sent.
        /// Used by the preflight to power the inline remedy in the dialog.
        /// </summary>
        public Task<List<QboTaxCodeMatchDto>?> CheckTaxCodesInQboAsync(int companyId, IReadOnlyList<int> taxCodeCompanyIds) =>
            PostAsync<List<QboTaxCodeMatchDto>>("invoices/tax-codes/check", new QboTaxCodeCheckRequestDto(companyId, taxCodeCompanyIds));

        /// <summary>
        /// The tenant's COA account picks: the AccountsReceivable every invoice
        /// posts to, the AccountsPayable every bill posts to, and the UI-only
        /// credit-card fee account. Each resolves by stored link id first; nothing
        /// here falls back to QBO type-matching.
        /// </summary>
        public Task<QboAccountSettingsDto?> GetAccountSettingsAsync(int companyId = 0) =>
            GetAsync<QboAccountSettingsDto>($"account-settings?companyId={companyId}");

        /// <summary>
        /// Persists the tenant's three account ids and the resolved QBO Ids. Throws
        /// (with the QBO reason) when either required account cannot be resolved by
        /// name in the realm.
        /// </summary>
        public Task SaveAccountSettingsAsync(int companyId, string? accountsReceivableId, string? accountsPayableId, string? ccFeeAccountId = null) =>
            PostAsync<object?>("account-settings", new QboSaveAccountSettingsRequestDto(companyId, accountsReceivableId, accountsPayableId, ccFeeAccountId));

        /// <summary>
        /// Every postable QBO expense-class account (Expense plus
        /// Cost of Goods Sold) the Send to QuickBooks Online Bill picker offers
        /// per row, Id included for direct stamping.
        /// </summary>
        public Task<List<QboAccountDto>?> GetQboAccountsAsync(int companyId = 0) =>
            GetAsync<List<QboAccountDto>>($"bills/accounts?companyId={companyId}");

        /// <summary>
        /// Confirms a picked QBO vendor still exists in the realm and
        /// stamps its ExternalRealmId + stored id on the matching
        /// vendor row. <c>matchedName</c> is the QBO-authoritative
        /// name to display back into the grid.
        /// </summary>
        public Task<QboResolveResponseDto?> ResolveBillVendorAsync(QboResolveVendorRequestDto body) =>
            PostAsync<QboResolveResponseDto>("bills/resolve-vendor", body);

        /// <summary>
        /// Stamps an operator-chosen Galtaro product with the QBO account picked
        /// in the Manage Items modal by writing <c>QboBillAccountIdEffective</c>
        /// (and <c>ExternalRealmId</c> as the bill's own stamp, same
        /// convention as the Customer/Vendor tab stampers) directly on the
        /// resolved product's own row. No separate mapping store and no
        /// by-DisplayName lookup at send-time — the operator picks an account
        /// in the Manage Items picker, the UI resolves it to its QBO Id, and
        /// it is saved straight onto the product row. The QBO-returned
        /// DisplayName is authoritative and is echoed back in
        /// <c>matchedName</c>.
        /// </summary>
        public Task<QboResolveResponseDto?> ResolveBillItemAsync(QboResolveItemRequestDto body) =>
            PostAsync<QboResolveResponseDto>("bills/resolve-item", body);

        /// <summary>
        /// Approval-gated send. Validates the account picker, confirms it with QBO
        /// (<c>`numBills`</c>), then writes <c>XXcommissions.SendDate</c>. The
        /// companion to approving a bill is by-design — it is what hands the bill to
        /// the Send to QuickBooks Online queue.
        /// </summary>
        public Task<QboSetSendFlagResponseDto?> SetBillSendFlagAsync(QboSetBillSendFlagRequestDto body) =>
            PostAsync<QboSetSendFlagResponseDto>("bills/send-flag", body);

        /// <summary>
        /// Sets the SendDate stamp on a batch of Galtaro invoices after every row
        /// in the preceding ResolveItem batch succeeded. The invoice id is the
        /// action id, consumed from the backend session by
        /// <see cref="GetInvoiceCandidatesAsync"/>.
        /// </summary>
        public Task<QboSetSendFlagResponseDto?> SetInvoiceSendFlagAsync(QboSetInvoiceSendFlagRequestDto body) =>
            PostAsync<QboSetSendFlagResponseDto>("invoices/send-flag", body);

        /// <summary>
        /// Every tax agency in this company's QuickBooks Online realm, resolved live
        /// at send time for the picker's per-row agency combo.
        /// </summary>
        public Task<IReadOnlyList<QboTaxAgencyDto>?> GetQboTaxAgenciesAsync(int companyId) =>
            GetAsync<IReadOnlyList<QboTaxAgencyDto>>($"invoices/tax-agencies?companyId={companyId}");

        /// <summary>
        /// Applies a per-customer agency pick: stamps both the customer and the
        /// grid's invoice copy, then reads the write back before reporting success.
        /// </summary>
        public Task<QboSetTaxAgencyResponseDto?> SetTaxAgencyAsync(QboSetTaxAgencyRequestDto body) =>
            PostAsync<QboSetTaxAgencyResponseDto>("invoices/tax-agency", body);

        /// <summary>
        /// Approval-gated send for Payments. The companion to approving a payment
        /// is by-design — it is what hands the payment to the Send to QuickBooks
        /// Online queue.
        /// </summary>
        public Task<QboSetSendFlagResponseDto?> SetPaymentSendFlagAsync(QboSetPaymentSendFlagRequestDto body) =>
            PostAsync<QboSetSendFlagResponseDto>("payments/send-flag", body);

        /// <summary>
        /// Single-bill send, for the operator's escape hatch on a specific
        /// bill that failed and needs to be retried on its own instead of
        /// being caught in a whole-batch re-run. Returns the same shape as the
        /// batch send with either zero or one item.
        /// </summary>
        public Task<QboSendOneResponseDto?> SendOneBillAsync(QboSendOneBillRequestDto body) =>
            PostAsync<QboSendOneResponseDto>("bills/send-one", body);

        /// <summary>Single-invoice send — see <see cref="SendOneBillAsync"/>.</summary>
        public Task<QboSendOneResponseDto?> SendOneInvoiceAsync(QboSendOneInvoiceRequestDto body) =>
            PostAsync<QboSendOneResponseDto>("invoices/send-one", body);

        /// <summary>Single-payment send — see <see cref="SendOneBillAsync"/>.</summary>
        public Task<QboSendOneResponseDto?> SendOnePaymentAsync(QboSendOnePaymentRequestDto body) =>
            PostAsync<QboSendOneResponseDto>("payments/send-one", body);

        /// <summary>
        /// Batch-creates Payments in QuickBooks Online from the given candidates.
        /// Customer must already be realm-linked (this realm's
        /// ExternalRealmId = HQ-{CompanyId}-{CustomerId}) via
        /// <see cref="GetPaymentCandidatesAsync"/>' link step before submit;
        /// there is no silent fallback.
        /// </summary>
        public Task<QuickBooksOnlineSendResponseDto?> SendPaymentsAsync(QuickBooksOnlineSendRequestDto body) =>
            PostAsync<QuickBooksOnlineSendResponseDto>("payments/send", body);

        // The realm-link step checks every queued customer against QBO by name
        // (sees customers with $0 balance, which the report's AR query hides) —
        // slower than the rest of the picker load.

        /// <summary>
        /// Finds a realm match for each requested customer name and link-confirms or
        /// links it exactly as the legacy page did, persisting the realm id once per
        /// customer. Done/Deleted/Needs-Review customers are never queried and come
        /// back as skip reasons instead.
        /// </summary>
        public Task<QboResolveCustomersResponseDto?> ResolveCustomersAsync(QboResolveCustomersRequestDto body) =>
            PostAsync<QboResolveCustomersResponseDto>("customers/resolve", body, timeout: ResolveCustomersTimeout);

        /// <summary>
        /// Re-reads the verdict for the customers already in a picker's data, using
        /// whatever link state the folder import and upserts persisted since. Never
        /// queries QBO — the picker's refresh is not a QBO round-trip per customer
        /// the way the folder import is.
        /// </summary>
        public Task<List<QboCustomerSyncStateDto>?> GetCustomerSyncStateAsync(QboCustomerSyncStateRequestDto body) =>
            PostAsync<List<QboCustomerSyncStateDto>>("customers/state", body);

        /// <summary>Returns Galtaro customer payments ready (or pending) to send to QuickBooks Online.</summary>
        public Task<List<QuickBooksOnlinePaymentCandidateDto>?> GetPaymentCandidatesAsync(int companyId = 0, QuickBooksOnlineInvoiceFilterEnum filter = QuickBooksOnlineInvoiceFilterEnum.Ready, int take = 200) =>
            GetAsync<List<QuickBooksOnlinePaymentCandidateDto>>($"payments/candidates?companyId={companyId}&filter={filter}&take={take}");

        /// <summary>
        /// Pre-send diagnostic for Payments. Payments have no line-item data and
        /// no QBO tax code, so the preflight collapses to the shared realm-link
        /// verdicts plus the customer picks.
        /// </summary>
        public Task<QboPaymentPreflightDto?> GetPaymentPreflightAsync(int companyId = 0, QuickBooksOnlineInvoiceFilterEnum filter = QuickBooksOnlineInvoiceFilterEnum.Ready, int take = 200) =>
            GetAsync<QboPaymentPreflightDto>($"payments/preflight?companyId={companyId}&filter={filter}&take={take}");

        /// <summary>
        /// Lightweight per (product, customer) matcher for the Manage Items
        /// modal. Galtaro has no shared external key, so each product is
        /// resolved per customer via the same four-way hybrid matcher the
        /// Manage Customers modal uses, returning each product's
        /// already-linked QBO Id only. The heavier email-derived customer list
        /// is fetched and merged client-side by CustomerMatchService, not here.
        /// </summary>
        public Task<QboItemMatchReportDto?> GetCleanupItemReportAsync(int companyId) =>
            GetAsync<QboItemMatchReportDto>($"cleanup/items/report?companyId={companyId}", timeout: CleanupReportTimeout);

        /// <summary>Applies resolved Product -> QBO Item matches via per-match Stamp calls.</summary>
        public Task<int> ApplyCleanupItemMatchesAsync(QboItemApplyRequestDto body) =>
            PostAsync<int>("cleanup/items/apply", body);

        /// <summary>Clears the stored QBO link on the given products.</summary>
        public Task<int> ClearCleanupItemLinksAsync(QboItemClearLinksRequestDto body) =>
            PostAsync<int>("cleanup/items/clear-links", body);

        /// <summary>
        /// Propagates each product&apos;s SoldStartDate into QuickBooks as the one-and-only
        /// TrackQtyOnHand InvStartDate. Stamps each product with its actual outcome
        /// so the Manage Items grid's Start Date column can show ✓/✗ per row.
        /// </summary>
        public Task<QboItemStartDateReportDto?> RepairCleanupItemStartDatesAsync(QboItemStartDateRepairRequestDto body) =>
            PostAsync<QboItemStartDateReportDto>("cleanup/items/start-dates", body, timeout: CleanupReportTimeout);

        /// <summary>
        /// Lightweight per (customer, product) matcher for the Manage Customers
        /// modal. Galtaro customers have no shared external key and no product
        /// relationship, so each customer is resolved per product via the same
        /// four-way hybrid matcher the Manage Items modal uses, returning each
        /// customer's already-linked QBO Id only. The heavier email-derived
        /// product list is fetched and merged client-side by
        /// CustomerMatchService, not here.
        /// </summary>
        public Task<QboCustomerMatchReportDto?> GetCleanupCustomerReportAsync(int companyId) =>
            GetAsync<QboCustomerMatchReportDto>($"cleanup/customers/report?companyId={companyId}", timeout: CleanupReportTimeout);

        /// <summary>
        /// Searches the whole realm for a name and returns every hit with its
        /// linked-product count and, when one backs at most
        /// <see cref="QboCustomerSearchRequestDto.LinkedUnderMax"/> qualifying products,
        /// their titles — the deciding signal during dup resolution.
        /// </summary>
        public Task<List<QboCustomerGaltaroCandidateDto>?> SearchCleanupCustomersAsync(QboCustomerSearchRequestDto body) =>
            PostAsync<List<QboCustomerGaltaroCandidateDto>>("cleanup/customers/search", body);

        /// <summary>Applies resolved Customer -> Galtaro Customer (QBO) ExternalRealmId matches via per-match Stamp calls.</summary>
        public Task<int> ApplyCleanupCustomerMatchesAsync(QboCustomerApplyRequestDto body) =>
            PostAsync<int>("cleanup/customers/apply", body);

        /// <summary>Clears the stored QBO link on the given customers.</summary>
        public Task<int> ClearCleanupCustomerLinksAsync(QboCustomerClearLinksRequestDto body) =>
            PostAsync<int>("cleanup/customers/clear-links", body);

        /// <summary>
        /// Marks the selected Combine results as reviewed ("Confirm Match") without
        /// writing any QBO link — for aliases where the two names underlying the
        /// Galtaro side are unrelated rows that happen to match the same QBO name.
        /// Idempotent; the report echoes these ids back so the note materializes and
        /// stops the set resurfacing on the next report.
        /// </summary>
        public Task<int> ConfirmCleanupCustomerMatchesAsync(QboCustomerConfirmMatchRequestDto body) =>
            PostAsync<int>("cleanup/customers/confirm-match", body);

        /// <summary>
        /// Lightweight per (vendor, product) matcher for the Manage Vendors modal.
        /// Galtaro vendors have no shared external key, so each vendor is resolved
        /// against the AccountsPayable pool (QBO side) by email then exact
        /// Name/DisplayName, returning each vendor's already-linked QBO Id only.
        /// The heavier email-derived product list is fetched and merged
        /// client-side by VendorMatchService, not here.
        /// </summary>
        public Task<QboVendorMatchReportDto?> GetCleanupVendorReportAsync(int companyId) =>
            GetAsync<QboVendorMatchReportDto>($"cleanup/vendors/report?companyId={companyId}", timeout: CleanupReportTimeout);

        /// <summary>Applies resolved Vendor -> Galtaro Vendor (QBO) ExternalRealmId matches (coerced to Supplier) via per-match Stamp calls.</summary>
        public Task<int> ApplyCleanupVendorMatchesAsync(QboVendorApplyRequestDto body) =>
            PostAsync<int>("cleanup/vendors/apply", body);

        /// <summary>Clears the stored QBO link on the given vendors.</summary>
        public Task<int> ClearCleanupVendorLinksAsync(QboVendorClearLinksRequestDto body) =>
            PostAsync<int>("cleanup/vendors/clear-links", body);

        /// <summary>
        /// Lightweight per (tax code, rate) matcher for the Manage Tax
        /// Codes modal. Galtaro tax codes have no shared external key, so each
        /// tax code is matched to a QBO TaxCode via the per-XXCompanies
        /// ExternalId (under ExternalRealmId) only. Tax-rate Id and customer
        /// TaxCodeRef are realm-wide QBO concepts the operator manages
        /// elsewhere — the matcher just resolves the link so the modal can
        /// display it.
        /// </summary>
        public Task<QboTaxCodeMatchReportDto?> GetCleanupTaxCodeReportAsync(int companyId) =>
            GetAsync<QboTaxCodeMatchReportDto>($"cleanup/taxcodes/report?companyId={companyId}", timeout: CleanupReportTimeout);

        /// <summary>Applies resolved Galtaro TaxCode -> QBO TaxCode (by Id or Name) matches via per-match Stamp calls.</summary>
        public Task<int> ApplyCleanupTaxCodeMatchesAsync(QboTaxCodeApplyRequestDto body) =>
            PostAsync<int>("cleanup/taxcodes/apply", body);

        /// <summary>Clears the stored QBO TaxCode link on the given tax codes.</summary>
        public Task<int> ClearCleanupTaxCodeLinksAsync(QboTaxCodeClearLinksRequestDto body) =>
            PostAsync<int>("cleanup/taxcodes/clear-links", body);

        /// <summary>
        /// Invoice rows whose QuickBooks linkage (or lack of it) isn&apos;t
        /// aligned: between the AlreadyAccountingSystemId and the XXCompanies
        /// ExternalRealmId they&apos;re meant to live under, OR both linkages
        /// agree. BatchId is deliberately not part of the predicate — see the
        /// function&apos;s own comment for why. The Manage Invoices modal is the
        /// receiver. Scanned from XXactions — the partner /
        /// customer / project / invoice-number come back resolved on each row.
        /// </summary>
        public Task<QboInvoiceSequenceReportDto?> GetCleanupInvoiceSequenceAsync(int companyId) =>
            GetAsync<QboInvoiceSequenceReportDto>($"cleanup/invoices/sequence?companyId={companyId}");

        /// <summary>The filtered variant of <see cref="GetCleanupInvoiceSequenceAsync"/> the Manage Invoices modal loads instead, seeded with the historical-mode checkbox's persisted state.</summary>
        public Task<QboInvoiceLinkReportDto?> GetCleanupInvoiceLinkReportAsync(QboInvoiceLinkReportRequestDto body) =>
            PostAsync<QboInvoiceLinkReportDto>("cleanup/invoices/report", body, timeout: CleanupReportTimeout);

        /// <summary>Clears the stored QBO linkage on the given invoice actions (destructive).</summary>
        public Task<int> ClearCleanupInvoiceLinksAsync(QboInvoiceClearLinksRequestDto body) =>
            PostAsync<int>("cleanup/invoices/clear-links", body);

        /// <summary>
        /// Per-call timeout for ResolveCustomersAsync only. The realm-link step checks every queued
        /// customer against QuickBooks Online by name, so one request can run far longer than a
        /// normal call; five minutes keeps a large queue from failing partway through on the
        /// client's default timeout. The value is read only when a request is sent, after type
        /// initialization has finished, so declaring it below the methods that use it is fine.
        /// Lowering it makes big tenants fail the resolve step while smaller ones still pass, which
        /// can look like a data problem rather than a timing one.
        /// </summary>
        private static readonly TimeSpan ResolveCustomersTimeout = TimeSpan.FromMinutes(5);
        /// <summary>
        /// Per-call timeout shared by the cleanup reports (items, customers, vendors, tax codes and
        /// the filtered invoice link report) and by the start-date repair, which also walks every
        /// product. Each of these scans a whole tenant, so they get ten minutes, twice the
        /// customer-resolve budget. Other calls, the cleanup apply and clear-links posts among
        /// them, pass no timeout and get whatever default the base client uses, so a new
        /// long-running scan must opt in here explicitly. Changing the value affects all six calls
        /// at once.
        /// </summary>
        private static readonly TimeSpan CleanupReportTimeout = TimeSpan.FromMinutes(10);
    }
}
