using Galtaro.Data.Dto.Accounting;
using Galtaro.Data.Dto.Accounting.QuickBooks;

namespace QuickBooksOnline.Presentation.QuickBooksDesktop.Qbd;

/// <summary>
/// The injection seam from the design: drive the whole QBD executor from
/// tests with zero QB installed. Mirrors QBFC's connection semantics -
/// entity names truncate on write, an unknown account/item/vendor surfaces
/// as a status-3140 "invalid reference" exception, and a write can commit
/// and then report failure (<see cref="MockQbdFailure.AfterWrite"/>).
/// </summary>
public sealed class MockQbdSession : IQbdSession
{
    private readonly MockQbdFile file;

    public MockQbdSession(MockQbdFile file) =>
        this.file = file;

    public string EnsureCustomer(string fullName)
    {
        // Customer and vendor names are cut to 41 characters before the lookup, so two inputs
        // sharing the first 41 characters resolve to the same record.
        fullName = Truncate(fullName, 41);
        file.EnsureName(file.Customers, "customer", fullName);
        // The truncated name is returned so callers reference the name as stored, not the name
        // they passed in.
        return fullName;
    }

    public string EnsureVendor(string fullName)
    {
        fullName = Truncate(fullName, 41);
        file.EnsureName(file.Vendors, "vendor", fullName);
        return fullName;
    }

    /// <summary>
    /// Items are looked up untruncated, and when AllItemsExist is set every name counts as present,
    /// which skips the parent check in AddItem.
    /// </summary>
    public bool ItemExists(string fullName) =>
        file.AllItemsExist || file.Items.Contains(fullName);

    /// <summary>
    /// Truncate here as on write, or a long name written by EnsureCustomer would never be found
    /// again.
    /// </summary>
    public bool CustomerExists(string fullName) =>
        file.Customers.Contains(Truncate(fullName, 41));

    public bool VendorExists(string fullName) =>
        file.Vendors.Contains(Truncate(fullName, 41));

    public string GetOpenCompanyName() => file.CompanyName;

    public string GetOpenCompanyFilePath() => file.CompanyFilePath;

    public IReadOnlyList<QbdAccount> GetAccounts() => file.Accounts;

    public string AddInvoice(QbInvoiceDto invoice) =>
        file.Write("invoice", Truncate(invoice.RefNumber ?? invoice.Id.ToString(), 11),
            Truncate(invoice.CustomerFullName, 41),
            invoice.Details.Sum(d => d.Amount), null);

    public string AddBill(QbBillDto bill) =>
        file.Write("bill", Truncate(bill.BillIdentifier, 20),
            Truncate(bill.Name, 41), bill.Total, null);

    /// <summary>
    /// An unapplied Payment Collection transaction: no applications.
    /// RefNumber and Memo are what read the payment back later, the only
    /// identity a QuickBooks transaction has of its own.
    /// </summary>
    public string AddPayment(QbPaymentDto payment) =>
        file.Write("payment", QbdClient.PaymentRefNumber(payment) ?? string.Empty,
            Truncate(payment.CustomerFullName, 41),
            payment.Total, QbdClient.PaymentMemo(payment));

    public string? FindPayment(QbPaymentDto payment) =>
        file.FindByPartyAndMemo("payment", Truncate(payment.CustomerFullName, 41),
            QbdClient.PaymentMemo(payment));

    public string AddFeeJournalEntry(QbPaymentDto payment,
        string arAccountFullName, string feeAccountFullName)
    {
        // An unknown fee account fails the whole journal entry with
        // status 3140.
        if (!file.Accounts.Any(a => string.Equals(a.FullName, feeAccountFullName, StringComparison.OrdinalIgnoreCase)))
            throw new QbdException(
                $"QuickBooks rejected create journal CCFEE-{payment.Id}: account '{feeAccountFullName}' not found (status 3140) [mock]");

        // The reference is cut to 11, so a long payment Id yields a shortened CCFEE- reference
        // that can collide with another payment's.
        return file.Write("journal", Truncate($"CCFEE-{payment.Id}", 11), Truncate(payment.CustomerFullName, 41),
            payment.CcFee, $"Credit card fee, payment {payment.Id}");
    }

    public void ApplyPayment(string paymentTxnId, IReadOnlyList<QbdApplication> applications) =>
        file.Apply(paymentTxnId, applications);

    public QbdListRead ReadLists() => file.ReadLists();

    public string? FindTransaction(QbdTxnKind kind,
        string refNumber, string? entityListId, string? memo = null) =>
        file.FindTxn(kind switch
        {
            QbdTxnKind.Invoice => "invoice",
            QbdTxnKind.Bill => "bill",
            QbdTxnKind.Payment => "payment",
            _ => "journal"
        }, refNumber, memo);

    public string AddCustomer(QbCustomerDto customer)
    {
        // A sub-customer whose parent was never created carries the same
        // 3140 as a missing account or item.
        if (!string.IsNullOrWhiteSpace(customer.ParentName)
            && !file.Customers.Contains(Truncate(customer.ParentName, 41)))
            throw new QbdException(
                $"QuickBooks rejected create customer '{customer.CustomerFullName}': There is an invalid reference " +
                $"to QuickBooks Customer \"{customer.ParentName}\" in the Customer list. (status 3140) [mock]");

        return file.AddListRecord("customer", file.Customers,
            Truncate(customer.CustomerFullName, 41),
            $"{customer.Address1}, {customer.City} {customer.State} {customer.PostalCode}; {customer.Email}");
    }

    public void UpdateCustomer(QbCustomerDto customer) =>
        file.AddListRecord("customer-update", file.Customers,
            Truncate(customer.CustomerFullName, 41),
            $"{customer.Address1}, {customer.City} {customer.State} {customer.PostalCode}; {customer.Email}");

    public string AddVendor(QbVendorDto vendor) =>
        file.AddListRecord("vendor", file.Vendors, Truncate(vendor.Name, 41), vendor.Email);

    public string AddItem(QbItemDto item)
    {
        // A sub-item whose parent was never created carries the same 3140 as
        // a missing account.
        if (!string.IsNullOrWhiteSpace(item.ParentPartNumber) && !ItemExists(item.ParentPartNumber))
            throw new QbdException(
                $"QuickBooks rejected create item '{item.ItemFullName}': There is an invalid reference to " +
                $"QuickBooks Item \"{item.ParentPartNumber}\" in the Item list. (status 3140) [mock]");

        // Item names are stored untruncated, unlike customers and vendors.
        return file.AddListRecord("item", file.Items, item.ItemFullName,
            $"{QbdClient.QbdItemType(item.ProductType)}; income {item.IncomeAccountRefFullName}; cogs {item.CogsAccountRefFullName}; asset {item.AssetAccountRefFullName}");
    }

    public string AddSalesTaxItem(QbSalesTaxItemDto item) => file.AddSalesTaxItem(item);

    /// <summary>
    /// Nothing to release; the file outlives the session.
    /// </summary>
    public void Dispose()
    {
    }

    private static string Truncate(string value, int max) =>
        value.Length > max ? value[..max] : value;
}
