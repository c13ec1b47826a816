// Stands in for the product's server: the accounting routes (accounting/*) and the QuickBooks Online
// routes (quickbooksonline/*). QuickBooks Online itself is not reachable here, so each company's
// QuickBooks file ("realm": customers, items, tax codes, vendors, accounts, tax agencies and the
// invoices, bills and payments sent to it) is kept in memory, seeded from seed.json "quickBooksOnline".
// The Galtaro side is the stand-in's own data: orders (posted, unsent orders are the invoice
// candidates), entities (customers, vendors), the product catalog, tax codes, the seeded packing slips
// (bill candidates) and the orders' payments (payment candidates). Links from a Galtaro record to its
// QuickBooks record are stored per company (a customer's QuickBooks id also as its Customer card's Accounting Id). Connecting runs the OAuth hop through the stand-in's own
// callback route (oauth/quickbooks/callback?state=…&realmId=…), which the authorize link points at.
// The site's provider is QuickBooks Online; GALTARO_ACCOUNTING_PROVIDER=QuickBooksDesktop sets it to QuickBooks
// Desktop, whose sends run on the client (QBFC, Windows only).
using System.Text.Json.Nodes;

namespace GaltaroServer;

static class Accounting
{
    const string Jobs = "accounting:jobs";
    const string Slips = "accounting:packing-slips";
    const string Orders_ = Orders.Coll;

    // Accounting status ids (AccountingStatusEnum): None -1, Ok 0, Pending 2, Failed 3.
    const int StatusNone = -1, StatusOk = 0, StatusFailed = 3;

    // Job status (JobStageStatusEnum) and job type (JobTypeEnum) numbers.
    const int JobSucceeded = 1, JobPartial = 2, JobComplete = 3, JobFailed = 5;
    const int JobInvoice = 1, JobBill = 2, JobPayment = 3;

    // Invoice stages (QboInvoiceSyncStageEnum); bill (QboBillSyncStageEnum) and payment stages.
    const byte InvEnsure = 0, InvCustomers = 1, InvItems = 2, InvTaxCodes = 3, InvSend = 4;
    const byte BillEnsure = 0, BillVendor = 1, BillItem = 2, BillSend = 3;
    const byte PayEnsure = 0, PayCustomers = 1, PaySend = 2;

    public static void Register(Dictionary<string, Func<Call, Reply>> h)
    {
        // Connection and OAuth.
        h["GET quickbooksonline/connection"] = c => Reply.Ok(Status(c, Company(c)));
        h["POST quickbooksonline/connection/begin-authorize"] = BeginAuthorize;
        h["GET oauth/quickbooks/callback"] = Callback;
        h["DELETE quickbooksonline/connection"] = c => Realm(c, Company(c), r =>
        {
            r.Set("connected", false);
            return Reply.NoContent;
        }, needsConnection: false);
        h["GET quickbooksonline/connection/capabilities"] = c => Realm(c, Company(c), r => Reply.Ok(r.O("plan").DeepClone()));

        // Invoices.
        h["GET quickbooksonline/invoices/candidates"] = c => Realm(c, Company(c), r =>
            Reply.Ok(J.Arr(InvoiceOrders(c, r, Company(c), c.Q("filter"), c.QI("take")).Select(o => (JsonNode?)InvoiceCandidate(c, o)))));
        h["GET quickbooksonline/invoices/preflight"] = c => Realm(c, Company(c), r => Reply.Ok(InvoicePreflight(c, r, Company(c))));
        h["POST quickbooksonline/invoices/send"] = c => Realm(c, c.BodyObj.I("companyId"), r => Reply.Ok(SendInvoices(c, r, c.BodyObj)));
        h["POST quickbooksonline/invoices/send-one"] = c => Realm(c, c.BodyObj.I("companyId"), r =>
            Reply.Ok(SendOne(c, r, JobInvoice, c.BodyObj.I("orderId"))));
        h["POST quickbooksonline/invoices/send-flag"] = c => Realm(c, c.BodyObj.I("companyId"), r =>
            Reply.Ok(SetSendFlag(c, c.BodyObj.A("orderIds"), c.BodyObj.B("sendToAccounting"), id => c.Store.Coll(Orders_).Get(id), o => c.Store.Upsert(Orders_, o))));
        h["GET quickbooksonline/invoices/tax-codes"] = c => Realm(c, Company(c), r => Reply.Ok(J.Arr(r.A("taxCodes").Objs().Select(t => (JsonNode?)new JsonObject
        {
            ["id"] = t.S("id"), ["name"] = t.S("name"), ["active"] = Active(t), ["taxGroup"] = t.B("taxGroup"), ["description"] = t.S("description") ?? "",
        }))));
        h["POST quickbooksonline/invoices/tax-codes/check"] = c => Realm(c, c.BodyObj.I("companyId"), r =>
            Reply.Ok(J.Arr(J.Ints(c.BodyObj.P("taxCodeCompanyIds")).Select(id => FindByName(r, "taxCodes", TaxCodeName(c, id)) is { } q
                ? (JsonNode?)new JsonObject { ["taxCodeCompanyId"] = id, ["qboTaxCodeId"] = q.S("id"), ["qboTaxCodeName"] = q.S("name") }
                : null).Where(n => n is not null))));
        h["GET quickbooksonline/invoices/tax-agencies"] = c => Realm(c, Company(c), r => Reply.Ok(r.A("taxAgencies").DeepClone()));
        h["POST quickbooksonline/invoices/tax-agency"] = c => Realm(c, c.BodyObj.I("companyId"), r =>
        {
            var agency = c.BodyObj.I("agencyId").ToString();
            if (r.A("taxAgencies").Objs().All(a => a.S("id") != agency)) return Reply.Error(400, $"QuickBooks has no tax agency {agency}.");
            int updated = 0;
            foreach (var id in J.Ints(c.BodyObj.P("taxAuthorityCompanyIds")))
            {
                Links(r, "agencies").Set(id.ToString(), agency);
                updated++;
            }
            return Reply.Ok(new JsonObject { ["updated"] = updated });
        });

        // Items, customers, vendors in the realm.
        h["POST quickbooksonline/items/check"] = c => Realm(c, c.BodyObj.I("companyId"), r =>
            Reply.Ok(J.Arr(J.Ints(c.BodyObj.P("productCompanyIds")).Select(id => FindItemFor(c, r, id) is { } q
                ? (JsonNode?)new JsonObject { ["productCompanyId"] = id, ["qboItemId"] = q.S("id"), ["qboItemName"] = q.S("name") }
                : null).Where(n => n is not null))));
        h["POST quickbooksonline/items/customers/check"] = c => Realm(c, c.BodyObj.I("companyId"), r =>
            Reply.Ok(J.Arr(J.Ints(c.BodyObj.P("customerIds")).Select(id => CustomerCheck(c, r, id)).Where(n => n is not null))));
        h["POST quickbooksonline/items/vendors/check"] = c => Realm(c, c.BodyObj.I("companyId"), r =>
            Reply.Ok(J.Arr(J.Ints(c.BodyObj.P("vendorIds")).Select(id => Linked(r, "vendors", id) is { } q
                ? (JsonNode?)new JsonObject { ["vendorId"] = id, ["qboVendorId"] = q.S("id"), ["qboDisplayName"] = q.S("displayName") }
                : null).Where(n => n is not null))));
        // The stand-in's catalog has no bundles, so no product links to a QuickBooks bundle item.
        h["GET quickbooksonline/items/bundle-links/{companyId}"] = c => Realm(c, c.ArgI("companyId"), r =>
            Reply.Ok(J.Arr(Products(c).Where(p => p.B("isBundle")).Select(p => (JsonNode?)PreflightItem(c, r, p)))));
        h["POST quickbooksonline/items/bundle-links/resolve"] = c => Realm(c, c.BodyObj.I("companyId"), r => Reply.Ok(null));
        h["POST quickbooksonline/items/customers/rename"] = RenameCustomer;
        h["POST quickbooksonline/items/accounts"] = c => Realm(c, c.BodyObj.I("companyId"), r =>
        {
            var b = c.BodyObj;
            var acc = Links(r, "itemAccounts");
            var pid = b.I("productCompanyId").ToString();
            var entry = acc.O(pid);
            if (b.S("incomeAccountId") is string inc) entry.Set("incomeAccountId", inc);
            if (b.S("expenseAccountId") is string exp) entry.Set("expenseAccountId", exp);
            acc.Set(pid, entry.DeepClone());
            return Reply.Ok(JsonValue.Create(true));
        });
        h["GET quickbooksonline/account-settings"] = c => Realm(c, Company(c), r => Reply.Ok(AccountSettings(r)));
        h["POST quickbooksonline/account-settings"] = c => Realm(c, c.BodyObj.I("companyId"), r =>
        {
            var b = c.BodyObj;
            var s = r.O("settings");
            foreach (var (key, type) in new[] { ("accountsReceivableId", "Accounts Receivable"), ("accountsPayableId", "Accounts Payable"), ("ccFeeAccountId", "") })
            {
                var id = b.S(key);
                if (string.IsNullOrEmpty(id)) continue;
                var acc = Account(r, id);
                if (acc is null || (type != "" && acc.S("accountType") != type))
                    return Reply.Error(400, $"QuickBooks has no {(type == "" ? "" : type + " ")}account {id}.");
                s.Set(key, id);
            }
            r.Set("settings", s.DeepClone());
            return Reply.Ok(new JsonObject());
        });
        h["GET quickbooksonline/bills/accounts"] = c => Realm(c, Company(c), r => Reply.Ok(J.Arr(r.A("accounts").Objs().Select(a => (JsonNode?)AccountDto(a)))));
        h["POST quickbooksonline/customers/resolve"] = c => Realm(c, c.BodyObj.I("companyId"), r => Reply.Ok(new JsonObject
        {
            ["results"] = J.Arr(J.Ints(c.BodyObj.P("customerIds")).Select(id => (JsonNode?)ResolveCustomer(c, r, id))),
        }));
        h["POST quickbooksonline/customers/state"] = c =>
        {
            // No company in the request: the state is read from the first connected company.
            var realm = AllRealms(c).FirstOrDefault(x => x.B("connected"));
            return Reply.Ok(J.Arr(J.Ints(c.BodyObj.P("customerIds")).Select(id =>
            {
                var q = realm is null ? null : Linked(realm, "customers", id);
                var name = CustomerName(c, id);
                return (JsonNode?)new JsonObject
                {
                    ["customerId"] = id, ["accountingId"] = q?.S("id"), ["needsCreate"] = q is null,
                    ["needsUpdate"] = q is not null && !SameName(q.S("displayName"), name),
                };
            })));
        };

        // Bills.
        h["GET quickbooksonline/bills/candidates"] = c => Realm(c, Company(c), r =>
            Reply.Ok(J.Arr(BillSlips(c, Company(c), c.Q("filter"), c.QI("take")).Select(s => (JsonNode?)BillCandidate(c, s)))));
        h["GET quickbooksonline/bills/preflight"] = c => Realm(c, Company(c), r => Reply.Ok(BillPreflight(c, r, Company(c))));
        h["POST quickbooksonline/bills/send"] = c => Realm(c, c.BodyObj.I("companyId"), r => Reply.Ok(SendBills(c, r, c.BodyObj)));
        h["POST quickbooksonline/bills/send-one"] = c => Realm(c, c.BodyObj.I("companyId"), r =>
            Reply.Ok(SendOne(c, r, JobBill, c.BodyObj.I("packingSlipId"))));
        h["POST quickbooksonline/bills/send-flag"] = c => Realm(c, c.BodyObj.I("companyId"), r =>
            Reply.Ok(SetSendFlag(c, c.BodyObj.A("packingSlipIds"), c.BodyObj.B("sendToAccounting"), id => c.Store.Coll(Slips).Get(id), s => c.Store.Upsert(Slips, s))));
        h["POST quickbooksonline/bills/resolve-vendor"] = c => Realm(c, c.BodyObj.I("companyId"), r =>
        {
            var id = c.BodyObj.I("vendorId");
            var q = EnsureVendor(c, r, id);
            return Reply.Ok(q is null
                ? new JsonObject { ["success"] = false, ["accountingId"] = "", ["errorMessage"] = $"No vendor {id}." }
                : new JsonObject { ["success"] = true, ["accountingId"] = q.S("id"), ["errorMessage"] = "" });
        });
        h["POST quickbooksonline/bills/resolve-item"] = c => Realm(c, c.BodyObj.I("companyId"), r =>
        {
            var b = c.BodyObj;
            int pid = b.I("productCompanyId") > 0 ? b.I("productCompanyId") : b.I("productId");
            var q = EnsureItem(c, r, pid);
            if (q is null) return Reply.Ok(new JsonObject { ["success"] = false, ["accountingId"] = "", ["errorMessage"] = $"No product {pid}." });
            if (b.S("accountId") is string account && Account(r, account) is not null)
                Links(r, "itemAccounts").Set(pid.ToString(), new JsonObject { ["expenseAccountId"] = account });
            return Reply.Ok(new JsonObject { ["success"] = true, ["accountingId"] = q.S("id"), ["errorMessage"] = "" });
        });

        // Payments.
        h["GET quickbooksonline/payments/candidates"] = c => Realm(c, Company(c), r =>
            Reply.Ok(J.Arr(PaymentRows(c, Company(c), c.Q("filter"), c.QI("take")).Select(p => (JsonNode?)PaymentCandidate(p)))));
        h["GET quickbooksonline/payments/preflight"] = c => Realm(c, Company(c), r => Reply.Ok(PaymentPreflight(c, r, Company(c))));
        h["POST quickbooksonline/payments/send"] = c => Realm(c, c.BodyObj.I("companyId"), r => Reply.Ok(SendPayments(c, r, c.BodyObj)));
        h["POST quickbooksonline/payments/send-one"] = c => Realm(c, c.BodyObj.I("companyId"), r =>
            Reply.Ok(SendOne(c, r, JobPayment, c.BodyObj.I("paymentId"))));
        h["POST quickbooksonline/payments/send-flag"] = c => Realm(c, c.BodyObj.I("companyId"), r =>
        {
            int updated = 0;
            foreach (var id in J.Ints(c.BodyObj.P("paymentIds")))
            {
                if (FindPayment(c, id) is not { } found || found.Payment is null) continue;
                var o = found.Order.Clone()!;
                o.A("payments").Objs().First(p => p.I("paymentId") == id).Set("sendToAccounting", c.BodyObj.B("sendToAccounting"));
                c.Store.Upsert(Orders_, o);
                updated++;
            }
            return Reply.Ok(new JsonObject { ["updated"] = updated, ["requeued"] = 0 });
        });

        h["GET quickbooksonline/jobs/{jobId}"] = c => c.Store.Coll(Jobs).Get(c.Arg("jobId")) is { } job
            ? Reply.Ok(job.DeepClone())
            : Reply.Error(404, $"No job {c.Arg("jobId")}.");

        AccountingCleanup.Register(h);

        // The provider-neutral accounting routes (the shell's generic send screens use them).
        h["GET accounting/provider"] = c => Reply.Ok(ProviderInfo(c));
        h["GET accounting/invoices/candidates"] = c => Reply.Ok(J.Arr(InvoiceOrders(c, null, Company(c), Neutral(c.Q("filter")), c.QI("take"))
            .Select(o => (JsonNode?)InvoiceCandidate(c, o))));
        h["GET accounting/bills/candidates"] = c => Reply.Ok(J.Arr(BillSlips(c, Company(c), Neutral(c.Q("filter")), c.QI("take"))
            .Select(s => (JsonNode?)BillCandidate(c, s))));
        h["GET accounting/payments/candidates"] = c => Reply.Ok(J.Arr(PaymentRows(c, Company(c), Neutral(c.Q("filter")), c.QI("take"))
            .Select(p => (JsonNode?)PaymentCandidate(p))));
        h["POST accounting/invoices/send"] = c => Neutral(c, (r, b) => SendInvoices(c, r, b));
        h["POST accounting/bills/send"] = c => Neutral(c, (r, b) => SendBills(c, r, b));
        h["POST accounting/payments/send"] = c => Neutral(c, (r, b) => SendPayments(c, r, b));
    }

    // ---- seed -------------------------------------------------------------------------------

    /// <summary>Loads the QuickBooks files, the accounting orders and the packing slips from seed.json.</summary>
    public static void Seed(Server s)
    {
        var seed = s.Seed.O("quickBooksOnline");
        foreach (var realm in seed.A("companies").Objs())
        {
            var r = realm.Clone()!;
            r.Set("connected", false);
            s.Store.SetDoc(RealmKey(r.I("companyId")), r);
        }
        foreach (var o in seed.A("orders").Objs())
        {
            var order = o.Clone()!;
            var entity = Entities.Find(s.Store, order.I("entityId"));
            var tax = s.Store.Coll(Meta.Coll("tax-codes")).Get(order.I("taxCodeId"));
            order.Set("entity", Entities.Lite(entity));
            order.Set("companyName", s.Store.Coll(Meta.Coll("companies")).Get(order.I("companyId"))?.S("name"));
            order.Set("orderStatusName", s.Store.Coll(Meta.Coll("order-statuses")).Get(order.I("orderStatusId"))?.S("name"));
            order.Set("orderType", s.Store.Coll(Meta.Coll("order-types")).Get(order.I("orderTypeId"))?.DeepClone());
            order.Set("taxCode", tax?.DeepClone());
            order.Set("taxRate", tax?.D("taxRate") ?? 0m);
            order.List("orderEntities").Add(new JsonObject
            {
                ["id"] = s.Store.NewId(), ["orderId"] = order.I("id"), ["entityId"] = order.I("entityId"), ["orderRoleId"] = 1,
                ["entity"] = Entities.Lite(entity), ["role"] = "Customer",
            });
            foreach (var i in order.List("orderItems").Objs())
            {
                var p = s.Store.Coll(Meta.Coll("product-catalog")).Get(i.I("productId"));
                i.Set("orderId", order.I("id"));
                i.Set("description", p?.S("name"));
                i.Set("price", i.Has("price") ? i.D("price") : p?.D("suggestedRetailPrice") ?? 0m);
                i.Set("isTaxable", p is null || !p.Has("isTaxable") || p.B("isTaxable"));
                i.Set("isOutgoing", true);
                i.Set("product", new JsonObject { ["id"] = i.I("productId"), ["name"] = p?.S("name"), ["sku"] = p?.S("sku") });
            }
            foreach (var p in order.List("payments").Objs())
            {
                p.Set("orderId", order.I("id"));
                p.Set("paymentTotal", p.D("amount"));
                p.Set("paymentMethod", s.Store.Coll(Meta.Coll("payment-methods")).Get(p.I("paymentMethodId"))?.DeepClone());
                if (!p.Has("accountingStatusId")) p.Set("accountingStatusId", StatusNone);
                if (!p.Has("sendToAccounting")) p.Set("sendToAccounting", true);
            }
            if (!order.Has("accountingStatusId")) order.Set("accountingStatusId", StatusNone);
            if (!order.Has("sendToAccounting")) order.Set("sendToAccounting", true);
            Orders.Recompute(order);
            s.Store.Upsert(Orders_, order);
        }
        foreach (var slip in seed.A("packingSlips").Objs())
        {
            var doc = slip.Clone()!;
            if (!doc.Has("accountingStatusId")) doc.Set("accountingStatusId", StatusNone);
            if (!doc.Has("sendToAccounting")) doc.Set("sendToAccounting", true);
            s.Store.Upsert(Slips, doc);
        }
    }

    // ---- realm and links ----------------------------------------------------------------------

    static string RealmKey(int companyId) => "accounting:realm/" + companyId;

    /// <summary>The company of a query: companyId 0 is the Company Profile sentinel (the first company).</summary>
    internal static int Company(Call c) => c.QI("companyId") is int id and > 0 ? id : FirstCompany(c);

    static int FirstCompany(Call c) => c.Store.Coll(Meta.Coll("companies")).Items.FirstOrDefault()?.I("id") ?? 1;

    internal static IEnumerable<JsonObject> AllRealms(Call c) =>
        c.Store.Coll(Meta.Coll("companies")).Items.Select(co => c.Store.Doc(RealmKey(co.I("id"))) as JsonObject).OfType<JsonObject>();

    /// <summary>Runs <paramref name="f"/> on the company's QuickBooks file; refuses while it isn't connected.</summary>
    internal static Reply Realm(Call c, int companyId, Func<JsonObject, Reply> f, bool needsConnection = true)
    {
        if (companyId <= 0) companyId = FirstCompany(c);
        if (c.Store.Doc(RealmKey(companyId)) is not JsonObject r)
            return Reply.Error(400, $"Company {companyId} has no QuickBooks Online file.");
        if (needsConnection && !r.B("connected"))
            return Reply.Error(400, "QuickBooks Online isn't connected for this company.");
        return f(r);
    }

    static JsonObject Status(Call c, int companyId)
    {
        var r = c.Store.Doc(RealmKey(companyId)) as JsonObject;
        bool connected = r?.B("connected") == true;
        return new JsonObject
        {
            ["isConnected"] = connected, ["environmentId"] = 1, ["companyId"] = companyId,
            ["realmId"] = connected ? r!.S("realmId") : "",
            ["accessTokenExpiration"] = connected ? r!.S("accessTokenExpiration") : null,
            ["refreshTokenExpiration"] = connected ? r!.S("refreshTokenExpiration") : null,
        };
    }

    static Reply BeginAuthorize(Call c)
    {
        int companyId = Company(c);
        return Realm(c, companyId, r =>
        {
            var state = Guid.NewGuid().ToString("N");
            r.Set("pendingState", state);
            var req = c.Http.Request;
            var url = $"{req.Scheme}://{req.Host}/api/oauth/quickbooks/callback?code=stand-in&state={state}&realmId={r.S("realmId")}&parentCompanyId={companyId}";
            return Reply.Ok(new JsonObject { ["authorizeUrl"] = url, ["state"] = state });
        }, needsConnection: false);
    }

    /// <summary>The browser's return from the consent screen: a known state connects its company.</summary>
    static Reply Callback(Call c)
    {
        var state = c.Q("state");
        var realm = AllRealms(c).FirstOrDefault(r => state is not null && r.S("pendingState") == state);
        if (realm is null) return Reply.Error(400, "Unknown or expired authorization state.");
        if (c.Q("realmId") is string realmId && realmId != realm.S("realmId"))
            return Reply.Error(400, "The QuickBooks company chosen is not this company's file.");
        realm.Set("connected", true);
        realm.Remove("pendingState");
        // The code query value is never read and no token request is made, so connecting only
        // stamps expiry times; with QuickBooks Online the authorization code has to be exchanged
        // for an access token and a refresh token.
        realm.Set("accessTokenExpiration", DateTimeOffset.UtcNow.AddHours(1).ToString("o"));
        realm.Set("refreshTokenExpiration", DateTimeOffset.UtcNow.AddDays(100).ToString("o"));
        return Reply.Ok(JsonValue.Create("QuickBooks Online is connected. You can close this window."));
    }

    /// <summary>Galtaro id → QuickBooks id map of one kind (customers, products, taxCodes, vendors, agencies…).</summary>
    internal static JsonObject Links(JsonObject r, string kind)
    {
        var links = r.P("links") as JsonObject ?? new JsonObject();
        r.Set("links", links);
        if (links.P(kind) is not JsonObject map)
        {
            map = new JsonObject();
            links.Set(kind, map);
        }
        return map;
    }

    /// <summary>The QuickBooks record a Galtaro record is linked to, when the link still resolves.</summary>
    internal static JsonObject? Linked(JsonObject r, string kind, int galtaroId)
    {
        var qboId = Links(r, kind).S(galtaroId.ToString());
        return qboId is null ? null : Qbo(r, RealmList(kind), qboId);
    }

    internal static string RealmList(string kind) => kind switch
    {
        "products" => "items",
        _ => kind,
    };

    internal static JsonObject? Qbo(JsonObject r, string list, string id) => r.A(list).Objs().FirstOrDefault(x => x.S("id") == id);

    internal static JsonObject? FindByName(JsonObject r, string list, string? name) => name is null ? null :
        r.A(list).Objs().FirstOrDefault(x => SameName(x.S("displayName") ?? x.S("name"), name));

    internal static bool SameName(string? a, string? b) => string.Equals(a?.Trim(), b?.Trim(), StringComparison.OrdinalIgnoreCase);

    internal static bool Active(JsonObject q) => !q.Has("active") || q.B("active");

    internal static string NewQboId(JsonObject r)
    {
        // Ids come from the file's own counter, which starts at 100 when none is stored; in
        // QuickBooks Online the service assigns the Id of each record it creates.
        int next = r.I("nextId") > 0 ? r.I("nextId") : 100;
        r.Set("nextId", next + 1);
        return next.ToString();
    }

    static JsonObject? Account(JsonObject r, string? id) => id is null ? null : Qbo(r, "accounts", id);

    static JsonObject AccountDto(JsonObject a) => new()
    {
        ["id"] = a.S("id"), ["name"] = a.S("name"), ["fullyQualifiedName"] = a.S("fullyQualifiedName") ?? a.S("name"),
        ["accountType"] = a.S("accountType"), ["accountSubType"] = a.S("accountSubType"), ["active"] = Active(a),
    };

    static JsonObject AccountSettings(JsonObject r)
    {
        var s = r.O("settings");
        string Name(string key) => Account(r, s.S(key))?.S("name") ?? "";
        return new JsonObject
        {
            ["accountsReceivableId"] = s.S("accountsReceivableId") ?? "", ["accountsReceivableName"] = Name("accountsReceivableId"),
            ["accountsPayableId"] = s.S("accountsPayableId") ?? "", ["accountsPayableName"] = Name("accountsPayableId"),
            ["ccFeeAccountId"] = s.S("ccFeeAccountId"), ["ccFeeAccountName"] = s.S("ccFeeAccountId") is null ? null : Name("ccFeeAccountId"),
        };
    }

    // ---- Galtaro side -------------------------------------------------------------------------

    internal static IEnumerable<JsonObject> Products(Call c) => c.Store.Coll(Meta.Coll("product-catalog")).Items;

    internal static JsonObject? Product(Call c, int id) => c.Store.Coll(Meta.Coll("product-catalog")).Get(id);

    internal static string? CustomerName(Call c, int id) => Entities.Find(c.Store, id)?.O("entityDto").S("name");

    internal static string? TaxCodeName(Call c, int id) => c.Store.Coll(Meta.Coll("tax-codes")).Get(id)?.S("name");

    internal static string? Contact(JsonObject? entity, int medium) =>
        entity?.A("contactDtos").Objs().FirstOrDefault(x => x.I("contactMediumId") == medium)?.S("contact");

    internal static string? Address(JsonObject? entity) => entity?.A("addressDtos").Objs().FirstOrDefault() is { } a
        ? $"{a.S("street")}, {a.S("city")}, {a.S("state")} {a.S("postalCode")}".Trim(' ', ',')
        : null;

    /// <summary>The QuickBooks item a product is linked to, or one of the same name or SKU.</summary>
    static JsonObject? FindItemFor(Call c, JsonObject r, int productId)
    {
        if (Linked(r, "products", productId) is { } linked) return linked;
        var p = Product(c, productId);
        return p is null ? null : r.A("items").Objs().FirstOrDefault(i =>
            SameName(i.S("name"), p.S("name")) || (p.S("sku") is { Length: > 0 } sku && SameName(i.S("sku"), sku)));
    }

    static JsonNode? CustomerCheck(Call c, JsonObject r, int id)
    {
        var q = Linked(r, "customers", id);
        if (q is null) return null;
        // One QuickBooks file per company here, so nothing is re-pointed; a name is stale only when it differs.
        var name = CustomerName(c, id);
        return new JsonObject
        {
            ["customerId"] = id, ["qboCustomerId"] = q.S("id"),
            ["expectedName"] = SameName(name, q.S("displayName")) ? null : name, ["currentName"] = q.S("displayName"),
        };
    }

    /// <summary>Links a Galtaro customer to its QuickBooks customer: the stored link, else one of the same name, else a new one.</summary>
    static JsonObject ResolveCustomer(Call c, JsonObject r, int id)
    {
        var entity = Entities.Find(c.Store, id);
        if (entity is null)
            return new JsonObject { ["customerId"] = id, ["success"] = false, ["accountingId"] = null, ["message"] = $"No customer {id}." };
        var q = EnsureCustomer(c, r, id)!;
        return new JsonObject { ["customerId"] = id, ["success"] = true, ["accountingId"] = q.S("id"), ["message"] = null };
    }

    static JsonObject? EnsureCustomer(Call c, JsonObject r, int id)
    {
        if (Linked(r, "customers", id) is { } linked) { ShowCustomerLink(c, id, linked.S("id")); return linked; }
        var entity = Entities.Find(c.Store, id);
        if (entity is null) return null;
        var name = entity.O("entityDto").S("name") ?? $"Customer {id}";
        var q = FindByName(r, "customers", name);
        if (q is null)
        {
            q = new JsonObject
            {
                ["id"] = NewQboId(r), ["displayName"] = name, ["email"] = Contact(entity, 3), ["phone"] = Contact(entity, 2),
                ["address"] = Address(entity), ["active"] = true,
            };
            r.List("customers").Add(q);
        }
        Links(r, "customers").Set(id.ToString(), q.S("id"));
        ShowCustomerLink(c, id, q.S("id"));
        return q;
    }

    /// <summary>A customer's QuickBooks id, once linked, is its Customer card's Accounting Id.</summary>
    internal static void ShowCustomerLink(Call c, int id, string? qboId)
    {
        if (Entities.Find(c.Store, id) is not { } doc || doc.P("customerCardDto") is not JsonObject card) return;
        card.Set("accountingId", qboId);
        c.Store.Coll(Entities.Coll).Put(id.ToString(), doc);
    }

    static JsonObject? EnsureVendor(Call c, JsonObject r, int id)
    {
        if (Linked(r, "vendors", id) is { } linked) return linked;
        var name = c.Store.Coll(Meta.Coll("vendors")).Get(id)?.S("name") ?? Entities.Find(c.Store, id)?.O("entityDto").S("name");
        if (name is null) return null;
        var q = FindByName(r, "vendors", name);
        if (q is null)
        {
            // A new vendor's name is checked only against other vendors here; QuickBooks Online
            // refuses a display name that any customer, vendor or employee already has.
            q = new JsonObject { ["id"] = NewQboId(r), ["displayName"] = name, ["active"] = true };
            r.List("vendors").Add(q);
        }
        Links(r, "vendors").Set(id.ToString(), q.S("id"));
        return q;
    }

    /// <summary>Links a product to its QuickBooks item (found by name/SKU, else created with the company's default accounts).</summary>
    static JsonObject? EnsureItem(Call c, JsonObject r, int productId)
    {
        if (Linked(r, "products", productId) is { } linked) return linked;
        var p = Product(c, productId);
        if (p is null) return null;
        var q = FindItemFor(c, r, productId);
        if (q is null)
        {
            var defaults = r.O("itemDefaults");
            bool service = p.I("productTypeId") == 2;
            var acc = Links(r, "itemAccounts").O(productId.ToString());
            // An Inventory item is made here with no start date or quantity on hand, and its
            // account ids may be null; QuickBooks Online asks for a start date, a quantity and
            // income, expense and asset accounts before it creates an inventory item.
            q = new JsonObject
            {
                ["id"] = NewQboId(r), ["name"] = p.S("name"), ["sku"] = p.S("sku"), ["description"] = p.S("description"),
                ["type"] = service ? "Service" : "Inventory", ["active"] = true,
                ["incomeAccountId"] = acc.S("incomeAccountId") ?? defaults.S(service ? "serviceIncomeAccountId" : "incomeAccountId"),
                ["expenseAccountId"] = acc.S("expenseAccountId") ?? (service ? null : defaults.S("cogsAccountId")),
                ["assetAccountId"] = service ? null : defaults.S("assetAccountId"),
            };
            r.List("items").Add(q);
        }
        Links(r, "products").Set(productId.ToString(), q.S("id"));
        return q;
    }

    static JsonObject? EnsureTaxCode(Call c, JsonObject r, int taxCodeId)
    {
        if (Linked(r, "taxCodes", taxCodeId) is { } linked) return linked;
        var t = c.Store.Coll(Meta.Coll("tax-codes")).Get(taxCodeId);
        if (t is null) return null;
        var q = FindByName(r, "taxCodes", t.S("name"));
        if (q is null)
        {
            // The tax code is added straight to the file's list; QuickBooks Online has no create
            // for a tax code and makes new ones through its tax service, together with their rates
            // and agency.
            q = new JsonObject { ["id"] = NewQboId(r), ["name"] = t.S("name"), ["description"] = t.S("code") ?? "", ["active"] = true, ["taxGroup"] = false };
            r.List("taxCodes").Add(q);
        }
        Links(r, "taxCodes").Set(taxCodeId.ToString(), q.S("id"));
        return q;
    }

    static Reply RenameCustomer(Call c)
    {
        int id = c.BodyObj.I("customerId");
        var name = CustomerName(c, id);
        if (name is null) return Reply.Error(404, $"No customer {id}.");
        var realms = new JsonArray();
        string oldName = name;
        bool updated = false;
        foreach (var r in AllRealms(c))
        {
            var q = Linked(r, "customers", id);
            if (q is null) continue;
            var companyName = c.Store.Coll(Meta.Coll("companies")).Get(r.I("companyId"))?.S("name") ?? "";
            if (!r.B("connected"))
            {
                realms.Add(new JsonObject { ["companyId"] = r.I("companyId"), ["companyName"] = companyName, ["outcome"] = 1, ["message"] = "Not connected." });
                continue;
            }
            oldName = q.S("displayName") ?? oldName;
            // Only customer names are checked for a clash; QuickBooks Online keeps display names
            // unique across customers, vendors and employees together, so it would also refuse a
            // name a vendor already has.
            var clash = FindByName(r, "customers", name);
            if (clash is not null && clash.S("id") != q.S("id"))
            {
                realms.Add(new JsonObject { ["companyId"] = r.I("companyId"), ["companyName"] = companyName, ["outcome"] = 1, ["message"] = $"Another QuickBooks customer is already named \"{name}\"." });
                continue;
            }
            updated |= q.S("displayName") != name;
            // The name is changed in place with no SyncToken; a QuickBooks Online update must
            // carry the record's current SyncToken and is refused when that token is stale.
            q.Set("displayName", name);
            realms.Add(new JsonObject { ["companyId"] = r.I("companyId"), ["companyName"] = companyName, ["outcome"] = 0 });
        }
        return Reply.Ok(new JsonObject { ["customerId"] = id, ["oldName"] = oldName, ["newName"] = name, ["nameUpdated"] = updated, ["realms"] = realms });
    }

    // ---- candidates ---------------------------------------------------------------------------

    /// <summary>
    /// The invoice candidates of a company: posted orders. Ready = not yet in QuickBooks, Send on and not
    /// pending (AccountingPredicates.ReadyToSend); Draft = not yet in QuickBooks with Send on (a held one drops off);
    /// OnlyNonSent = never tried; Qbo = the QuickBooks queue, newest first. Oldest first otherwise, at most take.
    /// </summary>
    static IEnumerable<JsonObject> InvoiceOrders(Call c, JsonObject? r, int companyId, string? filter, int? take) =>
        Filter(c.Store.Coll(Orders_).Items.Where(o => o.I("companyId") == companyId && o.S("postedDate") is not null)
            .OrderBy(o => o.S("orderDate")).ThenBy(o => o.I("id")), filter).Take(take is > 0 ? take.Value : 200);

    internal static IEnumerable<JsonObject> Filter(IEnumerable<JsonObject> docs, string? filter) => (filter ?? "Ready").ToLowerInvariant() switch
    {
        "draft" or "1" => docs.Where(d => string.IsNullOrEmpty(d.S("accountingId")) && d.B("sendToAccounting")),
        "onlynonsent" or "2" => docs.Where(d => string.IsNullOrEmpty(d.S("accountingId")) && d.I("accountingStatusId") == StatusNone),
        // The QuickBooks queue: everything not yet in QuickBooks, newest first (the bill screen's list).
        "qbo" or "3" => docs.Where(d => string.IsNullOrEmpty(d.S("accountingId"))).Reverse(),
        "failed" => docs.Where(d => string.IsNullOrEmpty(d.S("accountingId")) && d.I("accountingStatusId") == StatusFailed),
        _ => docs.Where(d => string.IsNullOrEmpty(d.S("accountingId")) && d.B("sendToAccounting") && d.I("accountingStatusId") != 2),
    };

    /// <summary>The neutral filter (AccountingCandidateFilterEnum: Pending, Unsent, Failed) in the QuickBooks filter's words.</summary>
    static string Neutral(string? filter) => (filter ?? "Pending").ToLowerInvariant() switch
    {
        "unsent" or "1" => "Draft",
        "failed" or "2" => "failed",
        _ => "Ready",
    };

    static JsonObject InvoiceCandidate(Call c, JsonObject o) => new()
    {
        ["orderId"] = o.I("id"), ["customerName"] = o.O("entity").S("name") ?? "", ["orderDate"] = o.S("orderDate"),
        ["total"] = o.D("total"), ["accountingStatusId"] = o.I("accountingStatusId"),
        ["accountingStatusMessage"] = o.S("accountingStatusMessage") ?? "", ["accountingId"] = o.S("accountingId") ?? "",
    };

    static IEnumerable<JsonObject> BillSlips(Call c, int companyId, string? filter, int? take) =>
        Filter(c.Store.Coll(Slips).Items.Where(s => s.I("companyId") == companyId)
            .OrderBy(s => s.S("billDate")).ThenBy(s => s.I("id")), filter).Take(take is > 0 ? take.Value : 200);

    static decimal SlipTotal(JsonObject s) => s.A("lines").Objs().Sum(l => l.D("quantity") * l.D("cost"));

    static string VendorName(Call c, int id) =>
        c.Store.Coll(Meta.Coll("vendors")).Get(id)?.S("name") ?? Entities.Find(c.Store, id)?.O("entityDto").S("name") ?? $"Vendor {id}";

    static JsonObject BillCandidate(Call c, JsonObject s) => new()
    {
        ["packingSlipId"] = s.I("id"), ["vendorName"] = VendorName(c, s.I("vendorId")), ["billDate"] = s.S("billDate"),
        ["total"] = SlipTotal(s), ["accountingStatusId"] = s.I("accountingStatusId"),
        ["accountingStatusMessage"] = s.S("accountingStatusMessage") ?? "", ["accountingId"] = s.S("accountingId"),
    };

    /// <summary>(order, payment) pairs of the company's payments that are not voided.</summary>
    static IEnumerable<(JsonObject Order, JsonObject Payment)> PaymentRows(Call c, int companyId, string? filter, int? take)
    {
        var all = c.Store.Coll(Orders_).Items.Where(o => o.I("companyId") == companyId)
            .SelectMany(o => o.A("payments").Objs().Where(p => !p.B("isVoided")).Select(p => (o, p))).ToList();
        var byPayment = all.ToDictionary(x => x.p);
        return Filter(all.Select(x => x.p).OrderBy(p => p.S("paymentDate")), filter).Select(p => byPayment[p]).Take(take is > 0 ? take.Value : 200);
    }

    static JsonObject PaymentCandidate((JsonObject Order, JsonObject Payment) x) => new()
    {
        ["paymentId"] = x.Payment.I("paymentId"), ["orderId"] = x.Order.I("id"), ["customerName"] = x.Order.O("entity").S("name") ?? "",
        ["paymentDate"] = x.Payment.S("paymentDate"), ["amount"] = x.Payment.D("amount"),
        ["accountingStatusId"] = x.Payment.I("accountingStatusId"), ["accountingStatusMessage"] = x.Payment.S("accountingStatusMessage") ?? "",
        ["accountingId"] = x.Payment.S("accountingId"),
    };

    static (JsonObject Order, JsonObject? Payment)? FindPayment(Call c, int paymentId)
    {
        foreach (var o in c.Store.Coll(Orders_).Items)
            if (o.A("payments").Objs().FirstOrDefault(p => p.I("paymentId") == paymentId) is { } p) return (o, p);
        return null;
    }

    // ---- preflights ---------------------------------------------------------------------------

    static JsonObject InvoicePreflight(Call c, JsonObject r, int companyId)
    {
        var orders = InvoiceOrders(c, r, companyId, c.Q("filter"), c.QI("take")).ToList();
        bool inventory = r.O("plan").B("supportsInventory");
        // A plan without inventory posts nothing for a $0 order: those are left out and counted.
        var hidden = inventory ? 0 : orders.Count(o => o.D("total") == 0);
        if (!inventory) orders = orders.Where(o => o.D("total") != 0).ToList();

        var customers = orders.Select(o => o.O("entity").I("id")).Distinct().Select(id =>
        {
            var q = Linked(r, "customers", id);
            var name = CustomerName(c, id) ?? "";
            return (JsonNode?)new JsonObject
            {
                ["customerId"] = id, ["name"] = name, ["accountingId"] = q?.S("id"),
                ["needsCreate"] = q is null, ["needsUpdate"] = q is not null && !SameName(q.S("displayName"), name),
            };
        });
        var productIds = orders.SelectMany(o => Lines(o)).Select(i => i.I("productId")).Distinct();
        var taxCodes = orders.Select(o => o.I("taxCodeId")).Where(t => t > 0).Distinct().Select(t => (JsonNode?)PreflightTaxCode(c, r, t));
        var invoices = orders.Select(o => (JsonNode?)PreflightInvoice(c, r, o));
        return new JsonObject
        {
            ["customers"] = J.Arr(customers),
            ["items"] = J.Arr(productIds.Select(Product(c)).OfType<JsonObject>().Select(p => (JsonNode?)PreflightItem(c, r, p))),
            ["taxCodes"] = J.Arr(taxCodes),
            ["invoices"] = J.Arr(invoices),
            ["hiddenZeroValueCount"] = hidden,
        };
    }

    static Func<int, JsonObject?> Product(Call c) => id => Product(c, id);

    static IEnumerable<JsonObject> Lines(JsonObject o) => o.A("orderItems").Objs().Where(i => !i.B("isDeleted") && i.I("productId") > 0);

    static JsonObject PreflightInvoice(Call c, JsonObject r, JsonObject o)
    {
        int customerId = o.O("entity").I("id");
        var customer = Linked(r, "customers", customerId);
        var lines = Lines(o).ToList();
        return new JsonObject
        {
            ["orderId"] = o.I("id"), ["customerName"] = o.O("entity").S("name") ?? "", ["customerId"] = customerId,
            ["orderDate"] = o.S("orderDate"), ["total"] = o.D("total"), ["accountingId"] = o.S("accountingId") ?? "",
            ["accountingStatusId"] = o.I("accountingStatusId"), ["accountingStatusMessage"] = o.S("accountingStatusMessage") ?? "",
            ["taxCodeId"] = o.I("taxCodeId"), ["taxCodeName"] = TaxCodeName(c, o.I("taxCodeId")) ?? "",
            ["customerReady"] = customer is not null && Active(customer),
            ["itemsReady"] = lines.All(i => Linked(r, "products", i.I("productId")) is not null),
            ["taxCodeReady"] = o.I("taxCodeId") <= 0 || Linked(r, "taxCodes", o.I("taxCodeId")) is not null,
            ["amountPaid"] = o.D("amountPaid"),
            ["hasAdvancePayments"] = o.A("payments").Objs().Any(p => !p.B("isVoided")),
            ["details"] = J.Arr(lines.Select(i =>
            {
                var p = Product(c, i.I("productId"));
                return (JsonNode?)new JsonObject
                {
                    ["orderItemId"] = i.I("id"), ["partNumber"] = p?.S("sku") ?? "", ["sku"] = p?.S("sku") ?? "",
                    ["description"] = i.S("description") ?? p?.S("name") ?? "", ["quantity"] = i.D("quantity"), ["price"] = i.D("price"),
                    ["isTaxable"] = i.B("isTaxable"), ["accountingId"] = Linked(r, "products", i.I("productId"))?.S("id") ?? "",
                    ["productCompanyId"] = i.I("productId"),
                };
            })),
        };
    }

    /// <summary>A product as the preflight shows it (its product-company id is the product id: one catalog per company here).</summary>
    internal static JsonObject PreflightItem(Call c, JsonObject r, JsonObject p)
    {
        int id = p.I("id");
        var q = Linked(r, "products", id);
        var defaults = r.O("itemDefaults");
        bool service = p.I("productTypeId") == 2;
        var picked = Links(r, "itemAccounts").O(id.ToString());
        string? income = q?.S("incomeAccountId") ?? picked.S("incomeAccountId") ?? defaults.S(service ? "serviceIncomeAccountId" : "incomeAccountId");
        string? cogs = service ? null : q?.S("expenseAccountId") ?? picked.S("expenseAccountId") ?? defaults.S("cogsAccountId");
        string? asset = service ? null : q?.S("assetAccountId") ?? defaults.S("assetAccountId");
        bool inventory = r.O("plan").B("supportsInventory");
        return new JsonObject
        {
            ["productCompanyId"] = id, ["name"] = p.S("name") ?? "", ["sku"] = p.S("sku"),
            ["productType"] = c.Store.Coll(Meta.Coll("product-types")).Get(p.I("productTypeId"))?.S("name"),
            ["accountingId"] = q?.S("id"),
            ["incomeAccountId"] = income, ["incomeAccountName"] = Account(r, income)?.S("name"),
            ["cogsAccountId"] = cogs, ["cogsAccountName"] = Account(r, cogs)?.S("name"),
            ["assetAccountId"] = asset, ["assetAccountName"] = Account(r, asset)?.S("name"),
            ["needsCreate"] = q is null,
            ["needsAccountConfig"] = q is null && (income is null || (!service && inventory && (cogs is null || asset is null))),
            ["description"] = p.S("description"),
            ["willCreateAsNonInventory"] = q is null && !service && !inventory,
        };
    }

    static JsonObject PreflightTaxCode(Call c, JsonObject r, int taxCodeId)
    {
        var t = c.Store.Coll(Meta.Coll("tax-codes")).Get(taxCodeId);
        var q = Linked(r, "taxCodes", taxCodeId);
        var agency = Links(r, "agencies").S(taxCodeId.ToString());
        return new JsonObject
        {
            ["taxCodeId"] = taxCodeId, ["name"] = t?.S("name") ?? "", ["accountingId"] = q?.S("id"), ["needsCreate"] = q is null,
            ["taxCodeCompanyId"] = taxCodeId,
            // The stand-in's tax codes carry one rate each: one authority per code.
            ["authorities"] = new JsonArray(new JsonObject
            {
                ["taxAuthorityId"] = taxCodeId, ["name"] = t?.S("name") ?? "", ["rate"] = t?.D("taxRate") ?? 0m,
                ["hasAgency"] = agency is not null, ["rateAccountingId"] = q?.S("id"), ["taxAuthorityCompanyId"] = taxCodeId,
                ["agencyId"] = int.TryParse(agency, out var a) ? a : null,
            }),
            ["suggestedAgencyId"] = r.A("taxAgencies").Objs().FirstOrDefault()?.S("id"),
        };
    }

    static JsonObject BillPreflight(Call c, JsonObject r, int companyId)
    {
        var slips = BillSlips(c, companyId, c.Q("filter"), c.QI("take")).ToList();
        var vendors = slips.Select(s => s.I("vendorId")).Distinct().Select(id =>
        {
            var q = Linked(r, "vendors", id);
            var name = VendorName(c, id);
            return (JsonNode?)new JsonObject
            {
                ["vendorId"] = id, ["name"] = name, ["accountingId"] = q?.S("id"), ["needsCreate"] = q is null,
                ["needsUpdate"] = q is not null && !SameName(q.S("displayName"), name),
            };
        });
        var productIds = slips.SelectMany(s => s.A("lines").Objs()).Select(l => l.I("productId")).Distinct();
        var bills = slips.Select(s =>
        {
            var lines = s.A("lines").Objs().ToList();
            return (JsonNode?)new JsonObject
            {
                ["packingSlipId"] = s.I("id"), ["vendorName"] = VendorName(c, s.I("vendorId")), ["vendorId"] = s.I("vendorId"),
                ["billDate"] = s.S("billDate"), ["total"] = SlipTotal(s), ["billIdentifier"] = s.S("billIdentifier") ?? $"PS-{s.I("id")}",
                ["accountingId"] = s.S("accountingId"), ["accountingStatusId"] = s.I("accountingStatusId"),
                ["accountingStatusMessage"] = s.S("accountingStatusMessage") ?? "",
                ["vendorReady"] = Linked(r, "vendors", s.I("vendorId")) is not null,
                ["itemsReady"] = lines.All(l => Linked(r, "products", l.I("productId")) is not null),
                ["details"] = J.Arr(lines.Select(l =>
                {
                    var p = Product(c, l.I("productId"));
                    return (JsonNode?)new JsonObject
                    {
                        ["id"] = l.I("id"), ["partNumber"] = p?.S("sku") ?? "", ["sku"] = p?.S("sku"), ["description"] = p?.S("name"),
                        ["quantity"] = l.D("quantity"), ["cost"] = l.D("cost"),
                        ["accountingId"] = Linked(r, "products", l.I("productId"))?.S("id"), ["productCompanyId"] = l.I("productId"),
                    };
                })),
            };
        });
        return new JsonObject
        {
            ["vendors"] = J.Arr(vendors),
            ["items"] = J.Arr(productIds.Select(Product(c)).OfType<JsonObject>().Select(p => (JsonNode?)PreflightItem(c, r, p))),
            ["bills"] = J.Arr(bills),
        };
    }

    static JsonObject PaymentPreflight(Call c, JsonObject r, int companyId)
    {
        var rows = PaymentRows(c, companyId, c.Q("filter"), c.QI("take")).ToList();
        var customers = rows.Select(x => x.Order.O("entity").I("id")).Distinct().Select(id =>
        {
            var q = Linked(r, "customers", id);
            var name = CustomerName(c, id) ?? "";
            return (JsonNode?)new JsonObject
            {
                ["customerId"] = id, ["name"] = name, ["accountingId"] = q?.S("id") ?? "", ["needsCreate"] = q is null,
                ["needsUpdate"] = q is not null && !SameName(q.S("displayName"), name),
            };
        });
        var payments = rows.Select(x =>
        {
            int customerId = x.Order.O("entity").I("id");
            bool invoiceSent = !string.IsNullOrEmpty(x.Order.S("accountingId"));
            return (JsonNode?)new JsonObject
            {
                ["paymentId"] = x.Payment.I("paymentId"), ["customerName"] = x.Order.O("entity").S("name") ?? "", ["customerId"] = customerId,
                ["paymentDate"] = x.Payment.S("paymentDate"), ["total"] = x.Payment.D("amount"),
                ["paymentMethodName"] = x.Payment.O("paymentMethod").S("name") ?? "",
                ["accountingId"] = x.Payment.S("accountingId") ?? "", ["accountingStatusId"] = x.Payment.I("accountingStatusId"),
                ["accountingStatusMessage"] = x.Payment.S("accountingStatusMessage") ?? "",
                ["customerReady"] = Linked(r, "customers", customerId) is not null,
                ["allInvoicesReady"] = invoiceSent, ["hasUnsentInvoices"] = !invoiceSent,
                ["lines"] = new JsonArray(new JsonObject
                {
                    ["paymentOrderId"] = x.Payment.I("paymentId"), ["orderId"] = x.Order.I("id"), ["orderLabel"] = $"Order #{x.Order.I("id")}",
                    ["amount"] = x.Payment.D("amount"), ["orderAccountingId"] = x.Order.S("accountingId"),
                    ["orderAccountingStatusId"] = x.Order.I("accountingStatusId"), ["orderAccountingStatusMessage"] = x.Order.S("accountingStatusMessage"),
                }),
            };
        });
        return new JsonObject { ["customers"] = J.Arr(customers), ["payments"] = J.Arr(payments) };
    }

    // ---- sends and jobs -----------------------------------------------------------------------

    /// <summary>One stage of a job: what it processed and the failures, keyed by entity.</summary>
    sealed class Stage(byte id, string name)
    {
        public readonly byte Id = id;
        public readonly string Name = name;
        public int Processed;
        public readonly List<(int Entity, string Doc, string Message)> Failures = new();

        public JsonObject ToJson(DateTime started) => new()
        {
            ["stage"] = Id, ["name"] = Name,
            ["status"] = Failures.Count == 0 ? JobSucceeded : Processed > 0 ? JobPartial : JobFailed,
            ["startedUtc"] = J.IsoUtc(started), ["finishedUtc"] = J.IsoUtc(DateTime.UtcNow),
            ["processed"] = Processed, ["failed"] = Failures.Count, ["errorsJson"] = null,
            ["failures"] = J.Arr(Failures.Select(f => (JsonNode?)new JsonObject
            {
                ["entityId"] = f.Entity, ["docNumber"] = f.Doc, ["stage"] = Name, ["message"] = f.Message,
            })),
        };
    }

    static Guid StoreJob(Call c, int type, DateTime started, List<Stage> stages, string? rawError = null)
    {
        var id = Guid.NewGuid();
        bool anyFailed = stages.Any(s => s.Failures.Count > 0);
        bool anyDone = stages.Any(s => s.Processed > 0);
        var job = new JsonObject
        {
            ["jobId"] = id.ToString(), ["type"] = type,
            ["status"] = rawError is not null ? JobFailed : !anyFailed ? JobSucceeded : anyDone ? JobPartial : JobFailed,
            ["startedUtc"] = J.IsoUtc(started), ["finishedUtc"] = J.IsoUtc(DateTime.UtcNow), ["rawError"] = rawError,
            ["stages"] = J.Arr(stages.Select(s => (JsonNode?)s.ToJson(started))),
        };
        c.Store.Coll(Jobs).Put(id.ToString(), job);
        // Progress on the hub (JobProgress), one message a stage; the last one says the job is complete.
        for (int i = 0; i < stages.Count; i++)
        {
            var st = stages[i];
            bool last = i == stages.Count - 1;
            var failures = last ? stages.SelectMany(x => x.Failures) : st.Failures;
            c.Push("JobProgress", new JsonObject
            {
                ["jobId"] = id.ToString(), ["tenantKey"] = c.User?.TenantKey ?? "", ["userName"] = c.User?.Email ?? "", ["jobType"] = type,
                ["stage"] = st.Name, ["stageIndex"] = i + 1, ["stageCount"] = stages.Count,
                ["status"] = last ? JobComplete : st.Failures.Count == 0 ? JobSucceeded : st.Processed > 0 ? JobPartial : JobFailed,
                ["processed"] = st.Processed, ["failed"] = st.Failures.Count,
                ["message"] = st.Failures.Count == 0 ? $"{st.Processed} done" : "",
                ["failures"] = J.Arr(failures.Select(f => (JsonNode?)new JsonObject
                {
                    ["entityId"] = f.Entity, ["docNumber"] = f.Doc, ["stage"] = st.Name, ["message"] = f.Message,
                })),
                ["appInstanceId"] = c.BodyObj.S("appInstanceId"), ["total"] = st.Processed + st.Failures.Count,
            });
        }
        return id;
    }

    static List<byte> StagesOf(JsonObject body, params byte[] all)
    {
        // A byte list may come as numbers or, serialized as a byte array, as one base64 string.
        var asked = J.Str(body.P("stages")) is { Length: > 0 } b64 && body.P("stages") is JsonValue
            ? Convert.FromBase64String(b64).ToList()
            : J.Ints(body.P("stages")).Select(i => (byte)i).ToList();
        return asked.Count > 0 ? asked : all.ToList();
    }

    /// <summary>
    /// Runs an invoice job. The resolve stages (customers, items, tax codes) link or create the records
    /// of the given orders in QuickBooks; the send stage creates the invoices, refusing an order whose
    /// customer, items or tax code isn't linked yet, and stamps the sent orders.
    /// </summary>
    static JsonObject SendInvoices(Call c, JsonObject r, JsonObject body)
    {
        var started = DateTime.UtcNow;
        int companyId = body.I("companyId") > 0 ? body.I("companyId") : FirstCompany(c);
        var ids = J.Ints(body.P("ids"));
        var orders = ids.Select(id => c.Store.Coll(Orders_).Get(id)).OfType<JsonObject>().Where(o => o.I("companyId") == companyId).ToList();
        var stages = StagesOf(body, InvEnsure, InvSend);
        var scope = J.Ints(body.P("itemIds"));
        var claimed = new List<int>();
        var inFlight = ids.Where(id => orders.All(o => o.I("id") != id)).ToList();
        var done = new List<Stage>();
        foreach (var st in stages)
        {
            switch (st)
            {
                case InvEnsure:
                {
                    var s = new Stage(st, "EnsureDependencies");
                    if (Account(r, r.O("settings").S("accountsReceivableId")) is null)
                        s.Failures.Add((0, "", "No Accounts Receivable account is picked for this company."));
                    else s.Processed++;
                    done.Add(s);
                    break;
                }
                case InvCustomers:
                {
                    var s = new Stage(st, "Customers");
                    foreach (var id in orders.Select(o => o.O("entity").I("id")).Distinct())
                    {
                        if (EnsureCustomer(c, r, id) is null) s.Failures.Add((id, "", $"No customer {id}."));
                        else s.Processed++;
                    }
                    done.Add(s);
                    break;
                }
                case InvItems:
                {
                    var s = new Stage(st, "Items");
                    foreach (var pid in orders.SelectMany(Lines).Select(i => i.I("productId")).Distinct().Where(p => scope.Count == 0 || scope.Contains(p)))
                    {
                        if (EnsureItem(c, r, pid) is null) s.Failures.Add((pid, "", $"No product {pid}."));
                        else s.Processed++;
                    }
                    done.Add(s);
                    break;
                }
                case InvTaxCodes:
                {
                    var s = new Stage(st, "TaxCodes");
                    foreach (var t in orders.Select(o => o.I("taxCodeId")).Where(t => t > 0).Distinct())
                    {
                        if (EnsureTaxCode(c, r, t) is null) s.Failures.Add((t, "", $"No tax code {t}."));
                        else s.Processed++;
                    }
                    done.Add(s);
                    break;
                }
                case InvSend:
                {
                    var s = new Stage(st, "Send");
                    if (done.Any(d => d.Id == InvEnsure && d.Failures.Count > 0))
                    {
                        s.Failures.AddRange(orders.Select(o => (o.I("id"), o.I("id").ToString(), "Not sent: the company's accounts aren't set up.")));
                        done.Add(s);
                        break;
                    }
                    foreach (var stored in orders)
                    {
                        int id = stored.I("id");
                        if (!string.IsNullOrEmpty(stored.S("accountingId")) || !stored.B("sendToAccounting") || stored.S("postedDate") is null)
                        {
                            inFlight.Add(id);
                            continue;
                        }
                        claimed.Add(id);
                        var o = stored.Clone()!;
                        // The order date is not compared with a linked item's invStartDate, the
                        // value StartDates keeps; QuickBooks Online refuses an inventory item on a
                        // transaction dated before that item's start date.
                        var problem = InvoiceProblem(c, r, o);
                        if (problem is not null)
                        {
                            o.Set("accountingStatusId", StatusFailed);
                            o.Set("accountingStatusMessage", problem);
                            s.Failures.Add((id, id.ToString(), problem));
                        }
                        else
                        {
                            // The stored invoice takes the order's total as given and works out no
                            // tax; QuickBooks Online computes an invoice's total and tax itself
                            // from its lines and tax code.
                            var inv = new JsonObject
                            {
                                ["id"] = NewQboId(r), ["docNumber"] = id.ToString(), ["orderId"] = id,
                                ["customerId"] = Linked(r, "customers", o.O("entity").I("id"))!.S("id"),
                                ["txnDate"] = o.S("orderDate"), ["total"] = o.D("total"),
                                ["taxCodeId"] = o.I("taxCodeId") > 0 ? Linked(r, "taxCodes", o.I("taxCodeId"))?.S("id") : null,
                                ["lines"] = J.Arr(Lines(o).Select(i => (JsonNode?)new JsonObject
                                {
                                    ["itemId"] = Linked(r, "products", i.I("productId"))!.S("id"), ["quantity"] = i.D("quantity"),
                                    ["price"] = i.D("price"), ["taxable"] = i.B("isTaxable"),
                                })),
                            };
                            r.List("invoices").Add(inv);
                            o.Set("accountingId", inv.S("id"));
                            o.Set("accountingStatusId", StatusOk);
                            o.Set("accountingStatusMessage", $"Sent as QuickBooks invoice {inv.S("docNumber")}");
                            o.Set("accountingSentUtc", J.IsoUtc(DateTime.UtcNow));
                            s.Processed++;
                        }
                        c.Store.Upsert(Orders_, o);
                    }
                    done.Add(s);
                    break;
                }
            }
        }
        var job = StoreJob(c, JobInvoice, started, done);
        return new JsonObject { ["jobId"] = job.ToString(), ["claimedIds"] = J.Arr(claimed), ["alreadyInFlightIds"] = J.Arr(inFlight) };
    }

    /// <summary>Why an order can't become a QuickBooks invoice yet (null when it can).</summary>
    internal static string? InvoiceProblem(Call c, JsonObject r, JsonObject o)
    {
        var customer = Linked(r, "customers", o.O("entity").I("id"));
        if (customer is null) return $"Customer {o.O("entity").S("name")} isn't linked in QuickBooks — resolve customers first.";
        if (!Active(customer)) return $"QuickBooks customer {customer.S("displayName")} is inactive.";
        var unlinked = Lines(o).Where(i => Linked(r, "products", i.I("productId")) is null).Select(i => i.S("description")).ToList();
        if (unlinked.Count > 0) return $"Item(s) not in QuickBooks: {string.Join(", ", unlinked)} — resolve items first.";
        if (o.I("taxCodeId") > 0 && Linked(r, "taxCodes", o.I("taxCodeId")) is null)
            return $"Tax code {TaxCodeName(c, o.I("taxCodeId"))} isn't linked in QuickBooks — resolve tax codes first.";
        return null;
    }

    static JsonObject SendBills(Call c, JsonObject r, JsonObject body)
    {
        var started = DateTime.UtcNow;
        int companyId = body.I("companyId") > 0 ? body.I("companyId") : FirstCompany(c);
        var ids = J.Ints(body.P("ids"));
        var slips = ids.Select(id => c.Store.Coll(Slips).Get(id)).OfType<JsonObject>().Where(s => s.I("companyId") == companyId).ToList();
        var claimed = new List<int>();
        var inFlight = ids.Where(id => slips.All(s => s.I("id") != id)).ToList();
        var done = new List<Stage>();
        foreach (var st in StagesOf(body, BillEnsure, BillSend))
        {
            var s = new Stage(st, st switch { BillEnsure => "EnsureDependencies", BillVendor => "Vendor", BillItem => "Item", _ => "Send" });
            switch (st)
            {
                case BillEnsure:
                    if (!r.O("plan").B("supportsBills")) s.Failures.Add((0, "", "This QuickBooks plan has no accounts payable."));
                    else if (Account(r, r.O("settings").S("accountsPayableId")) is null) s.Failures.Add((0, "", "No Accounts Payable account is picked."));
                    else s.Processed++;
                    break;
                case BillVendor:
                    foreach (var v in slips.Select(x => x.I("vendorId")).Distinct())
                        if (EnsureVendor(c, r, v) is null) s.Failures.Add((v, "", $"No vendor {v}.")); else s.Processed++;
                    break;
                case BillItem:
                    foreach (var p in slips.SelectMany(x => x.A("lines").Objs()).Select(l => l.I("productId")).Distinct())
                        if (EnsureItem(c, r, p) is null) s.Failures.Add((p, "", $"No product {p}.")); else s.Processed++;
                    break;
                default:
                    foreach (var stored in slips)
                    {
                        int id = stored.I("id");
                        if (!string.IsNullOrEmpty(stored.S("accountingId")) || !stored.B("sendToAccounting")) { inFlight.Add(id); continue; }
                        claimed.Add(id);
                        var slip = stored.Clone()!;
                        string? problem = done.Any(d => d.Id == BillEnsure && d.Failures.Count > 0) ? "Not sent: accounts payable isn't set up."
                            : Linked(r, "vendors", slip.I("vendorId")) is null ? $"Vendor {VendorName(c, slip.I("vendorId"))} isn't linked in QuickBooks — resolve vendors first."
                            : slip.A("lines").Objs().Any(l => Linked(r, "products", l.I("productId")) is null) ? "Some items aren't in QuickBooks — resolve items first."
                            : null;
                        if (problem is null)
                        {
                            // The bill keeps a total but no lines; a bill in QuickBooks Online is
                            // made of its lines, each an item or account expense, and its total is
                            // worked out from them.
                            var bill = new JsonObject
                            {
                                ["id"] = NewQboId(r), ["docNumber"] = slip.S("billIdentifier") ?? $"PS-{id}", ["packingSlipId"] = id,
                                ["vendorId"] = Linked(r, "vendors", slip.I("vendorId"))!.S("id"), ["total"] = SlipTotal(slip), ["txnDate"] = slip.S("billDate"),
                            };
                            r.List("bills").Add(bill);
                            slip.Set("accountingId", bill.S("id"));
                            slip.Set("accountingStatusId", StatusOk);
                            slip.Set("accountingStatusMessage", $"Sent as QuickBooks bill {bill.S("docNumber")}");
                            s.Processed++;
                        }
                        else
                        {
                            slip.Set("accountingStatusId", StatusFailed);
                            slip.Set("accountingStatusMessage", problem);
                            s.Failures.Add((id, slip.S("billIdentifier") ?? $"PS-{id}", problem));
                        }
                        c.Store.Upsert(Slips, slip);
                    }
                    break;
            }
            done.Add(s);
        }
        var job = StoreJob(c, JobBill, started, done);
        return new JsonObject { ["jobId"] = job.ToString(), ["claimedIds"] = J.Arr(claimed), ["alreadyInFlightIds"] = J.Arr(inFlight) };
    }

    static JsonObject SendPayments(Call c, JsonObject r, JsonObject body)
    {
        var started = DateTime.UtcNow;
        var ids = J.Ints(body.P("ids"));
        var claimed = new List<int>();
        var inFlight = new List<int>();
        var done = new List<Stage>();
        var found = ids.Select(id => FindPayment(c, id)).Where(x => x is { Payment: not null }).Select(x => x!.Value).ToList();
        inFlight.AddRange(ids.Where(id => found.All(f => f.Payment!.I("paymentId") != id)));
        foreach (var st in StagesOf(body, PayEnsure, PaySend))
        {
            var s = new Stage(st, st switch { PayEnsure => "EnsureDependencies", PayCustomers => "ResolveCustomers", _ => "Send" });
            switch (st)
            {
                case PayEnsure:
                    s.Processed++;
                    break;
                case PayCustomers:
                    foreach (var id in found.Select(f => f.Order.O("entity").I("id")).Distinct())
                        if (EnsureCustomer(c, r, id) is null) s.Failures.Add((id, "", $"No customer {id}.")); else s.Processed++;
                    break;
                default:
                    foreach (var (storedOrder, storedPayment) in found)
                    {
                        int id = storedPayment!.I("paymentId");
                        // Read again: an earlier payment of the same order may have changed it.
                        var o = c.Store.Coll(Orders_).Get(storedOrder.I("id"))!.Clone()!;
                        var p = o.A("payments").Objs().First(x => x.I("paymentId") == id);
                        if (!string.IsNullOrEmpty(p.S("accountingId")) || !(p.Has("sendToAccounting") ? p.B("sendToAccounting") : true)) { inFlight.Add(id); continue; }
                        claimed.Add(id);
                        var customer = Linked(r, "customers", o.O("entity").I("id"));
                        string? problem = customer is null ? $"Customer {o.O("entity").S("name")} isn't linked in QuickBooks — resolve customers first."
                            : string.IsNullOrEmpty(o.S("accountingId")) ? $"Order #{o.I("id")} isn't in QuickBooks yet — send its invoice first."
                            : null;
                        if (problem is null)
                        {
                            var pay = new JsonObject
                            {
                                ["id"] = NewQboId(r), ["paymentId"] = id, ["customerId"] = customer!.S("id"), ["invoiceId"] = o.S("accountingId"),
                                ["amount"] = p.D("amount"), ["txnDate"] = p.S("paymentDate"),
                            };
                            r.List("payments").Add(pay);
                            p.Set("accountingId", pay.S("id"));
                            p.Set("accountingStatusId", StatusOk);
                            p.Set("accountingStatusMessage", $"Sent as QuickBooks payment {pay.S("id")}");
                            s.Processed++;
                        }
                        else
                        {
                            p.Set("accountingStatusId", StatusFailed);
                            p.Set("accountingStatusMessage", problem);
                            s.Failures.Add((id, id.ToString(), problem));
                        }
                        c.Store.Upsert(Orders_, o);
                    }
                    break;
            }
            done.Add(s);
        }
        var job = StoreJob(c, JobPayment, started, done);
        return new JsonObject { ["jobId"] = job.ToString(), ["claimedIds"] = J.Arr(claimed), ["alreadyInFlightIds"] = J.Arr(inFlight) };
    }

    /// <summary>Sends one invoice, bill or payment through the same job as the batch send.</summary>
    static JsonObject SendOne(Call c, JsonObject r, int type, int id)
    {
        var body = new JsonObject { ["companyId"] = r.I("companyId"), ["ids"] = new JsonArray(id) };
        var res = type == JobInvoice ? SendInvoices(c, r, body) : type == JobBill ? SendBills(c, r, body) : SendPayments(c, r, body);
        var job = c.Store.Coll(Jobs).Get(res.S("jobId"))!;
        var failure = job.A("stages").Objs().SelectMany(s => s.A("failures").Objs()).FirstOrDefault();
        var accountingId = type == JobInvoice ? c.Store.Coll(Orders_).Get(id)?.S("accountingId")
            : type == JobBill ? c.Store.Coll(Slips).Get(id)?.S("accountingId")
            : FindPayment(c, id)?.Payment?.S("accountingId");
        bool already = res.A("claimedIds").Count == 0 && !string.IsNullOrEmpty(accountingId);
        return new JsonObject
        {
            ["success"] = failure is null && !string.IsNullOrEmpty(accountingId), ["accountingId"] = accountingId ?? "",
            ["errorMessage"] = failure?.S("message") ?? (accountingId is null && !already ? "Nothing was sent." : ""), ["alreadySent"] = already,
        };
    }

    static JsonObject SetSendFlag(Call c, JsonArray ids, bool send, Func<int, JsonObject?> get, Action<JsonObject> put)
    {
        int updated = 0, requeued = 0;
        var still = new JsonArray();
        foreach (var id in J.Ints(ids))
        {
            var stored = get(id);
            if (stored is null) continue;
            var doc = stored.Clone()!;
            if (!string.IsNullOrEmpty(doc.S("accountingId")) && send)
            {
                still.Add(id);
                continue;
            }
            if (send && doc.I("accountingStatusId") == StatusFailed)
            {
                doc.Set("accountingStatusId", StatusNone);
                requeued++;
            }
            doc.Set("sendToAccounting", send);
            put(doc);
            updated++;
        }
        return new JsonObject { ["updated"] = updated, ["requeued"] = requeued, ["stillInQuickBooksIds"] = still };
    }

    // ---- provider-neutral routes --------------------------------------------------------------

    /// <summary>
    /// The site's accounting provider: QuickBooks Online when the site has that capability, unless the
    /// GALTARO_ACCOUNTING_PROVIDER setting names QuickBooksDesktop (provider 2, run on the client: ClientSide 2).
    /// </summary>
    static JsonObject ProviderInfo(Call c)
    {
        bool desktop = Environment.GetEnvironmentVariable("GALTARO_ACCOUNTING_PROVIDER") == "QuickBooksDesktop";
        bool qbo = c.S.Seed.O("site").A("capabilities").Any(x => J.Str(x) == "QuickBooksOnline");
        if (!qbo && !desktop) return new JsonObject { ["providerType"] = 0, ["executionModel"] = null, ["capabilities"] = null };
        int provider = desktop ? 2 : 1, model = desktop ? 2 : 1;
        return new JsonObject
        {
            ["providerType"] = provider, ["executionModel"] = model,
            ["capabilities"] = new JsonObject
            {
                ["providerType"] = provider, ["executionModel"] = model, ["directorySource"] = 1, ["supportsJobCustomers"] = false,
                ["supportsItemCreation"] = true, ["supportsInventoryStartDates"] = true, ["supportsTaxAgencies"] = true,
                ["supportsClasses"] = false, ["hasNativeDuplicateProtection"] = false, ["isMock"] = false,
            },
        };
    }

    static Reply Neutral(Call c, Func<JsonObject, JsonObject, JsonObject> send) =>
        Realm(c, c.BodyObj.I("companyId"), r =>
        {
            var res = send(r, c.BodyObj);
            var job = c.Store.Coll(Jobs).Get(res.S("jobId"))!;
            var reasons = new JsonObject();
            foreach (var f in job.A("stages").Objs().SelectMany(s => s.A("failures").Objs()).Where(f => f.I("entityId") > 0))
                reasons.Set(f.I("entityId").ToString(), f.S("message"));
            res.Set("notSentReasons", reasons);
            return Reply.Ok(res);
        });
}

/// <summary>
/// The data-cleanup reports of a company's QuickBooks file: each Galtaro record (product, customer,
/// vendor, tax code) against the QuickBooks records — linked ones with their drift, QuickBooks-only
/// and Galtaro-only ones with the likely matches by name or contact — and the fixes (apply a match,
/// clear a link, confirm a match), plus the invoice-link checks of the sent orders.
/// </summary>
static class AccountingCleanup
{
    // Match ranks: customers ExactName 0, PartialName 1, ExactContact 2; other kinds 0 exact, 1 partial.
    const int Exact = 0, Partial = 1, ContactRank = 2;

    public static void Register(Dictionary<string, Func<Call, Reply>> h)
    {
        h["GET quickbooksonline/cleanup/items/report"] = c => Accounting.Realm(c, Accounting.Company(c), r => Reply.Ok(ItemReport(c, r)));
        h["POST quickbooksonline/cleanup/items/apply"] = c => Apply(c, "products", "productCompanyId", "qboItemId");
        h["POST quickbooksonline/cleanup/items/clear-links"] = c => Clear(c, "products", "productCompanyIds");
        h["POST quickbooksonline/cleanup/items/start-dates"] = c => Accounting.Realm(c, c.BodyObj.I("companyId"), r => Reply.Ok(StartDates(c, r)));
        h["GET quickbooksonline/cleanup/customers/report"] = c => Accounting.Realm(c, Accounting.Company(c), r => Reply.Ok(CustomerReport(c, r)));
        h["POST quickbooksonline/cleanup/customers/search"] = c => Accounting.Realm(c, c.BodyObj.I("companyId"), r => Reply.Ok(SearchCustomers(c)));
        h["POST quickbooksonline/cleanup/customers/apply"] = c => Apply(c, "customers", "customerId", "qboCustomerId");
        h["POST quickbooksonline/cleanup/customers/clear-links"] = c => Clear(c, "customers", "customerIds");
        h["POST quickbooksonline/cleanup/customers/confirm-match"] = c => Accounting.Realm(c, c.BodyObj.I("companyId"), r =>
        {
            int n = 0;
            foreach (var id in J.Ints(c.BodyObj.P("customerIds")))
                if (Accounting.Linked(r, "customers", id) is { } q) { Accounting.Links(r, "confirmed").Set(id.ToString(), q.S("displayName")); n++; }
            return Reply.Ok(JsonValue.Create(n));
        });
        h["GET quickbooksonline/cleanup/vendors/report"] = c => Accounting.Realm(c, Accounting.Company(c), r => Reply.Ok(VendorReport(c, r)));
        h["POST quickbooksonline/cleanup/vendors/apply"] = c => Apply(c, "vendors", "vendorId", "qboVendorId");
        h["POST quickbooksonline/cleanup/vendors/clear-links"] = c => Clear(c, "vendors", "vendorIds");
        h["GET quickbooksonline/cleanup/taxcodes/report"] = c => Accounting.Realm(c, Accounting.Company(c), r => Reply.Ok(TaxCodeReport(c, r)));
        h["POST quickbooksonline/cleanup/taxcodes/apply"] = c => Apply(c, "taxCodes", "taxCodeCompanyId", "qboTaxCodeId");
        h["POST quickbooksonline/cleanup/taxcodes/clear-links"] = c => Clear(c, "taxCodes", "taxCodeCompanyIds");
        h["GET quickbooksonline/cleanup/invoices/sequence"] = c => Accounting.Realm(c, Accounting.Company(c), r => Reply.Ok(Sequence(c, r, Accounting.Company(c))));
        h["POST quickbooksonline/cleanup/invoices/report"] = c => Accounting.Realm(c, c.BodyObj.I("companyId"), r => Reply.Ok(LinkReport(c, r, c.BodyObj)));
        h["POST quickbooksonline/cleanup/invoices/clear-links"] = c => Accounting.Realm(c, c.BodyObj.I("companyId"), r =>
        {
            int n = 0;
            foreach (var id in J.Ints(c.BodyObj.P("orderIds")))
            {
                var stored = c.Store.Coll(Orders.Coll).Get(id);
                if (stored is null || string.IsNullOrEmpty(stored.S("accountingId"))) continue;
                var o = stored.Clone()!;
                o.Set("accountingId", null);
                o.Set("accountingStatusId", -1);
                o.Set("accountingStatusMessage", "QuickBooks link cleared");
                o.Remove("accountingSentUtc");
                c.Store.Upsert(Orders.Coll, o);
                n++;
            }
            return Reply.Ok(JsonValue.Create(n));
        });
    }

    /// <summary>Stores the picked links (each QuickBooks record must exist); answers how many were stored.</summary>
    static Reply Apply(Call c, string kind, string idName, string qboIdName) => Accounting.Realm(c, c.BodyObj.I("companyId"), r =>
    {
        int n = 0;
        foreach (var res in c.BodyObj.A("resolutions").Objs())
        {
            var qboId = res.S(qboIdName);
            if (qboId is null || Accounting.Qbo(r, Accounting.RealmList(kind), qboId) is null) continue;
            Accounting.Links(r, kind).Set(res.I(idName).ToString(), qboId);
            if (kind == "customers") Accounting.ShowCustomerLink(c, res.I(idName), qboId);
            n++;
        }
        return Reply.Ok(JsonValue.Create(n));
    });

    static Reply Clear(Call c, string kind, string idsName) => Accounting.Realm(c, c.BodyObj.I("companyId"), r =>
    {
        var links = Accounting.Links(r, kind);
        int n = J.Ints(c.BodyObj.P(idsName)).Count(id =>
        {
            if (!links.Remove(id.ToString())) return false;
            if (kind == "customers") Accounting.ShowCustomerLink(c, id, null);
            return true;
        });
        return Reply.Ok(JsonValue.Create(n));
    });

    static int? Rank(string? galtaro, string? qbo)
    {
        if (string.IsNullOrWhiteSpace(galtaro) || string.IsNullOrWhiteSpace(qbo)) return null;
        if (Accounting.SameName(galtaro, qbo)) return Exact;
        string a = galtaro.Trim().ToLowerInvariant(), b = qbo.Trim().ToLowerInvariant();
        var wordsA = a.Split(' ', ',', '.').Where(w => w.Length > 2).ToHashSet();
        return a.Contains(b) || b.Contains(a) || b.Split(' ', ',', '.').Any(wordsA.Contains) ? Partial : null;
    }

    static string? Mismatch(string what, string? galtaro, string? qbo) =>
        Accounting.SameName(galtaro, qbo) ? null : $"{what} differs: Galtaro \"{galtaro}\", QuickBooks \"{qbo}\"";

    /// <summary>Which Galtaro ids are linked to a QuickBooks id (several may share one).</summary>
    static ILookup<string, int> LinkedIds(JsonObject r, string kind) =>
        Accounting.Links(r, kind).Where(kv => J.Str(kv.Value) is not null).ToLookup(kv => J.Str(kv.Value)!, kv => int.Parse(kv.Key));

    // ---- items ----

    static JsonObject ItemReport(Call c, JsonObject r)
    {
        var links = Accounting.Links(r, "products");
        var byQbo = LinkedIds(r, "products");
        var matched = new JsonArray();
        var galtaroOnly = new JsonArray();
        foreach (var p in Accounting.Products(c))
        {
            int id = p.I("id");
            var candidates = J.Arr(r.A("items").Objs().Select(q => (q, rank: Rank(p.S("name"), q.S("name")) ?? (Accounting.SameName(p.S("sku"), q.S("sku")) ? Partial : null)))
                .Where(x => x.rank is not null).OrderBy(x => x.rank).Select(x => (JsonNode?)new JsonObject
                {
                    ["qboItemId"] = x.q.S("id"), ["qboItemName"] = x.q.S("name"), ["qboItemSku"] = x.q.S("sku"),
                    ["qboItemActive"] = Accounting.Active(x.q), ["rank"] = x.rank,
                }));
            var qboId = links.S(id.ToString());
            if (qboId is null)
            {
                galtaroOnly.Add(new JsonObject
                {
                    ["productCompanyId"] = id, ["productId"] = id, ["productName"] = p.S("name") ?? "", ["productSku"] = p.S("sku") ?? "",
                    ["productDescription"] = p.S("description") ?? "", ["productStatusId"] = p.I("productStatusId"),
                    ["partNumber"] = p.S("sku"), ["parentPartNumber"] = null, ["candidates"] = candidates,
                });
                continue;
            }
            var q = Accounting.Qbo(r, "items", qboId);
            var shared = byQbo[qboId].Where(x => x != id).ToList();
            var reason = q is null ? "The linked QuickBooks item no longer exists" : Mismatch("Name", p.S("name"), q.S("name"));
            matched.Add(new JsonObject
            {
                ["productCompanyId"] = id, ["productId"] = id, ["productName"] = p.S("name") ?? "", ["productSku"] = p.S("sku"),
                ["productDescription"] = p.S("description"), ["productStatusId"] = p.I("productStatusId"), ["partNumber"] = p.S("sku"),
                ["parentPartNumber"] = null, ["qboItemId"] = qboId, ["qboItemName"] = q?.S("name"), ["qboItemSku"] = q?.S("sku"),
                ["qboItemDescription"] = q?.S("description"), ["qboItemExists"] = q is not null, ["qboItemActive"] = q is not null && Accounting.Active(q),
                ["hasMismatch"] = reason is not null, ["mismatchReason"] = reason, ["candidates"] = candidates,
                ["qboItemIsBundle"] = q?.S("type") == "Group", ["sharedWithProductCount"] = shared.Count,
                ["sharedWithProductNames"] = J.Arr(shared.Select(x => (JsonNode?)Accounting.Product(c, x)?.S("name"))),
            });
        }
        var qboOnly = J.Arr(r.A("items").Objs().Where(q => !byQbo.Contains(q.S("id")!)).Select(q => (JsonNode?)new JsonObject
        {
            ["qboItemId"] = q.S("id"), ["qboItemName"] = q.S("name"), ["qboItemFullyQualifiedName"] = q.S("name"), ["qboItemSku"] = q.S("sku"),
            ["qboItemDescription"] = q.S("description"), ["qboItemType"] = q.S("type"), ["qboItemActive"] = Accounting.Active(q),
            ["candidates"] = J.Arr(Accounting.Products(c).Select(p => (p, rank: Rank(p.S("name"), q.S("name")))).Where(x => x.rank is not null)
                .OrderBy(x => x.rank).Select(x => (JsonNode?)new JsonObject
                {
                    ["productCompanyId"] = x.p.I("id"), ["productId"] = x.p.I("id"), ["productName"] = x.p.S("name"),
                    ["productSku"] = x.p.S("sku") ?? "", ["rank"] = x.rank,
                })),
        }));
        return new JsonObject { ["matched"] = matched, ["qboOnly"] = qboOnly, ["galtaroOnly"] = galtaroOnly };
    }

    /// <summary>Inventory items start on or before the first order that sells them.</summary>
    static JsonObject StartDates(Call c, JsonObject r)
    {
        var b = c.BodyObj;
        bool dryRun = !b.Has("dryRun") || b.B("dryRun");
        var only = J.Ints(b.P("productCompanyIds"));
        var rows = new JsonArray();
        int needing = 0, repaired = 0;
        foreach (var p in Accounting.Products(c).Where(p => p.I("productTypeId") != 2 && (only.Count == 0 || only.Contains(p.I("id")))))
        {
            var q = Accounting.Linked(r, "products", p.I("id"));
            var sold = c.Store.Coll(Orders.Coll).Items.Where(o => o.A("orderItems").Objs().Any(i => i.I("productId") == p.I("id")))
                .Select(o => o.S("orderDate")).Where(d => d is not null).Min();
            var current = q?.S("invStartDate");
            var required = sold?[..10];
            bool needs = q is not null && required is not null && (current is null || string.CompareOrdinal(current, required) > 0);
            if (needs) needing++;
            if (needs && !dryRun) { q!.Set("invStartDate", required); repaired++; }
            rows.Add(new JsonObject
            {
                ["productCompanyId"] = p.I("id"), ["productId"] = p.I("id"), ["productName"] = p.S("name"), ["qboItemId"] = q?.S("id"),
                ["qboItemName"] = q?.S("name"), ["currentStartDate"] = needs && !dryRun ? required : current, ["requiredStartDate"] = required,
                ["blockedOrderCount"] = needs && dryRun ? 1 : 0, ["outcome"] = needs ? 1 : 0,
                ["message"] = q is null ? "Not linked to a QuickBooks item." : !needs ? "Start date is early enough." : dryRun ? $"Needs {required}." : $"Moved to {required}.",
            });
        }
        return new JsonObject { ["examined"] = rows.Count, ["needingRepair"] = needing, ["repaired"] = repaired, ["rejected"] = 0, ["rows"] = rows };
    }

    // ---- customers ----

    static IEnumerable<JsonObject> Customers(Call c) =>
        c.Store.Coll(Entities.Coll).Items.Where(e => e.O("entityDto").I("entityTypeId") == 1 || e.P("customerCardDto") is JsonObject);

    static int? ContactMatch(JsonObject e, JsonObject q) =>
        (Accounting.Contact(e, 3) is { } mail && Accounting.SameName(mail, q.S("email"))) || (Accounting.Contact(e, 2) is { } phone && Accounting.SameName(phone, q.S("phone")))
            ? ContactRank : null;

    static JsonObject CustomerReport(Call c, JsonObject r)
    {
        var links = Accounting.Links(r, "customers");
        var confirmed = Accounting.Links(r, "confirmed");
        var byQbo = LinkedIds(r, "customers");
        var matched = new JsonArray();
        foreach (var e in Customers(c))
        {
            int id = e.O("entityDto").I("id");
            var qboId = links.S(id.ToString());
            if (qboId is null) continue;
            var name = e.O("entityDto").S("name") ?? "";
            var q = Accounting.Qbo(r, "customers", qboId);
            var reason = q is null ? "The linked QuickBooks customer no longer exists"
                : confirmed.S(id.ToString()) == q.S("displayName") ? null : Mismatch("Name", name, q.S("displayName"));
            matched.Add(new JsonObject
            {
                ["customerId"] = id, ["customerName"] = name, ["galtaroAddress"] = Accounting.Address(e),
                ["galtaroPhone"] = Accounting.Contact(e, 2), ["galtaroEmail"] = Accounting.Contact(e, 3),
                ["qboCustomerId"] = qboId, ["qboDisplayName"] = q?.S("displayName") ?? "", ["qboAddress"] = q?.S("address"),
                ["qboEmail"] = q?.S("email"), ["qboPhone"] = q?.S("phone"), ["qboCustomerExists"] = q is not null,
                ["qboCustomerActive"] = q is not null && Accounting.Active(q), ["hasMismatch"] = reason is not null, ["mismatchReason"] = reason,
                ["candidates"] = J.Arr(r.A("customers").Objs().Select(x => (x, rank: Rank(name, x.S("displayName")) ?? ContactMatch(e, x)))
                    .Where(x => x.rank is not null).OrderBy(x => x.rank).Select(x => (JsonNode?)QboCandidate(x.x, x.rank!.Value))),
            });
        }
        var qboOnly = J.Arr(r.A("customers").Objs().Where(q => !byQbo.Contains(q.S("id")!)).Select(q => (JsonNode?)new JsonObject
        {
            ["qboCustomerId"] = q.S("id"), ["qboDisplayName"] = q.S("displayName"), ["qboFullyQualifiedName"] = q.S("displayName"),
            ["qboCompanyName"] = q.S("companyName"), ["qboCustomerActive"] = Accounting.Active(q), ["qboAddress"] = q.S("address"),
            ["qboEmail"] = q.S("email"), ["qboPhone"] = q.S("phone"),
            ["candidates"] = J.Arr(Customers(c).Select(e => (e, rank: Rank(e.O("entityDto").S("name"), q.S("displayName")) ?? ContactMatch(e, q)))
                .Where(x => x.rank is not null).OrderBy(x => x.rank).Select(x => (JsonNode?)GaltaroCandidate(x.e, x.rank!.Value))),
        }));
        return new JsonObject { ["matched"] = matched, ["qboOnly"] = qboOnly };
    }

    static JsonObject QboCandidate(JsonObject q, int rank) => new()
    {
        ["qboCustomerId"] = q.S("id"), ["qboDisplayName"] = q.S("displayName"), ["qboCustomerActive"] = Accounting.Active(q), ["rank"] = rank,
        ["qboPhone"] = q.S("phone"), ["qboEmail"] = q.S("email"), ["qboAddress"] = q.S("address"),
    };

    static JsonObject GaltaroCandidate(JsonObject e, int rank) => new()
    {
        ["customerId"] = e.O("entityDto").I("id"), ["customerName"] = e.O("entityDto").S("name"), ["rank"] = rank,
        ["galtaroPhone"] = Accounting.Contact(e, 2), ["galtaroEmail"] = Accounting.Contact(e, 3), ["galtaroAddress"] = Accounting.Address(e),
    };

    static JsonArray SearchCustomers(Call c)
    {
        var b = c.BodyObj;
        var hits = new List<(JsonObject E, int Rank)>();
        foreach (var e in Customers(c))
        {
            var name = e.O("entityDto").S("name");
            int? rank = Rank(name, b.S("name")) ?? Rank(name, b.S("query"));
            if (rank is null && ((b.S("email") is { Length: > 0 } mail && Accounting.SameName(Accounting.Contact(e, 3), mail))
                || (b.S("phone") is { Length: > 0 } phone && Accounting.SameName(Accounting.Contact(e, 2), phone))))
                rank = ContactRank;
            if (rank is null && b.S("query") is { Length: > 0 } text && J.ContainsText(e, text)) rank = Partial;
            if (rank is not null) hits.Add((e, rank.Value));
        }
        return J.Arr(hits.OrderBy(x => x.Rank).Select(x => (JsonNode?)GaltaroCandidate(x.E, x.Rank)));
    }

    // ---- vendors ----

    static JsonObject VendorReport(Call c, JsonObject r)
    {
        var links = Accounting.Links(r, "vendors");
        var byQbo = LinkedIds(r, "vendors");
        var matched = new JsonArray();
        var galtaroOnly = new JsonArray();
        foreach (var v in c.Store.Coll(Meta.Coll("vendors")).Items)
        {
            int id = v.I("id");
            var name = v.S("name") ?? "";
            var candidates = J.Arr(r.A("vendors").Objs().Select(q => (q, rank: Rank(name, q.S("displayName")))).Where(x => x.rank is not null)
                .OrderBy(x => x.rank).Select(x => (JsonNode?)new JsonObject
                {
                    ["qboVendorId"] = x.q.S("id"), ["qboDisplayName"] = x.q.S("displayName"), ["qboVendorActive"] = Accounting.Active(x.q), ["rank"] = x.rank,
                }));
            var qboId = links.S(id.ToString());
            if (qboId is null)
            {
                galtaroOnly.Add(new JsonObject { ["vendorId"] = id, ["vendorName"] = name, ["candidates"] = candidates });
                continue;
            }
            var q = Accounting.Qbo(r, "vendors", qboId);
            var reason = q is null ? "The linked QuickBooks vendor no longer exists" : Mismatch("Name", name, q.S("displayName"));
            matched.Add(new JsonObject
            {
                ["vendorId"] = id, ["vendorName"] = name, ["qboVendorId"] = qboId, ["qboDisplayName"] = q?.S("displayName") ?? "",
                ["qboVendorExists"] = q is not null, ["qboVendorActive"] = q is not null && Accounting.Active(q),
                ["hasMismatch"] = reason is not null, ["mismatchReason"] = reason, ["candidates"] = candidates,
            });
        }
        var qboOnly = J.Arr(r.A("vendors").Objs().Where(q => !byQbo.Contains(q.S("id")!)).Select(q => (JsonNode?)new JsonObject
        {
            ["qboVendorId"] = q.S("id"), ["qboDisplayName"] = q.S("displayName"), ["qboVendorActive"] = Accounting.Active(q),
            ["candidates"] = J.Arr(c.Store.Coll(Meta.Coll("vendors")).Items.Select(v => (v, rank: Rank(v.S("name"), q.S("displayName"))))
                .Where(x => x.rank is not null).OrderBy(x => x.rank)
                .Select(x => (JsonNode?)new JsonObject { ["vendorId"] = x.v.I("id"), ["vendorName"] = x.v.S("name"), ["rank"] = x.rank })),
        }));
        return new JsonObject { ["matched"] = matched, ["qboOnly"] = qboOnly, ["galtaroOnly"] = galtaroOnly };
    }

    // ---- tax codes ----

    static JsonObject TaxCodeReport(Call c, JsonObject r)
    {
        var links = Accounting.Links(r, "taxCodes");
        var byQbo = LinkedIds(r, "taxCodes");
        var matched = new JsonArray();
        var galtaroOnly = new JsonArray();
        foreach (var t in c.Store.Coll(Meta.Coll("tax-codes")).Items)
        {
            int id = t.I("id");
            var name = t.S("name") ?? "";
            var candidates = J.Arr(r.A("taxCodes").Objs().Select(q => (q, rank: Rank(name, q.S("name")))).Where(x => x.rank is not null)
                .OrderBy(x => x.rank).Select(x => (JsonNode?)new JsonObject
                {
                    ["qboTaxCodeId"] = x.q.S("id"), ["qboTaxCodeName"] = x.q.S("name"), ["qboTaxCodeActive"] = Accounting.Active(x.q), ["rank"] = x.rank,
                }));
            var qboId = links.S(id.ToString());
            if (qboId is null)
            {
                galtaroOnly.Add(new JsonObject
                {
                    ["taxCodeCompanyId"] = id, ["taxCodeId"] = id, ["taxCodeName"] = name, ["taxCodeCode"] = t.S("code") ?? "", ["candidates"] = candidates,
                });
                continue;
            }
            var q = Accounting.Qbo(r, "taxCodes", qboId);
            var reason = q is null ? "The linked QuickBooks tax code no longer exists" : Mismatch("Name", name, q.S("name"));
            matched.Add(new JsonObject
            {
                ["taxCodeCompanyId"] = id, ["taxCodeId"] = id, ["taxCodeName"] = name, ["taxCodeCode"] = t.S("code") ?? "",
                ["qboTaxCodeId"] = qboId, ["qboTaxCodeName"] = q?.S("name"), ["qboTaxCodeExists"] = q is not null,
                ["qboTaxCodeActive"] = q is not null && Accounting.Active(q), ["hasMismatch"] = reason is not null, ["mismatchReason"] = reason,
                ["candidates"] = candidates,
            });
        }
        var qboOnly = J.Arr(r.A("taxCodes").Objs().Where(q => !byQbo.Contains(q.S("id")!)).Select(q => (JsonNode?)new JsonObject
        {
            ["qboTaxCodeId"] = q.S("id"), ["qboTaxCodeName"] = q.S("name"), ["qboDescription"] = q.S("description") ?? "",
            ["qboTaxCodeActive"] = Accounting.Active(q), ["qboTaxGroup"] = q.B("taxGroup"),
            ["candidates"] = J.Arr(c.Store.Coll(Meta.Coll("tax-codes")).Items.Select(t => (t, rank: Rank(t.S("name"), q.S("name"))))
                .Where(x => x.rank is not null).OrderBy(x => x.rank).Select(x => (JsonNode?)new JsonObject
                {
                    ["taxCodeCompanyId"] = x.t.I("id"), ["taxCodeId"] = x.t.I("id"), ["taxCodeName"] = x.t.S("name"), ["rank"] = x.rank,
                })),
        }));
        return new JsonObject { ["matched"] = matched, ["qboOnly"] = qboOnly, ["galtaroOnly"] = galtaroOnly };
    }

    // ---- invoice links ----

    static List<JsonObject> LinkedOrders(Call c, int companyId) => c.Store.Coll(Orders.Coll).Items
        .Where(o => o.I("companyId") == companyId && !string.IsNullOrEmpty(o.S("accountingId")))
        .OrderBy(o => o.S("accountingSentUtc")).ThenBy(o => o.I("id")).ToList();

    /// <summary>
    /// The QuickBooks ids of the sent orders, in send order: a numeric id lower than one sent before it
    /// means the company's QuickBooks file was swapped (a break); the orders sent before it are suspect.
    /// </summary>
    static JsonObject Sequence(Call c, JsonObject r, int companyId)
    {
        var orders = LinkedOrders(c, companyId);
        int nonNumeric = orders.Count(o => !int.TryParse(o.S("accountingId"), out _));
        var breaks = new JsonArray();
        int highest = 0, sentBefore = 0, suspect = 0;
        foreach (var o in orders)
        {
            if (int.TryParse(o.S("accountingId"), out var id))
            {
                if (id < highest)
                {
                    breaks.Add(new JsonObject
                    {
                        ["onUtc"] = o.S("accountingSentUtc"), ["highestIdBefore"] = highest, ["highestIdOnDay"] = id, ["ordersSentBefore"] = sentBefore,
                    });
                    suspect = sentBefore;
                }
                highest = Math.Max(highest, id);
            }
            sentBefore++;
        }
        var summary = breaks.Count == 0
            ? $"The QuickBooks invoice ids of {orders.Count} sent order(s) rise steadily: no sign of a QuickBooks file change."
            : $"{breaks.Count} break(s) in the QuickBooks invoice ids: {suspect} order(s) sent before the last break may point into another QuickBooks file.";
        return new JsonObject
        {
            ["companyId"] = companyId, ["linkedOrders"] = orders.Count, ["nonNumericIds"] = nonNumeric,
            ["firstSentUtc"] = orders.FirstOrDefault()?.S("accountingSentUtc"), ["lastSentUtc"] = orders.LastOrDefault()?.S("accountingSentUtc"),
            ["breaks"] = breaks, ["suspectOrders"] = suspect, ["summary"] = summary,
        };
    }

    /// <summary>Checks each sent order's QuickBooks id: it must be an invoice of this file for the same customer.</summary>
    static JsonObject LinkReport(Call c, JsonObject r, JsonObject b)
    {
        int companyId = b.I("companyId") > 0 ? b.I("companyId") : r.I("companyId");
        var before = J.Utc(b.S("sentBeforeUtc"));
        var after = J.Utc(b.S("sentAfterUtc")) ?? J.Utc(b.S("framedSince"));
        int max = b.I("maxToVerify") > 0 ? b.I("maxToVerify") : 500;
        var orders = LinkedOrders(c, companyId).Where(o =>
        {
            var sent = J.Utc(o.S("accountingSentUtc"));
            return (before is null || sent is null || sent < before) && (after is null || sent is null || sent >= after);
        }).ToList();
        var verify = orders.Take(max).ToList();
        int healthy = 0, notInvoice = 0, otherCustomer = 0;
        var problems = new JsonArray();
        foreach (var o in verify)
        {
            var inv = Accounting.Qbo(r, "invoices", o.S("accountingId")!);
            var customer = Accounting.Linked(r, "customers", o.O("entity").I("id"));
            var invCustomer = inv is null ? null : Accounting.Qbo(r, "customers", inv.S("customerId") ?? "");
            int? verdict = null;
            string explanation = "";
            if (inv is null) { verdict = 0; notInvoice++; explanation = $"QuickBooks has no invoice {o.S("accountingId")} in this file."; }
            else if (customer is null || inv.S("customerId") != customer.S("id"))
            {
                verdict = 1; otherCustomer++;
                explanation = $"QuickBooks invoice {inv.S("docNumber")} belongs to {invCustomer?.S("displayName") ?? "another customer"}.";
            }
            else healthy++;
            if (verdict is not null)
                problems.Add(new JsonObject
                {
                    ["orderId"] = o.I("id"), ["accountingId"] = o.S("accountingId"), ["sentUtc"] = o.S("accountingSentUtc"), ["verdict"] = verdict,
                    ["qboDocNumber"] = inv?.S("docNumber"), ["qboCustomerName"] = invCustomer?.S("displayName"),
                    ["galtaroCustomerName"] = o.O("entity").S("name"), ["explanation"] = explanation,
                });
        }
        return new JsonObject
        {
            ["companyId"] = companyId, ["candidates"] = orders.Count, ["verified"] = verify.Count, ["truncated"] = orders.Count > verify.Count,
            ["healthy"] = healthy, ["notAnInvoice"] = notInvoice, ["differentCustomer"] = otherCustomer, ["problems"] = problems,
        };
    }
}
