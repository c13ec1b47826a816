/*
 * Turns Galtaro DTOs into QBFC request sets against the open QuickBooks Desktop company, and turns
 * the replies back into ids or list records. Writes build a request with CreateRequest, pass it to
 * Submit, and cast the result to the expected Ret type to read its ListID or TxnID. Each modify
 * takes two round trips: a query that reads the record's current EditSequence, then the mod
 * request that carries it. Lookups and list reads call _session.DoRequests themselves, so they can
 * treat some status codes as no match or as an empty list instead of an error.
 */
using Interop.QBFC13;
using Galtaro.Data.Dto.Accounting;
using Galtaro.Data.Dto.Accounting.QuickBooks;

namespace QuickBooksOnline.Presentation.QuickBooksDesktop.Qbd;

/// <summary>
/// The members of <see cref="IQbdSession"/> that the sync engine, list writer and snapshot sync call beyond the
/// transaction adds in QbdClient.cs: list writes, list reads, lookups and the payment's own reference. They use
/// the same rules as <see cref="MockQbdSession"/> (41-char customer/vendor names, 11-char journal references).
/// </summary>
public sealed partial class QbdClient
{
    /// <summary>The payment's RefNumber: its id, cut to 20 chars like every payment reference.</summary>
    public static string PaymentRefNumber(QbPaymentDto payment) => Truncate(payment.Id.ToString(), 20);

    /// <summary>The payment's memo: its own id, which is how a payment is found again.</summary>
    public static string PaymentMemo(QbPaymentDto payment) => payment.Id.ToString();

    /// <summary>
    /// The QuickBooks item type for a Galtaro product type: inventory and service as such, anything else
    /// non-inventory.
    /// </summary>
    public static string QbdItemType(string? productType) => productType switch
    {
        "Inventory" => "ItemInventory",
        "Service" => "ItemService",
        _ => "ItemNonInventory",
    };

    /// <summary>The path of the company file QuickBooks has open.</summary>
    public string GetOpenCompanyFilePath() => _session.GetCurrentCompanyFileName();

    /// <summary>
    /// Reads the chart of accounts as name and type pairs, and runs the name of the account type
    /// enum through QbdAccount.TypeName.
    /// </summary>
    public IReadOnlyList<QbdAccount> GetAccounts()
    {
        var rq = CreateRequest();
        rq.AppendAccountQueryRq();
        var list = (IAccountRetList?)Submit(rq, "read accounts");
        var accounts = new List<QbdAccount>();
        // A reply with no detail counts as 0 items, which gives an empty result, and list! inside
        // the loop is only reached when list is non-null.
        for (var i = 0; i < (list?.Count ?? 0); i++)
        {
            var account = list!.GetAt(i);
            accounts.Add(new QbdAccount(account.FullName.GetValue(), QbdAccount.TypeName(account.AccountType.GetValue().ToString())));
        }

        return accounts;
    }

    public void ApplyPayment(string paymentTxnId, IReadOnlyList<QbdApplication> applications)
    {
        // A modify needs the payment's current EditSequence.
        var query = CreateRequest();
        query.AppendReceivePaymentQueryRq().ORTxnQuery.TxnIDList.Add(paymentTxnId);
        var found = (IReceivePaymentRetList?)Submit(query, $"read payment {paymentTxnId}");
        if (found is null || found.Count == 0)
        {
            throw new QbdException($"QuickBooks couldn't find payment {paymentTxnId} to apply it.");
        }

        var rq = CreateRequest();
        var mod = rq.AppendReceivePaymentModRq();
        mod.TxnID.SetValue(paymentTxnId);
        // Uses the EditSequence of the first match, because QuickBooks refuses a mod whose
        // EditSequence is out of date. For that reason the query runs right before the mod.
        mod.EditSequence.SetValue(found.GetAt(0).EditSequence.GetValue());
        foreach (var application in applications)
        {
            var applied = mod.AppliedToTxnModList.Append();
            applied.TxnID.SetValue(application.TxnId);
            // Decimal amounts become doubles rounded to 2 places, so 10.126 is sent as 10.13.
            applied.PaymentAmount.SetValue(Math.Round((double)application.Amount, 2));
        }

        Submit(rq, $"apply payment {paymentTxnId}");
    }

    public string AddFeeJournalEntry(QbPaymentDto payment, string arAccountFullName, string feeAccountFullName)
    {
        var rq = CreateRequest();
        var add = rq.AppendJournalEntryAddRq();
        // TxnDate is set only when the payment has a date. Otherwise the request leaves it out.
        if (payment.TransactionDate is { } txnDate)
        {
            add.TxnDate.SetValue(txnDate);
        }

        // The CCFEE- prefix uses 6 of the 11 characters, so only an id of up to 5 digits fits
        // whole: 4821 gives CCFEE-4821, and a 6-digit id is cut by Truncate.
        add.RefNumber.SetValue(Truncate($"CCFEE-{payment.Id}", 11));
        add.Memo.SetValue($"Credit card fee, payment {payment.Id}");
        var customer = Truncate(payment.CustomerFullName, 41);
        // Both lines use this one rounded amount, so the debit and credit always match and the
        // entry balances.
        var fee = Math.Round((double)payment.CcFee, 2);

        // The fee comes out of the fee account and off the customer's receivable.
        var debit = add.ORJournalLineList.Append().JournalDebitLine;
        debit.AccountRef.FullName.SetValue(feeAccountFullName);
        debit.Amount.SetValue(fee);
        // Both lines name the customer, cut to the same 41 characters as the names written by
        // AddCustomer and AddVendor.
        debit.EntityRef.FullName.SetValue(customer);
        var credit = add.ORJournalLineList.Append().JournalCreditLine;
        credit.AccountRef.FullName.SetValue(arAccountFullName);
        credit.Amount.SetValue(fee);
        credit.EntityRef.FullName.SetValue(customer);
        // Asks QuickBooks to return only the TxnID element in the reply, since that is all this
        // method reads.
        add.IncludeRetElementList.Add("TxnID");

        var detailResponse = (IJournalEntryRet?)Submit(rq, $"create journal CCFEE-{payment.Id}");
        return detailResponse!.TxnID.GetValue();
    }

    /// <summary>
    /// Creates a customer and returns its new ListID. The name is cut to 41 characters, and a
    /// parent, when one is given, is referenced by its trimmed full name.
    /// </summary>
    public string AddCustomer(QbCustomerDto customer)
    {
        var rq = CreateRequest();
        var add = rq.AppendCustomerAddRq();
        add.Name.SetValue(Truncate(customer.Name, 41));
        if (!string.IsNullOrWhiteSpace(customer.ParentName))
        {
            add.ParentRef.FullName.SetValue(Truncate(customer.ParentName.Trim(), 41));
        }

        SetAddress(add.BillAddress, customer);
        if (!string.IsNullOrEmpty(customer.Email))
        {
            add.Email.SetValue(customer.Email);
        }

        var ret = (ICustomerRet?)Submit(rq, $"create customer '{customer.CustomerFullName}'");
        return ret!.ListID.GetValue();
    }

    /// <summary>
    /// Sends only the bill address and email of an existing customer. The name and parent are not
    /// part of the mod.
    /// </summary>
    public void UpdateCustomer(QbCustomerDto customer)
    {
        // A modify needs the customer's current EditSequence.
        var query = CreateRequest();
        // ListId must be set: the ! operator only silences the compiler, and the lookup uses that
        // id.
        query.AppendCustomerQueryRq().ORCustomerListQuery.ListIDList.Add(customer.ListId!);
        var found = (ICustomerRetList?)Submit(query, $"read customer '{customer.CustomerFullName}'");
        if (found is null || found.Count == 0)
        {
            throw new QbdException($"QuickBooks couldn't find customer '{customer.CustomerFullName}' ({customer.ListId}) to update it.");
        }

        var rq = CreateRequest();
        var mod = rq.AppendCustomerModRq();
        mod.ListID.SetValue(customer.ListId!);
        mod.EditSequence.SetValue(found.GetAt(0).EditSequence.GetValue());
        // Empty fields are left out of the mod, and QuickBooks keeps the current value of any
        // field a mod omits, so blanking an address part or the email here doesn't clear it.
        SetAddress(mod.BillAddress, customer);
        if (!string.IsNullOrEmpty(customer.Email))
        {
            mod.Email.SetValue(customer.Email);
        }

        Submit(rq, $"update customer '{customer.CustomerFullName}'");
    }

    /// <summary>
    /// Creates a vendor from its name cut to 41 characters, adds the email when one is given, and
    /// returns the new ListID.
    /// </summary>
    public string AddVendor(QbVendorDto vendor)
    {
        var rq = CreateRequest();
        var add = rq.AppendVendorAddRq();
        add.Name.SetValue(Truncate(vendor.Name, 41));
        if (!string.IsNullOrEmpty(vendor.Email))
        {
            add.Email.SetValue(vendor.Email);
        }

        var ret = (IVendorRet?)Submit(rq, $"create vendor '{vendor.Name}'");
        return ret!.ListID.GetValue();
    }

    /// <summary>
    /// Picks the add request by QbdItemType, so a null or unknown product type such as "Serialized"
    /// creates a non-inventory item. The name is the part number as given.
    /// </summary>
    public string AddItem(QbItemDto item)
    {
        var rq = CreateRequest();
        var operation = $"create item '{item.ItemFullName}'";
        switch (QbdItemType(item.ProductType))
        {
            case "ItemInventory":
                {
                    var add = rq.AppendItemInventoryAddRq();
                    add.Name.SetValue(item.PartNumber);
                    SetParent(add.ParentRef, item);
                    // Only inventory items carry COGS and asset accounts. The service and
                    // non-inventory branches set just the income account through ORSalesPurchase.
                    SetAccount(add.IncomeAccountRef, item.IncomeAccountRefFullName);
                    SetAccount(add.COGSAccountRef, item.CogsAccountRefFullName);
                    SetAccount(add.AssetAccountRef, item.AssetAccountRefFullName);
                    return ((IItemInventoryRet?)Submit(rq, operation))!.ListID.GetValue();
                }
            case "ItemService":
                {
                    var add = rq.AppendItemServiceAddRq();
                    add.Name.SetValue(item.PartNumber);
                    SetParent(add.ParentRef, item);
                    SetAccount(add.ORSalesPurchase.SalesOrPurchase.AccountRef, item.IncomeAccountRefFullName);
                    return ((IItemServiceRet?)Submit(rq, operation))!.ListID.GetValue();
                }
            default:
                {
                    var add = rq.AppendItemNonInventoryAddRq();
                    add.Name.SetValue(item.PartNumber);
                    SetParent(add.ParentRef, item);
                    SetAccount(add.ORSalesPurchase.SalesOrPurchase.AccountRef, item.IncomeAccountRefFullName);
                    return ((IItemNonInventoryRet?)Submit(rq, operation))!.ListID.GetValue();
                }
        }
    }

    /// <summary>
    /// RatePercent is sent as a percentage, so 8.25 means 8.25%. The tax agency is referenced by
    /// ListID, not by name.
    /// </summary>
    public string AddSalesTaxItem(QbSalesTaxItemDto item)
    {
        var rq = CreateRequest();
        var add = rq.AppendItemSalesTaxAddRq();
        add.Name.SetValue(item.Name);
        add.TaxRate.SetValue((double)item.RatePercent);
        add.TaxVendorRef.ListID.SetValue(item.VendorListId);
        var ret = (IItemSalesTaxRet?)Submit(rq, $"create sales tax item '{item.Name}'");
        return ret!.ListID.GetValue();
    }

    /// <summary>
    /// Returns the TxnID of the first result whose entity and memo match. An empty entityListId or
    /// a null memo matches any value, while an empty memo matches only an empty one. Any kind other
    /// than Invoice, Bill and Payment is searched as a journal entry.
    /// </summary>
    public string? FindTransaction(QbdTxnKind kind, string refNumber, string? entityListId, string? memo = null)
    {
        var rq = CreateRequest();
        switch (kind)
        {
            case QbdTxnKind.Invoice:
                rq.AppendInvoiceQueryRq().ORInvoiceQuery.RefNumberList.Add(refNumber);
                break;
            case QbdTxnKind.Bill:
                rq.AppendBillQueryRq().ORBillQuery.RefNumberList.Add(refNumber);
                break;
            case QbdTxnKind.Payment:
                rq.AppendReceivePaymentQueryRq().ORTxnQuery.RefNumberList.Add(refNumber);
                break;
            default:
                rq.AppendJournalEntryQueryRq().ORTxnQuery.RefNumberList.Add(refNumber);
                break;
        }

        // Not found is a non-zero status, which counts as no match here.
        var response = _session.DoRequests(rq).ResponseList.GetAt(0);
        if (response.StatusCode != 0 || response.Detail is not ITxnRetList found)
        {
            return null;
        }

        for (var i = 0; i < found.Count; i++)
        {
            var txn = found.GetAt(i);
            if ((string.IsNullOrEmpty(entityListId) || txn.EntityListID == entityListId)
                && (memo is null || txn.Memo == memo))
            {
                return txn.TxnID;
            }
        }

        return null;
    }

    /// <summary>
    /// Queries by the RefNumber that PaymentRefNumber builds, then requires both the customer and
    /// the memo to match, so the same RefNumber on another customer's payment isn't taken. For
    /// payment 5012, it queries RefNumber 5012 and expects memo 5012.
    /// </summary>
    public string? FindPayment(QbPaymentDto payment)
    {
        var rq = CreateRequest();
        rq.AppendReceivePaymentQueryRq().ORTxnQuery.RefNumberList.Add(PaymentRefNumber(payment));
        var response = _session.DoRequests(rq).ResponseList.GetAt(0);
        if (response.StatusCode != 0 || response.Detail is not ITxnRetList found)
        {
            return null;
        }

        // Compares against the name cut to 41 characters, the same cut used for the fee journal's
        // EntityRef.
        var customer = Truncate(payment.CustomerFullName, 41);
        for (var i = 0; i < found.Count; i++)
        {
            var txn = found.GetAt(i);
            if (txn.EntityFullName == customer && txn.Memo == PaymentMemo(payment))
            {
                return txn.TxnID;
            }
        }

        return null;
    }

    /// <summary>
    /// Reads the open file's customers, vendors, items, sales tax items, accounts, payment methods and classes
    /// as one flat list.
    /// </summary>
    public QbdListRead ReadLists()
    {
        // Each list is a separate request, read in the order items, customers, vendors, accounts,
        // payment methods, classes. A rejected read throws, and no partial result is returned.
        var records = new List<AccountingListRecordDto>();
        var items = ReadList(rq => rq.AppendItemQueryRq(), "read items");
        // Sales tax items come back from the item query, so they are split off here as TaxCode
        // records that carry the rate and vendor ListID. Every other item type stays an Item.
        records.AddRange(items.Select(r => r.Type == "ItemSalesTax"
            ? Record(AccountingListKindEnum.TaxCode, r) with { Rate = r.Rate, VendorId = r.VendorListID }
            : Record(AccountingListKindEnum.Item, r)));
        records.AddRange(ReadList(rq => rq.AppendCustomerQueryRq(), "read customers").Select(r => Record(AccountingListKindEnum.Customer, r)));
        records.AddRange(ReadList(rq => rq.AppendVendorQueryRq(), "read vendors").Select(r => Record(AccountingListKindEnum.Vendor, r)));
        records.AddRange(ReadList(rq => rq.AppendAccountQueryRq(), "read accounts").Select(r => Record(AccountingListKindEnum.Account, r)));
        records.AddRange(ReadList(rq => rq.AppendPaymentMethodQueryRq(), "read payment methods").Select(r => Record(AccountingListKindEnum.PaymentMethod, r)));
        records.AddRange(ReadList(rq => rq.AppendClassQueryRq(), "read classes").Select(r => Record(AccountingListKindEnum.Class, r)));
        return new QbdListRead(GetOpenCompanyName(), GetOpenCompanyFilePath(), records);
    }

    /// <summary>
    /// Runs one query and returns its rows. The caller supplies the append step and the operation
    /// text used in the error message.
    /// </summary>
    private IReadOnlyList<IListRet> ReadList(Action<IMsgSetRequest> appendQuery, string operation)
    {
        var rq = CreateRequest();
        appendQuery(rq);
        var response = _session.DoRequests(rq).ResponseList.GetAt(0);
        // Status 1 is QuickBooks' "no records found": an empty list, not an error.
        if (response.StatusCode == 1)
        {
            return [];
        }

        if (response.StatusCode != 0)
        {
            // Any other non-zero status throws, with QuickBooks' message and the status code in
            // the text.
            throw new QbdException($"QuickBooks rejected {operation}: {response.StatusMessage} (status {response.StatusCode})");
        }

        var list = (IListRetList?)response.Detail;
        var rows = new List<IListRet>();
        for (var i = 0; i < (list?.Count ?? 0); i++)
        {
            rows.Add(list!.GetAt(i));
        }

        return rows;
    }

    private static AccountingListRecordDto Record(AccountingListKindEnum kind, IListRet row) =>
        new(kind, row.ListID, row.Name, row.IsActive, row.FullName, row.ParentListID, row.Type, CompanyName: row.CompanyName);

    /// <summary>
    /// Sets only the non-empty parts of the address, and only Addr1, City, State and PostalCode.
    /// </summary>
    private static void SetAddress(IAddress address, QbCustomerDto customer)
    {
        if (!string.IsNullOrEmpty(customer.Address1)) address.Addr1.SetValue(customer.Address1);
        if (!string.IsNullOrEmpty(customer.City)) address.City.SetValue(customer.City);
        if (!string.IsNullOrEmpty(customer.State)) address.State.SetValue(customer.State);
        if (!string.IsNullOrEmpty(customer.PostalCode)) address.PostalCode.SetValue(customer.PostalCode);
    }

    /// <summary>
    /// A whitespace-only parent is skipped, so the item is created at the top level. Any other
    /// parent is referenced by its trimmed full name.
    /// </summary>
    private static void SetParent(IQBBaseRef parentRef, QbItemDto item)
    {
        if (!string.IsNullOrWhiteSpace(item.ParentPartNumber))
        {
            parentRef.FullName.SetValue(item.ParentPartNumber.Trim());
        }
    }

    /// <summary>
    /// An empty account name leaves the reference unset instead of sending an empty FullName.
    /// </summary>
    private static void SetAccount(IQBBaseRef accountRef, string? accountFullName)
    {
        if (!string.IsNullOrEmpty(accountFullName))
        {
            accountRef.FullName.SetValue(accountFullName);
        }
    }
}
