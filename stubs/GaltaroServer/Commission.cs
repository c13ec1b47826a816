// Stands in for the product's server: commission payroll (the Commission Process screen). The seed's
// commission lines (seed key commissionLines) and the tenant's pay basis (commissionPayBasis, a
// CommissionPayBasis number). A line is sent with its order's status, posted and paid dates and balance; an
// unstamped line is Ready when its order is posted and, on the paid basis, paid in full (a paid date and no
// balance), as the client's rule reads them, and Pending until then; stamping sets the payroll date, user and
// time on the employee's ready lines named, un-stamping clears them again. Processed lines are the stamped ones,
// by payroll date. An order's Commissions tab lists the order's lines, stamped or not.
using System.Text.Json.Nodes;

namespace GaltaroServer;

static class Commission
{
    const string Lines = "commission:lines";

    public static void Register(Dictionary<string, Func<Call, Reply>> h)
    {
        h["GET order/{orderId}/commissions"] = c =>
        {
            var order = c.Store.Coll(Orders.Coll).Get(c.ArgI("orderId"));
            return Reply.Ok(J.Arr(c.Store.Coll(Lines).Items.Where(l => l.I("orderId") == c.ArgI("orderId"))
                .Select(l => (JsonNode?)OrderLine(c, order, l))));
        };
        h["GET order/commission-payroll/basis"] = c => Reply.Ok(Basis(c));
        h["GET order/commission-payroll/employees"] = c => Reply.Ok(J.Arr(Open(c)
            .GroupBy(l => l.I("employeeId"))
            .Select(g => (JsonNode?)new JsonObject
            {
                ["employeeId"] = g.Key, ["name"] = g.First().S("employee"),
                ["readyCount"] = g.Count(l => IsReady(c, l)), ["readyTotal"] = g.Where(l => IsReady(c, l)).Sum(l => l.D("amount")),
                ["pendingCount"] = g.Count(l => !IsReady(c, l)),
            })));
        h["GET order/commission-payroll/{employeeId}"] = c =>
        {
            var mine = Open(c).Where(l => l.I("employeeId") == c.ArgI("employeeId")).ToList();
            return Reply.Ok(new JsonObject
            {
                ["employeeId"] = c.ArgI("employeeId"), ["basis"] = Basis(c),
                ["ready"] = J.Arr(mine.Where(l => IsReady(c, l)).Select(l => (JsonNode?)Payroll(c, l))),
                ["pending"] = J.Arr(mine.Where(l => !IsReady(c, l)).Select(l => (JsonNode?)Payroll(c, l))),
            });
        };
        h["GET order/commission-payroll/processed"] = c =>
        {
            var from = J.Time(c.Q("from")) ?? DateTime.MinValue;
            var to = J.Time(c.Q("to")) ?? DateTime.MaxValue;
            return Reply.Ok(J.Arr(c.Store.Coll(Lines).Items
                .Where(l => l.T("payrollDate") is { } d && d >= from && d <= to)
                .OrderByDescending(l => l.S("payrollDate")).Select(l => (JsonNode?)Payroll(c, l))));
        };
        h["POST order/commission-payroll/stamp"] = c =>
        {
            var ids = J.Ints(c.BodyObj.P("orderCommissionIds"));
            var date = c.BodyObj.S("payrollDate");
            if (J.Time(date) is null) return Result(false, "Pick a payroll date.", []);
            var lines = Open(c).Where(l => l.I("employeeId") == c.BodyObj.I("employeeId") && ids.Contains(l.I("id")) && IsReady(c, l)).ToList();
            if (lines.Count == 0) return Result(false, "None of those lines is ready to process.", []);
            foreach (var l in lines)
            {
                l["payrollDate"] = date;
                l["payrollUser"] = c.User?.Email;
                l["payrollTime"] = J.Iso(DateTime.Now);
            }
            return Result(true, null, lines);
        };
        h["POST order/commission-payroll/unstamp"] = c =>
        {
            var ids = J.Ints(c.BodyObj.P("orderCommissionIds"));
            var lines = c.Store.Coll(Lines).Items.Where(l => ids.Contains(l.I("id")) && l.S("payrollDate") is not null).ToList();
            if (lines.Count == 0) return Result(false, "None of those lines is stamped.", []);
            foreach (var l in lines)
                foreach (var name in new[] { "payrollDate", "payrollUser", "payrollTime" }) l[name] = null;
            return Result(true, null, lines);
        };
    }

    public static void Seed(Server s)
    {
        foreach (var d in s.Seed.A("commissionLines").Objs()) s.Store.Upsert(Lines, d.Clone()!);
    }

    static int Basis(Call c) => c.S.Seed.I("commissionPayBasis");

    static IEnumerable<JsonObject> Open(Call c) => c.Store.Coll(Lines).Items.Where(l => l.S("payrollDate") is null);

    static bool IsReady(Call c, JsonObject line)
    {
        var order = c.Store.Coll(Orders.Coll).Get(line.I("orderId")); // status 2 is Posted, pay basis 2 is Paid
        return order.I("orderStatusId") == 2 && (Basis(c) != 2 || order.S("datePaid") is not null && order.D("balance") == 0);
    }

    /// <summary>A line as the payroll lanes send it: its order's status, posted date, paid date and balance.</summary>
    static JsonObject Payroll(Call c, JsonObject line)
    {
        var l = line.Clone()!;
        var order = c.Store.Coll(Orders.Coll).Get(line.I("orderId"));
        foreach (var name in new[] { "orderStatusId", "postedDate", "datePaid", "balance" }) l.Set(name, order.P(name)?.DeepClone());
        return l;
    }

    /// <summary>A line as the order shows it: the employee's name and role on the order, the line's product (by
    /// name) among the order's items, and its amount, a percent rate times the line amount or else the flat amount.</summary>
    static JsonObject OrderLine(Call c, JsonObject? order, JsonObject l)
    {
        var product = c.Store.Coll(Meta.Coll("product-catalog")).Items.FirstOrDefault(p => p.S("name") == l.S("product"));
        var item = order.A("orderItems").Objs().FirstOrDefault(i => product is not null && i.I("productId") == product.I("id"));
        bool percent = l.S("calcMethod")?.StartsWith("Percent", StringComparison.OrdinalIgnoreCase) == true;
        return new JsonObject
        {
            ["id"] = l.I("id"), ["orderId"] = l.I("orderId"), ["orderItemId"] = item?.I("id") ?? 0, ["employeeId"] = l.I("employeeId"),
            ["employeeName"] = Entities.Lite(Entities.Find(c.Store, l.I("employeeId"))).S("fileAs"),
            ["productSku"] = product?.S("sku"), ["commissionName"] = l.S("plan"), ["commissionTypeName"] = l.S("calcMethod"),
            ["orderRoleName"] = order.A("orderEntities").Objs().FirstOrDefault(p => p.I("entityId") == l.I("employeeId"))?.S("role"),
            ["rate"] = l.D("rate"), ["rateKind"] = percent ? "Percentage" : "Flat",
            ["amount"] = percent ? Math.Round(l.D("lineAmount") * l.D("rate"), 2, MidpointRounding.AwayFromZero) : l.D("amount"),
        };
    }

    static Reply Result(bool success, string? error, List<JsonObject> lines) => Reply.Ok(new JsonObject
    {
        ["success"] = success, ["error"] = error, ["count"] = lines.Count, ["total"] = lines.Sum(l => l.D("amount")),
    });
}
