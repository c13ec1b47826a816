using System.Text.Json;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Accounting;

namespace QuickBooksOnline.Presentation.QuickBooksDesktop.Qbd;

/// <summary>
/// Everything the mock QuickBooks Desktop file holds. Starts empty, is populated by seeding from
/// a test and by what was created during the run, and is read by the test to confirm what was
/// created.
/// </summary>
public sealed class MockQbdFile
{
    /// <summary>
    /// Serializes reads and writes. Two outbox rows can flush at the same moment, and each does
    /// duplicate detection and then a write across several lines, so without this two entities with
    /// the same name could both pass detection and both be written.
    /// </summary>
    private readonly object _gate = new();
    /// <summary>
    /// Transaction IDs count up from zero for each file, so they only stay unique within one mock
    /// file.
    /// </summary>
    private int _nextTxn;

    /// <summary>
    /// The list IDs handed out so far, keyed by kind and name, so a name always resolves to the same
    /// one. See ListIdFor for why the ID is derived from the name rather than counted up.
    /// </summary>
    private readonly Dictionary<string, string> _listIds = new();

    /// <summary>
    /// A stable list ID for a name, assigned on first request and returned thereafter.
    ///
    /// A stable hash of the name rather than a running counter. Entities are identified across runs
    /// and outboxes by name, so the ID for a given name has to be the same in every run; a counter
    /// gives whatever changes first a different number on the next run and desyncs every entity after
    /// it.
    /// </summary>
    internal string ListIdFor(string kind, string name)
    {
        lock (_gate)
        {
            // Keys join kind and name with a pipe, so the same name under two kinds gets two
            // separate IDs.
            var key = kind + "|" + name;
            if (!_listIds.TryGetValue(key, out var id))
            {
                // 32-bit FNV-1a of the upper-cased key, shaped like a real ListID: eight hex digits
                // and a fixed numeric suffix. The top bit is forced so the hex part always has all
                // eight digits.
                var hash = 2166136261u;
                // Upper-casing first means names that differ only in case hash to the same ID, but
                // the dictionary key stays case-sensitive.
                foreach (var ch in key.ToUpperInvariant())
                {
                    hash = (hash ^ ch) * 16777619u;
                }
                // Only 28 bits of the hash are kept and the top bit is set, so the hex part always
                // lies between 80000000 and 8FFFFFFF. Two names can still collide.
                _listIds[key] = id = $"{0x80000000u | (hash & 0x0FFFFFFFu):X8}-1700000000";
            }
            return id;
        }
    }

    public string CompanyName { get; set; } = "Mock Company.QBW";

    public bool AllItemsExist { get; set; }
    public HashSet<string> Items { get; set; } = new();
    public HashSet<string> Customers { get; set; } = new();
    public HashSet<string> Vendors { get; set; } = new();
    public List<QbdAccount> Accounts { get; set; } = new();
    public List<MockQbdFailure> Failures { get; set; } = new();

    /// <summary>
    /// A sales tax item name and the rate on it, in percent.
    /// </summary>
    public Dictionary<string, decimal> SalesTaxItems { get; set; } = new();

    /// <summary>
    /// Which vendor each of the above is paid to, keyed by item name.
    /// </summary>
    public Dictionary<string, string> SalesTaxItemVendors { get; set; } = new();

    /// <summary>
    /// Whether the company file charges sales tax. When it doesn't, QuickBooks takes no sales tax
    /// item of any kind and reports why.
    /// </summary>
    public bool SalesTaxOn { get; set; }
    public HashSet<string> PaymentMethods { get; set; } = new();
    public HashSet<string> Classes { get; set; } = new();
    public string CompanyFilePath { get; set; } = null!;
    public List<MockQbdTransaction> Transactions { get; } = new();
    public List<MockQbdTransaction> Applications { get; } = new();

    /// <summary>
    /// Adds a list record to the mock file and returns the list ID it was given, the same way
    /// QuickBooks replies to an Item/Customer/VendorAdd.
    /// </summary>
    internal string AddListRecord(string kind, HashSet<string> names, string fullName, string detail)
    {
        lock (_gate)
        {
            // Failures are matched by kind and name before anything is written, so a rejected
            // record leaves the lists and the log unchanged.
            var failure = Failures.FirstOrDefault(f => f.Matches(kind, fullName));
            if (failure is not null)
            {
                throw new Qbd.QbdException($"QuickBooks rejected {kind} '{fullName}': {failure.Message} (status {failure.Status}) [mock]");
            }

            names.Add(fullName);
            // The ID kind has to match what ReadLists uses for the same entity, or an ID handed
            // out here will not match the one read back later.
            var listId = ListIdFor(kind.StartsWith("customer") ? "Customer" : kind == "vendor" ? "Vendor" : "Item", fullName);
            // Adding a name that already exists is not refused; the set stays unchanged, but the
            // add is logged again and the same ID comes back.
            AppendLog(new MockQbdTransaction(kind, listId, fullName, fullName, 0m, detail, DateTime.Now));
            return listId;
        }
    }

    /// <summary>
    /// Adds a sales tax item and returns the list ID it was given. Refuses it, as QuickBooks does,
    /// when sales tax is off, the name is too long or already in use, or the vendor is unknown.
    /// </summary>
    internal string AddSalesTaxItem(QbSalesTaxItemDto item)
    {
        lock (_gate)
        {
            // The order of these checks decides which refusal a test sees when several apply;
            // sales tax being off always wins.
            if (!SalesTaxOn)
            {
                throw new Qbd.QbdException(
                    "Sales tax is turned off in this QuickBooks company file, so QuickBooks won't take a sales tax item." +
                    " In QuickBooks, go to Edit > Preferences > Sales Tax > Company Preferences and answer Yes to" +
                    " Do you charge sales tax, then resolve again. [mock]");
            }

            var failure = Failures.FirstOrDefault(f => f.Matches("salestax", item.Name));
            if (failure is not null)
            {
                throw new Qbd.QbdException($"QuickBooks rejected create sales tax item '{item.Name}': {failure.Message} (status {failure.Status}) [mock]");
            }

            // The limit is 31 characters, so a 32-character name is refused and a 31-character one
            // is accepted.
            if (item.Name.Length > 31)
            {
                throw new Qbd.QbdException(
                    "QuickBooks rejected create sales tax item '" + item.Name +
                    "': the name is too long (status 3070) [mock]");
            }

            if (SalesTaxItems.ContainsKey(item.Name))
            {
                throw new Qbd.QbdException(
                    "QuickBooks rejected create sales tax item '" + item.Name +
                    "': the name is already in use (status 3100) [mock]");
            }

            // The vendor is found by recomputing each vendor's derived ID, so it only matches a
            // vendor whose ID came from ListIdFor.
            var vendorName = Vendors.FirstOrDefault(v => ListIdFor("Vendor", v) == item.VendorListId)
                ?? throw new Qbd.QbdException(
                    $"QuickBooks rejected create sales tax item '{item.Name}': There is an invalid reference to " +
                    $"QuickBooks Vendor {item.VendorListId} in the Item Sales Tax. (status 3120) [mock]");

            SalesTaxItems[item.Name] = item.RatePercent;
            SalesTaxItemVendors[item.Name] = vendorName;
            // The ID comes from the TaxCode kind, the kind ReadLists lists sales tax items under.
            var listId = ListIdFor("TaxCode", item.Name);
            AppendLog(new MockQbdTransaction("salestax", listId, item.Name, vendorName, item.RatePercent, $"{item.RatePercent}% paid to {vendorName}", DateTime.Now));
            return listId;
        }
    }

    /// <summary>
    /// Adds a name to a list if it isn't there yet, for the entities that have no ID of their own
    /// (payment method, etc.).
    /// </summary>
    internal void EnsureName(HashSet<string> names, string kind, string name)
    {
        lock (_gate)
        {
            if (names.Add(name))
            {
                // Logged with an empty ID, because these entities have none.
                AppendLog(new MockQbdTransaction(kind, "", name, name, 0m, "created", DateTime.Now));
            }
        }
    }

    internal string Write(string kind, string refNumber, string party, decimal total, string? memo = null)
    {
        lock (_gate)
        {
            var failure = Failures.FirstOrDefault(f => f.Matches(kind, refNumber));
            // A failure marked AfterWrite lets the write go through and only throws once the
            // transaction is recorded.
            if (failure is not null && !failure.AfterWrite)
            {
                throw new Qbd.QbdException($"QuickBooks rejected create {kind} {refNumber}: {failure.Message} (status {failure.Status}) [mock]");
            }

            // Hexadecimal with no padding, so the first transaction is "0-1700000000" and the
            // eleventh is "A-1700000000".
            var txnId = $"{_nextTxn++:X}-1700000000";
            var txn = new MockQbdTransaction(kind, txnId, refNumber, party, total, memo, DateTime.Now);
            Transactions.Add(txn);
            AppendLog(txn);

            // The write succeeded - the transaction is on the file - but the response was lost on
            // the way back, the way a QBFC transport failure looks after a third-party write. The
            // sender records the failure as return-unknown, the row stays unflagged, and the next
            // flush can find the transaction by its reference number rather than create a second.
            if (failure is not null && failure.AfterWrite)
            {
                // The failure is removed so it fires only once and the retry finds the transaction
                // instead of failing again.
                Failures.Remove(failure);
                throw new Qbd.QbdException($"Connection to QuickBooks lost after creating {kind} {refNumber} [mock]");
            }

            return txnId;
        }
    }

    /// <summary>
    /// The transaction with this reference number, if one was already written. A create that timed
    /// out or failed after it succeeded leaves the transaction on the file with no record of it
    /// having been sent, and resending would create a second. Matches on memo as well where the
    /// caller has one, because an invoice amount row and the service charge invoice can share an
    /// InvoiceNum and only one of them should count as already sent.
    /// </summary>
    internal string? FindTxn(string kind, string refNumber, string? memo)
    {
        lock (_gate)
        {
            // A null memo matches any memo; the first match in write order wins.
            return Transactions.FirstOrDefault(t =>
                t.Kind == kind && t.RefNumber == refNumber && (memo is null || t.Memo == memo))?.TxnId;
        }
    }

    /// <summary>
    /// A transaction of this kind with this party and memo, if one was written. Without a reference
    /// number on the write (a service-charge bill has none) this is the only way to recognise one
    /// that failed after it was written.
    /// </summary>
    internal string? FindByPartyAndMemo(string kind, string party, string memo)
    {
        lock (_gate)
        {
            return Transactions.FirstOrDefault(t => t.Kind == kind && t.Party == party && t.Memo == memo)?.TxnId;
        }
    }

    /// <summary>Applies a payment to invoices, the ReceivePaymentMod step.</summary>
    internal void Apply(string paymentTxnId, IReadOnlyList<QbdApplication> applications)
    {
        lock (_gate)
        {
            var payment = Transactions.FirstOrDefault(t => t.Kind == "payment" && t.TxnId == paymentTxnId)
                ?? throw new Qbd.QbdException($"QuickBooks couldn't find payment {paymentTxnId} to apply it. [mock]");

            // Keyed on the payment's reference number, so a test can make one payment's
            // application succeed while another's fails, the way a service charge including an
            // unpaid invoice fails with 3241 while its payment posts fine.
            var failure = Failures.FirstOrDefault(f => f.Matches("payment-apply", payment.RefNumber));
            // Checked before anything is recorded, so a rejected application leaves Applications
            // unchanged.
            if (failure is not null)
            {
                throw new Qbd.QbdException($"QuickBooks rejected apply payment {paymentTxnId}: {failure.Message} (status {failure.Status}) [mock]");
            }

            // The total is the sum of the amounts applied, and the memo lists each one, for
            // example "T1=40, T2=60" for a total of 100.
            var application = new MockQbdTransaction(
                "payment-apply", paymentTxnId, payment.RefNumber, payment.Party,
                applications.Sum(a => a.Amount),
                string.Join(", ", applications.Select(a => $"{a.TxnId}={a.Amount}")),
                DateTime.Now);
            Applications.Add(application);
            AppendLog(application);
        }
    }

    private static void AppendLog(MockQbdTransaction txn)
    {
        try
        {
            // Only IOException is swallowed; any other exception from serializing or writing still
            // reaches the caller, inside the lock.
            File.AppendAllText(QbdMockMode.LogPath, JsonSerializer.Serialize(txn) + Environment.NewLine);
        }
        catch (IOException)
        {
            // Logging is for a test to find afterwards, never a reason to fail the write itself.
        }
    }

    /// <summary>
    /// Builds a file from a seed, a JSON document of its properties. Property names match
    /// case-insensitively and enums may be given by name; a null seed gives an empty file.
    /// </summary>
    public static MockQbdFile FromSeed(string json)
    {
        var options = new JsonSerializerOptions
        {
            PropertyNameCaseInsensitive = true,
            Converters = { new JsonStringEnumConverter() }
        };
        // Deserializing the JSON literal null gives null here, and an empty file is returned
        // instead.
        return JsonSerializer.Deserialize<MockQbdFile>(json, options) ?? new MockQbdFile();
    }

    // =========================================================================
    // Lists, read back as one flat list
    // =========================================================================

    internal QbdListRead ReadLists()
    {
        lock (_gate)
        {
            var records = new List<AccountingListRecordDto>();

            // Every item is read back with the Inventory type whatever it was created as, and
            // every record is active.
            records.AddRange(Items.Select(name => Record(AccountingListKindEnum.Item, name, "Inventory")));
            records.AddRange(SalesTaxItems.Select(taxable => Record(
                AccountingListKindEnum.TaxCode,
                taxable.Key,
                "SalesTax",
                taxable.Value) with
            {
                VendorId = SalesTaxItemVendors.TryGetValue(taxable.Key, out var paidTo) ? ListIdFor("Vendor", paidTo) : null
            }));
            records.AddRange(Customers.Select(name =>
                Record(AccountingListKindEnum.Customer, name, null)));
            records.AddRange(Vendors.Select(name => Record(AccountingListKindEnum.Vendor, name, null)));

            // In the order the accounts were seeded.
            records.AddRange(Accounts.Select(a =>
                Record(AccountingListKindEnum.Account, a.FullName, a.AccountType)));

            // These come back with IDs derived from their names, even though EnsureName logged
            // them with none.
            records.AddRange(PaymentMethods.Select(name =>
                Record(AccountingListKindEnum.PaymentMethod, name, null)));
            records.AddRange(Classes.Select(name =>
                Record(AccountingListKindEnum.Class, name, null)));

            return new QbdListRead(CompanyName, CompanyFilePath, records);
        }
    }

    private AccountingListRecordDto Record(
        AccountingListKindEnum kind, string name, string? type, decimal? rate = null)
        => new(
            Kind: kind,
            Id: ListIdFor(kind.ToString(), name),
            Name: name,
            IsActive: true,
            FullName: name,
            ParentId: null,
            Type: type,
            CompanyName: null,
            Rate: rate);
}
