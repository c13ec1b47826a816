// Stands in for Intuit's QuickBooks Desktop SDK COM interop (Interop.QBFC13, Windows-only, not served):
// the session manager, request/response and field interfaces that QuickBooksOnline.Presentation QbdClient.cs and QbdClient.Session.cs call. The real
// component is a COM server installed with QuickBooks; there is none here, so creating a session throws.
namespace Interop.QBFC13;

/// <summary>
/// This stub keeps only the connection type that is used, while QBFC's enum also has others, such
/// as ctLocalQBDLaunchUI.
/// </summary>
public enum ENConnectionType { ctLocalQBD = 1 }
/// <summary>
/// This stub keeps only omDontCare, while QBFC also offers omSingleUser and omMultiUser.
/// </summary>
public enum ENOpenMode { omDontCare = 2 }
/// <summary>
/// This stub keeps only roeStop, while QBFC also has roeContinue and roeRollback.
/// </summary>
public enum ENRqOnError { roeStop = 0 }

public interface QBSessionManager
{
    void OpenConnection2(string AppID, string AppName, ENConnectionType connType);
    void BeginSession(string qbFile, ENOpenMode openMode);
    IMsgSetRequest CreateMsgSetRequest(string Country, short qbXMLMajorVersion, short qbXMLMinorVersion);
    IMsgSetResponse DoRequests(IMsgSetRequest request);
    string GetCurrentCompanyFileName();
    void EndSession();
    void CloseConnection();
}

/// <summary>The COM class of the session manager. QuickBooks Desktop's COM server is not available here.</summary>
public class QBSessionManagerClass : QBSessionManager
{
    /// <summary>
    /// Construction throws PlatformNotSupportedException in this stub, unlike QBFC, where the
    /// constructor creates the session manager's COM object. No instance can exist, so the member
    /// bodies below are never reached and only repeat the same exception.
    /// </summary>
    public QBSessionManagerClass() => throw NotAvailable();

    public void OpenConnection2(string AppID, string AppName, ENConnectionType connType) => throw NotAvailable();
    public void BeginSession(string qbFile, ENOpenMode openMode) => throw NotAvailable();
    public IMsgSetRequest CreateMsgSetRequest(string Country, short qbXMLMajorVersion, short qbXMLMinorVersion) => throw NotAvailable();
    public IMsgSetResponse DoRequests(IMsgSetRequest request) => throw NotAvailable();
    public string GetCurrentCompanyFileName() => throw NotAvailable();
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
    // The list writes, list reads and lookups of QuickBooksOnline.Presentation QbdClient.Session.cs.
    IAccountQuery AppendAccountQueryRq();
    IPaymentMethodQuery AppendPaymentMethodQueryRq();
    IClassQuery AppendClassQueryRq();
    IInvoiceQuery AppendInvoiceQueryRq();
    IBillQuery AppendBillQueryRq();
    IReceivePaymentQuery AppendReceivePaymentQueryRq();
    IJournalEntryQuery AppendJournalEntryQueryRq();
    IReceivePaymentMod AppendReceivePaymentModRq();
    IJournalEntryAdd AppendJournalEntryAddRq();
    ICustomerMod AppendCustomerModRq();
    IItemInventoryAdd AppendItemInventoryAddRq();
    IItemServiceAdd AppendItemServiceAddRq();
    IItemNonInventoryAdd AppendItemNonInventoryAddRq();
    IItemSalesTaxAdd AppendItemSalesTaxAddRq();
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
public interface IQBBaseRef { IQBStringType FullName { get; } IQBIDType ListID { get; } }
public interface IQBPercentType { void SetValue(double val); }
public interface IQBENAccountTypeType { ENAccountType GetValue(); }
public enum ENAccountType
{
    atAccountsPayable, atAccountsReceivable, atBank, atCostOfGoodsSold, atCreditCard, atEquity, atExpense,
    atFixedAsset, atIncome, atLongTermLiability, atNonPosting, atOtherAsset, atOtherCurrentAsset,
    atOtherCurrentLiability, atOtherExpense, atOtherIncome,
}
public interface IAddress { IQBStringType Addr1 { get; } IQBStringType City { get; } IQBStringType State { get; } IQBStringType PostalCode { get; } }

// ---- queries ----
public interface ICustomerQuery { IORCustomerListQuery ORCustomerListQuery { get; } }
public interface IORCustomerListQuery { IBSTRList FullNameList { get; } IBSTRList ListIDList { get; } }
public interface IVendorQuery { IORVendorListQuery ORVendorListQuery { get; } }
public interface IORVendorListQuery { IBSTRList FullNameList { get; } }
public interface IItemQuery { IORListQuery ORListQuery { get; } }
public interface IORListQuery { IBSTRList FullNameList { get; } }
public interface ICompanyQuery { }
public interface IAccountQuery { }
public interface IPaymentMethodQuery { }
public interface IClassQuery { }
public interface IORTxnQuery { IBSTRList TxnIDList { get; } IBSTRList RefNumberList { get; } }
public interface IInvoiceQuery { IORInvoiceQuery ORInvoiceQuery { get; } }
public interface IORInvoiceQuery { IBSTRList RefNumberList { get; } }
public interface IBillQuery { IORBillQuery ORBillQuery { get; } }
public interface IORBillQuery { IBSTRList RefNumberList { get; } }
public interface IReceivePaymentQuery { IORTxnQuery ORTxnQuery { get; } }
public interface IJournalEntryQuery { IORTxnQuery ORTxnQuery { get; } }

// ---- adds ----
public interface ICustomerAdd { IQBStringType Name { get; } IQBBaseRef ParentRef { get; } IAddress BillAddress { get; } IQBStringType Email { get; } }
public interface ICustomerMod { IQBIDType ListID { get; } IQBStringType EditSequence { get; } IAddress BillAddress { get; } IQBStringType Email { get; } }
public interface IVendorAdd { IQBStringType Name { get; } IQBStringType Email { get; } }
public interface IItemInventoryAdd
{
    IQBStringType Name { get; }
    IQBBaseRef ParentRef { get; }
    IQBBaseRef IncomeAccountRef { get; }
    IQBBaseRef COGSAccountRef { get; }
    IQBBaseRef AssetAccountRef { get; }
}
public interface IItemServiceAdd { IQBStringType Name { get; } IQBBaseRef ParentRef { get; } IORSalesPurchase ORSalesPurchase { get; } }
public interface IItemNonInventoryAdd { IQBStringType Name { get; } IQBBaseRef ParentRef { get; } IORSalesPurchase ORSalesPurchase { get; } }
public interface IORSalesPurchase { ISalesOrPurchase SalesOrPurchase { get; } }
public interface ISalesOrPurchase { IQBBaseRef AccountRef { get; } }
public interface IItemSalesTaxAdd { IQBStringType Name { get; } IQBPercentType TaxRate { get; } IQBBaseRef TaxVendorRef { get; } }

public interface IReceivePaymentMod
{
    IQBIDType TxnID { get; }
    IQBStringType EditSequence { get; }
    IAppliedToTxnModList AppliedToTxnModList { get; }
}
public interface IAppliedToTxnModList { IAppliedToTxnMod Append(); }
public interface IAppliedToTxnMod { IQBIDType TxnID { get; } IQBAmountType PaymentAmount { get; } }

public interface IJournalEntryAdd
{
    IQBDateType TxnDate { get; }
    IQBStringType RefNumber { get; }
    IQBStringType Memo { get; }
    IORJournalLineList ORJournalLineList { get; }
    IBSTRList IncludeRetElementList { get; }
}
public interface IORJournalLineList { IORJournalLine Append(); }
public interface IORJournalLine { IJournalLine JournalDebitLine { get; } IJournalLine JournalCreditLine { get; } }
public interface IJournalLine { IQBBaseRef AccountRef { get; } IQBAmountType Amount { get; } IQBBaseRef EntityRef { get; } }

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
public interface IReceivePaymentRet { IQBIDType TxnID { get; } IQBStringType EditSequence { get; } }
public interface IReceivePaymentRetList { int Count { get; } IReceivePaymentRet GetAt(int index); }
public interface IJournalEntryRet { IQBIDType TxnID { get; } }
public interface ICustomerRet { IQBIDType ListID { get; } IQBStringType EditSequence { get; } }
public interface ICustomerRetList { int Count { get; } ICustomerRet GetAt(int index); }
public interface IVendorRet { IQBIDType ListID { get; } }
public interface IItemInventoryRet { IQBIDType ListID { get; } }
public interface IItemServiceRet { IQBIDType ListID { get; } }
public interface IItemNonInventoryRet { IQBIDType ListID { get; } }
public interface IItemSalesTaxRet { IQBIDType ListID { get; } }
public interface IAccountRet { IQBStringType FullName { get; } IQBENAccountTypeType AccountType { get; } }
public interface IAccountRetList { int Count { get; } IAccountRet GetAt(int index); }

// The stand-in's one shape for the rows of a list read and of a transaction lookup (QBFC returns one Ret
// interface per list or transaction type, e.g. ICustomerRet, IItemServiceRet, IInvoiceRet).
public interface IListRet
{
    string ListID { get; }
    string Name { get; }
    string FullName { get; }
    bool IsActive { get; }
    string? ParentListID { get; }
    string? Type { get; }
    string? CompanyName { get; }
    decimal? Rate { get; }
    string? VendorListID { get; }
}
public interface IListRetList { int Count { get; } IListRet GetAt(int index); }
public interface ITxnRet { string TxnID { get; } string? EntityListID { get; } string? EntityFullName { get; } string? Memo { get; } }
public interface ITxnRetList { int Count { get; } ITxnRet GetAt(int index); }
