// Stands in for Intuit's QuickBooks Desktop SDK COM interop (Interop.QBFC13, Windows-only, not served):
// the session manager, request/response and field interfaces that 018 QbdClient.cs calls. The real
// component is a COM server installed with QuickBooks; there is none here, so creating a session throws.
namespace Interop.QBFC13;

public enum ENConnectionType { ctLocalQBD = 1 }
public enum ENOpenMode { omDontCare = 2 }
public enum ENRqOnError { roeStop = 0 }

public interface QBSessionManager
{
    void OpenConnection2(string AppID, string AppName, ENConnectionType connType);
    void BeginSession(string qbFile, ENOpenMode openMode);
    IMsgSetRequest CreateMsgSetRequest(string Country, short qbXMLMajorVersion, short qbXMLMinorVersion);
    IMsgSetResponse DoRequests(IMsgSetRequest request);
    void EndSession();
    void CloseConnection();
}

/// <summary>The COM class of the session manager. QuickBooks Desktop's COM server is not available here.</summary>
public class QBSessionManagerClass : QBSessionManager
{
    public QBSessionManagerClass() => throw NotAvailable();

    public void OpenConnection2(string AppID, string AppName, ENConnectionType connType) => throw NotAvailable();
    public void BeginSession(string qbFile, ENOpenMode openMode) => throw NotAvailable();
    public IMsgSetRequest CreateMsgSetRequest(string Country, short qbXMLMajorVersion, short qbXMLMinorVersion) => throw NotAvailable();
    public IMsgSetResponse DoRequests(IMsgSetRequest request) => throw NotAvailable();
    public void EndSession() => throw NotAvailable();
    public void CloseConnection() => throw NotAvailable();

    private static PlatformNotSupportedException NotAvailable() =>
        new("The QuickBooks Desktop SDK (QBFC13) COM component is not available in this build.");
}

// ---- request set ----
public interface IMsgSetRequest
{
    IRqAttributes Attributes { get; }
    ICustomerQuery AppendCustomerQueryRq();
    IVendorQuery AppendVendorQueryRq();
    IItemQuery AppendItemQueryRq();
    ICompanyQuery AppendCompanyQueryRq();
    ICustomerAdd AppendCustomerAddRq();
    IVendorAdd AppendVendorAddRq();
    IInvoiceAdd AppendInvoiceAddRq();
    IBillAdd AppendBillAddRq();
    IReceivePaymentAdd AppendReceivePaymentAddRq();
}

public interface IRqAttributes { ENRqOnError OnError { get; set; } }

// ---- response set ----
public interface IMsgSetResponse { IResponseList ResponseList { get; } }
public interface IResponseList { IResponse GetAt(int index); }
public interface IResponse
{
    int StatusCode { get; }
    string StatusMessage { get; }
    object? Detail { get; }
}

// ---- field types ----
public interface IQBStringType { void SetValue(string val); string GetValue(); }
public interface IQBIDType { void SetValue(string val); string GetValue(); }
public interface IQBDateType { void SetValue(DateTime val); }
public interface IQBQuanType { void SetValue(double val); }
public interface IQBPriceType { void SetValue(double val); }
public interface IQBAmountType { void SetValue(double val); }
public interface IQBBoolType { void SetValue(bool val); }
public interface IBSTRList { void Add(string val); }
public interface IQBBaseRef { IQBStringType FullName { get; } }

// ---- queries ----
public interface ICustomerQuery { IORCustomerListQuery ORCustomerListQuery { get; } }
public interface IORCustomerListQuery { IBSTRList FullNameList { get; } }
public interface IVendorQuery { IORVendorListQuery ORVendorListQuery { get; } }
public interface IORVendorListQuery { IBSTRList FullNameList { get; } }
public interface IItemQuery { IORListQuery ORListQuery { get; } }
public interface IORListQuery { IBSTRList FullNameList { get; } }
public interface ICompanyQuery { }

// ---- adds ----
public interface ICustomerAdd { IQBStringType Name { get; } }
public interface IVendorAdd { IQBStringType Name { get; } }

public interface IInvoiceAdd
{
    IQBBaseRef CustomerRef { get; }
    IQBDateType TxnDate { get; }
    IQBStringType RefNumber { get; }
    IQBBaseRef ItemSalesTaxRef { get; }
    IORInvoiceLineAddList ORInvoiceLineAddList { get; }
    IBSTRList IncludeRetElementList { get; }
}
public interface IORInvoiceLineAddList { IORInvoiceLineAdd Append(); }
public interface IORInvoiceLineAdd { IInvoiceLineAdd InvoiceLineAdd { get; } }
public interface IInvoiceLineAdd
{
    IQBBaseRef ItemRef { get; }
    IQBStringType Desc { get; }
    IQBQuanType Quantity { get; }
    IORRatePriceLevel ORRatePriceLevel { get; }
    IQBAmountType Amount { get; }
    IQBBaseRef SalesTaxCodeRef { get; }
    IQBDateType ServiceDate { get; }
}
public interface IORRatePriceLevel { IQBPriceType Rate { get; } }

public interface IBillAdd
{
    IQBBaseRef VendorRef { get; }
    IQBDateType TxnDate { get; }
    IQBDateType DueDate { get; }
    IQBStringType RefNumber { get; }
    IORItemLineAddList ORItemLineAddList { get; }
    IBSTRList IncludeRetElementList { get; }
}
public interface IORItemLineAddList { IORItemLineAdd Append(); }
public interface IORItemLineAdd { IItemLineAdd ItemLineAdd { get; } }
public interface IItemLineAdd
{
    IQBBaseRef ItemRef { get; }
    IQBStringType Desc { get; }
    IQBQuanType Quantity { get; }
    IQBPriceType Cost { get; }
}

public interface IReceivePaymentAdd
{
    IQBBaseRef CustomerRef { get; }
    IQBDateType TxnDate { get; }
    IQBStringType RefNumber { get; }
    IQBBaseRef PaymentMethodRef { get; }
    IQBStringType Memo { get; }
    IORApplyPayment ORApplyPayment { get; }
    IQBAmountType TotalAmount { get; }
    IBSTRList IncludeRetElementList { get; }
}
public interface IORApplyPayment
{
    IAppliedToTxnAddList AppliedToTxnAddList { get; }
    IQBBoolType IsAutoApply { get; }
}
public interface IAppliedToTxnAddList { IAppliedToTxnAdd Append(); }
public interface IAppliedToTxnAdd
{
    IQBIDType TxnID { get; }
    IQBAmountType PaymentAmount { get; }
}

// ---- returned records ----
public interface ICompanyRet { IQBStringType CompanyName { get; } }
public interface IInvoiceRet { IQBIDType TxnID { get; } }
public interface IBillRet { IQBIDType TxnID { get; } }
public interface IReceivePaymentRet { IQBIDType TxnID { get; } }
