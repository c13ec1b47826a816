using Galtaro.Data.Dto.Accounting;
using Galtaro.Data.Dto.Accounting.QuickBooks;

namespace QuickBooksOnline.Presentation.QuickBooksDesktop.Qbd;

// Session contract over QuickBooks Desktop. Every signature here references
// only Galtaro.Data.Dto.Accounting types and CLR primitives, never QBFC types.
public interface IQbdSession : IDisposable
{
    // Verify-or-Ensure: succeeds when the QB object exists, creates it when
    // it doesn't.
    string EnsureCustomer(string fullName);
    /// <summary>
    /// Follows the same verify-or-ensure rule as EnsureCustomer, applied to vendors.
    /// </summary>
    string EnsureVendor(string fullName);

    // Presence lookups by full name.
    bool ItemExists(string fullName);
    bool CustomerExists(string fullName);
    bool VendorExists(string fullName);

    // Which company file the session is currently connected to.
    string GetOpenCompanyName();
    /// <summary>
    /// Name and path both describe the file this session has open, so check them before writing to
    /// confirm the intended company.
    /// </summary>
    string GetOpenCompanyFilePath();

    string AddInvoice(QbInvoiceDto invoice);
    string AddBill(QbBillDto bill);
    string AddPayment(QbPaymentDto payment);

    // The journal entry for a payment's fee, between the A/R account and the fee account.
    string AddFeeJournalEntry(QbPaymentDto payment, string arAccountFullName, string feeAccountFullName);

    IReadOnlyList<QbdAccount> GetAccounts();
    void ApplyPayment(string paymentTxnId, IReadOnlyList<QbdApplication> applications);
    QbdListRead ReadLists();

    string AddCustomer(QbCustomerDto customer);
    void UpdateCustomer(QbCustomerDto customer);
    string AddVendor(QbVendorDto vendor);
    string AddItem(QbItemDto item);

    string AddSalesTaxItem(QbSalesTaxItemDto item);

    // Looks up a transaction of this kind carrying this RefNumber, qualified by the
    // customer/vendor on the row (EntityListId).
    string FindTransaction(QbdTxnKind kind, string refNumber, string entityListId, string memo = null);

    /// <summary>
    /// Unlike FindTransaction, this matches a payment from the whole dto rather than from a
    /// RefNumber and entity.
    /// </summary>
    string FindPayment(QbPaymentDto payment);
}

/// <summary>
/// These are the kinds FindTransaction can search. JournalEntry is the kind that AddFeeJournalEntry
/// records.
/// </summary>
public enum QbdTxnKind { Invoice, Bill, Payment, JournalEntry }
