/*
 * Checks that the catalog read sends its search text as a query parameter and parses the answer,
 * down to each entry's tags array. The query is recorded only when the catalog route is hit, and
 * any other path answers 404.
 */
using static Galtaro.Tests.GaltaroClientTests;

namespace Galtaro.Tests.Reports;

// Reports: the landing lists the catalog (ReportsControl.LoadCatalogAsync -> Reporting.GetCatalogAsync).
public class ReportsTests
{
    [Fact]
    public async Task The_landing_lists_the_catalog_the_server_answers()
    {
        string? query = null;
        using var server = new LoopbackServer((request, _) =>
        {
            if (request.Url!.AbsolutePath != "/reports/catalog") return (404, string.Empty);
            query = request.Url.Query;
            return (200, """[{"reportCode":"open-balances","name":"Order balances","group":"Sales/Receivables","tags":["orders"]}]""");
        });
        var client = await Search.AdvancedSearchTests.Client(server);

        var catalog = await client.GaltaroTenant!.Reporting.GetCatalogAsync(search: "order");

        var report = Assert.Single(catalog!);
        Assert.Equal("open-balances", report.ReportCode);
        Assert.Equal(["orders"], report.Tags);
        Assert.Contains("search=order", query);
    }
}
