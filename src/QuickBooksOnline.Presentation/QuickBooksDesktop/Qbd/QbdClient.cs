using System.Runtime.InteropServices;
using Interop.QBFC13;
using Galtaro.Data.Dto.Accounting.QuickBooks;

namespace QuickBooksOnline.Presentation.QuickBooksDesktop.Qbd;

/// <summary>
/// Thin wrapper around QuickBooks Desktop's local QBFC (QuickBooks Foundation Class) COM interface.
/// Holds a single session for a batch of operations; open it once per sync run and dispose when done.
/// This file is the only place that touches QBFC directly.
/// </summary>
public sealed partial class QbdClient : IQbdSession
{
    private const string AppName = "GaltaroCRM";

    private readonly QBSessionManager _session;
    private bool _open;
    private bool _disposed;

    /// <summary>
    /// True when the platform supports QuickBooks Desktop sync at all. QBFC is a Windows-only COM
    /// component, so this is false on every other platform (mobile, Skia desktop targets).
    /// </summary>
    public static bool IsSupported => OperatingSystem.IsWindows();

    /// <summary>
    /// Opens a connection to a running QuickBooks Desktop instance and begins a session against the
    /// given company file. Pass an empty string to use whichever company file is currently open.
    /// Throws <see cref="QbdException"/> if QuickBooks isn't running or the file can't be opened.
    /// </summary>
    public QbdClient(string companyFilePath)
    {
        // Checked before any COM object is created, because QBFC exists only on Windows.
        if (!OperatingSystem.IsWindows())
        {
            throw new QbdException("QuickBooks Desktop sync is only available on Windows.");
        }

        // Records whether OpenConnection2 succeeded, so a failure in BeginSession still releases
        // the connection.
        var openedConnection = false;
        try
        {
            _session = new QBSessionManagerClass();
            _session.OpenConnection2("", AppName, ENConnectionType.ctLocalQBD);
            openedConnection = true;

            // A null path becomes an empty string, which means whichever company file QuickBooks
            // has open.
            _session.BeginSession(companyFilePath ?? "", ENOpenMode.omDontCare);
            _open = true;
        }
        catch (COMException ex)
        {
            // Only the connection needs closing here, because the session never began. Cleanup
            // errors are swallowed so the QbdException below carries the real cause.
            if (openedConnection)
            {
                try { _session.CloseConnection(); } catch { }
            }
            throw new QbdException("Could not connect to QuickBooks Desktop. Make sure QuickBooks is installed and the company file is open (or the file path is correct).", ex);
        }
    }

    /// <summary>
    /// Ensures a customer exists by full name, creating a minimal record if it doesn't. Returns the
    /// full name that should be used for all subsequent references (truncated if needed to
    /// satisfy QBFC's 41-char FullName limit for customers).
    /// </summary>
    public string EnsureCustomer(string fullName)
    {
        // The same 41-char cut is applied in the query, the add and every later reference, so they
        // all agree. For example, a 50-char name keeps its first 41 chars. Two names that share
        // those 41 chars resolve to one customer.
        fullName = Truncate(fullName, 41);
        if (QueryListEntityExists(q => q.AppendCustomerQueryRq().ORCustomerListQuery.FullNameList.Add(fullName)))
        {
            return fullName;
        }

        var rq = CreateRequest();
        var add = rq.AppendCustomerAddRq();
        add.Name.SetValue(fullName);
        Submit(rq, $"create customer '{fullName}'");
        return fullName;
    }

    /// <summary>
    /// Ensures a vendor exists by full name, creating a minimal record if it doesn't. Returns the
    /// full name to use for all subsequent references.
    /// </summary>
    public string EnsureVendor(string fullName)
    {
        // Uses the same 41-char rule as customers, so VendorExists and AddBill match the stored
        // name.
        fullName = Truncate(fullName, 41);
        if (QueryListEntityExists(q => q.AppendVendorQueryRq().ORVendorListQuery.FullNameList.Add(fullName)))
        {
            return fullName;
        }

        var rq = CreateRequest();
        var add = rq.AppendVendorAddRq();
        add.Name.SetValue(fullName);
        Submit(rq, $"create vendor '{fullName}'");
        return fullName;
    }

    public bool ItemExists(string fullName) =>
        QueryListEntityExists(q => q.AppendItemQueryRq().ORListQuery.FullNameList.Add(fullName));

    public bool CustomerExists(string fullName) =>
        QueryListEntityExists(q => q.AppendCustomerQueryRq().ORCustomerListQuery.FullNameList.Add(Truncate(fullName, 41)));

    public bool VendorExists(string fullName) =>
        QueryListEntityExists(q => q.AppendVendorQueryRq().ORVendorListQuery.FullNameList.Add(Truncate(fullName, 41)));

    /// <summary>
    /// Returns the name of the company QuickBooks currently has open, using CompanyQueryRq.
    /// </summary>
    public string? GetOpenCompanyName()
    {
        var rq = CreateRequest();
        rq.AppendCompanyQueryRq();
        var response = _session.DoRequests(rq).ResponseList.GetAt(0);
        // Any error status or unexpected detail type yields null instead of an exception.
        if (response.StatusCode != 0 || response.Detail is not ICompanyRet company)
        {
            return null;
        }

        return company.CompanyName?.GetValue();
    }

    /// <summary>
    /// Adds an invoice and returns QuickBooks' TxnID.
    /// </summary>
    public string AddInvoice(QbInvoiceDto invoice)
    {
        var rq = CreateRequest();
        var add = rq.AppendInvoiceAddRq();
        add.CustomerRef.FullName.SetValue(Truncate(invoice.CustomerFullName, 41));

        if (invoice.TransactionDate is { } txnDate)
        {
            add.TxnDate.SetValue(txnDate);
        }

        // RefNumber is cut to 11 chars. When there is no RefNumber, the invoice Id's string form
        // is used instead.
        add.RefNumber.SetValue(Truncate(invoice.RefNumber ?? invoice.Id.ToString(), 11));

        if (!string.IsNullOrEmpty(invoice.TaxCodeName))
        {
            add.ItemSalesTaxRef.FullName.SetValue(invoice.TaxCodeName);
        }

        foreach (var detail in invoice.Details)
        {
            var lineAdd = add.ORInvoiceLineAddList.Append();
            lineAdd.InvoiceLineAdd.ItemRef.FullName.SetValue(detail.ItemFullName);

            if (!string.IsNullOrEmpty(detail.Description))
            {
                lineAdd.InvoiceLineAdd.Desc.SetValue(detail.Description);
            }

            lineAdd.InvoiceLineAdd.Quantity.SetValue((double)detail.Quantity);
            lineAdd.InvoiceLineAdd.ORRatePriceLevel.Rate.SetValue((double)detail.UnitPrice);

            // Amount is rounded to two decimals, so 10.006 becomes 10.01.
            lineAdd.InvoiceLineAdd.Amount.SetValue(Math.Round((double)detail.Amount, 2));
            // The line's tax code is chosen only by IsTaxable.
            lineAdd.InvoiceLineAdd.SalesTaxCodeRef.FullName.SetValue(detail.IsTaxable ? "Tax" : "Non");

            if (detail.ServiceDate is { } serviceDate)
            {
                lineAdd.InvoiceLineAdd.ServiceDate.SetValue(serviceDate);
            }
        }

        // Asks QuickBooks to return only TxnID, which is the one field read from the response.
        add.IncludeRetElementList.Add("TxnID");

        var detailResponse = (IInvoiceRet?)Submit(rq, $"create invoice {invoice.Id}");

        return detailResponse.TxnID.GetValue();
    }

    public string AddBill(QbBillDto bill)
    {
        var rq = CreateRequest();
        var add = rq.AppendBillAddRq();
        add.VendorRef.FullName.SetValue(Truncate(bill.Name, 41));

        if (bill.BillDate is { } billDate)
        {
            // DateOnly becomes midnight of that day, since the QBFC date setter takes a DateTime.
            add.TxnDate.SetValue(billDate.ToDateTime(TimeOnly.MinValue));
        }

        if (bill.DueDate is { } dueDate)
        {
            add.DueDate.SetValue(dueDate.ToDateTime(TimeOnly.MinValue));
        }

        // Bill and payment RefNumbers are cut to 20 chars, not the invoice's 11.
        add.RefNumber.SetValue(Truncate(bill.BillIdentifier, 20));

        foreach (var detail in bill.Details)
        {
            var lineAdd = add.ORItemLineAddList.Append();
            lineAdd.ItemLineAdd.ItemRef.FullName.SetValue(detail.ItemFullName);

            if (!string.IsNullOrEmpty(detail.Description))
            {
                lineAdd.ItemLineAdd.Desc.SetValue(detail.Description);
            }

            // Quantity and Cost are sent only when present, so QuickBooks fills in whatever is
            // omitted.
            if (detail.Quantity is { } quantity)
            {
                lineAdd.ItemLineAdd.Quantity.SetValue((double)quantity);
            }

            if (detail.Cost is { } cost)
            {
                lineAdd.ItemLineAdd.Cost.SetValue((double)cost);
            }
        }

        add.IncludeRetElementList.Add("TxnID");

        var detailResponse = (IBillRet?)Submit(rq, $"create bill {bill.Id}");

        return detailResponse.TxnID.GetValue();
    }

    public string AddPayment(QbPaymentDto payment)
    {
        var rq = CreateRequest();
        var add = rq.AppendReceivePaymentAddRq();
        add.CustomerRef.FullName.SetValue(Truncate(payment.CustomerFullName, 41));

        if (payment.TransactionDate is { } txnDate)
        {
            add.TxnDate.SetValue(txnDate);
        }

        add.RefNumber.SetValue(PaymentRefNumber(payment));

        if (!string.IsNullOrEmpty(payment.PaymentMethodName))
        {
            add.PaymentMethodRef.FullName.SetValue(payment.PaymentMethodName);
        }

        // The memo carries the payment's own id.
        add.Memo.SetValue(PaymentMemo(payment));

        // Explicitly apply the payment to the specific invoices it settles, where the order's
        // accounting id is known.
        var appliedAny = false;
        // Only details that carry an accounting id for their order are applied. Each applied
        // amount is rounded to cents.
        foreach (var detail in payment.Details.Where(d => !string.IsNullOrEmpty(d.OrderAccountingId)))
        {
            var applied = add.ORApplyPayment.AppliedToTxnAddList.Append();
            applied.TxnID.SetValue(detail.OrderAccountingId!);
            applied.PaymentAmount.SetValue(Math.Round((double)detail.Amount, 2));
            appliedAny = true;
        }

        // When no invoice could be targeted, auto-apply is turned off so QuickBooks does not pick
        // invoices itself.
        if (!appliedAny)
        {
            add.ORApplyPayment.IsAutoApply.SetValue(false);
        }

        add.TotalAmount.SetValue(Math.Round((double)payment.Total, 2));
        add.IncludeRetElementList.Add("TxnID");

        var detailResponse = (IReceivePaymentRet?)Submit(rq, $"create payment {payment.Id}");

        return detailResponse.TxnID.GetValue();
    }

    private IMsgSetRequest CreateRequest()
    {
        // Country "US" and message version 13.0 for every request in this class.
        var rq = _session.CreateMsgSetRequest("US", 13, 0);
        // Each message set holds a single request, so its response is always at index 0. roeStop
        // halts processing at the first error.
        rq.Attributes.OnError = ENRqOnError.roeStop;
        return rq;
    }

    private object? Submit(IMsgSetRequest rq, string operation)
    {
        // Throws on any non-zero status. The operation text names what was attempted.
        var response = _session.DoRequests(rq).ResponseList.GetAt(0);
        if (response.StatusCode != 0)
        {
            throw new QbdException($"QuickBooks rejected {operation}: {response.StatusMessage} (status {response.StatusCode})");
        }

        return response.Detail;
    }

    private bool QueryListEntityExists(Action<IMsgSetRequest> appendQuery)
    {
        var rq = CreateRequest();
        appendQuery(rq);
        var response = _session.DoRequests(rq).ResponseList.GetAt(0);
        // Any non-zero status counts as "does not exist", not just a not-found result. A failed
        // query therefore leads the Ensure methods to attempt an add, whose error Submit then
        // reports.
        return response.StatusCode == 0 && response.Detail is not null;
    }

    /// <summary>
    /// Cuts by UTF-16 char count and returns the input unchanged when it already fits.
    /// </summary>
    private static string Truncate(string value, int max) => value.Length <= max ? value : value[..max];

    public void Dispose()
    {
        if (_disposed)
        {
            return;
        }

        // Set before cleanup so a repeated Dispose is a no-op even if EndSession throws.
        _disposed = true;

        if (_open)
        {
            try
            {
                // The session is ended before the connection is closed.
                _session.EndSession();
                _session.CloseConnection();
            }
            catch
            {
                // Best effort - never let a cleanup failure mask the original result or exception
            }

            _open = false;
        }
    }
}
