/*
 * Checks the Orders search in two halves: how AdvancedOrderSearchModel turns typed criteria into a
 * request, and the post-then-read exchange by token against a loopback server. The criteria tests
 * drive the model only through its state setters and PrepareSearchAsync, so they make no requests.
 */
using Uno.Extensions.Reactive;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Entities.Search;
using Galtaro.Data.Dto.Orders.Search;
using Galtaro.Data.Dto.Search;
using Galtaro.Shell.Presentation.AdvancedSearch;
using Microsoft.Extensions.Logging.Abstractions;
using RestSharp;
using static Galtaro.Tests.GaltaroClientTests;

namespace Galtaro.Tests.Search;

// Advanced search, Orders area: the criteria make the request (AdvancedOrderSearchModel.PrepareSearchAsync), the
// area posts it to search/order for a token and, once the hub's search-ready names that token, reads the rows
// from search/result/{token} (OrderSearchAreaControl.SearchButton_Click / OnSearchReady).
public class AdvancedSearchTests
{
    /// <summary>
    /// Used by other test classes as well: a client pointed at the loopback server and initialized
    /// before any tenant area is read.
    /// </summary>
    internal static async Task<GaltaroClient> Client(LoopbackServer server)
    {
        var client = new GaltaroClient(NullLogger<GaltaroClient>.Instance, new RestClient(new RestClientOptions(server.BaseUrl)));
        await client.InitializeAsync("token", "refresh", "demo", "admin@demo.example");
        return client;
    }

    [Fact]
    public async Task An_order_search_posts_the_criteria_and_reads_the_rows_by_its_token()
    {
        string? posted = null;
        // A POST to search/order records the body and answers token t-1. The result route exists
        // only for that token, so the read must use the token from the post.
        using var server = new LoopbackServer((request, body) => request.Url!.AbsolutePath switch
        {
            "/search/order" when request.HttpMethod == "POST" => Post(body),
            "/search/result/t-1" => (200, """{"totalCount":1,"totalSum":129.0,"rows":[{"id":1001,"customerFileAs":"Rivera, Jordan","total":129.0}]}"""),
            _ => (404, string.Empty),
        });
        (int, string) Post(string body) { posted = body; return (200, """{"token":"t-1"}"""); }
        var client = await Client(server);
        var model = new AdvancedOrderSearchModel(null!);
        // The surrounding spaces are dropped before parsing, giving the orderId 1001 checked in
        // the posted body.
        await model.OrderIdText.SetAsync(" 1001 ", CancellationToken.None);

        var request = await model.PrepareSearchAsync();
        AdvancedSearchTokenDto token = await client.GaltaroTenant!.Search.PostAsync("order", request);
        // The test reads the rows straight after the post instead of waiting for the hub's
        // search-ready message.
        var result = await client.GaltaroTenant.Search.GetResultAsync<AdvancedOrderSearchResultDto>(token.Token);

        Assert.Contains("\"orderId\":1001", posted);
        Assert.Equal("Rivera, Jordan", Assert.Single(result.Rows).CustomerFileAs);
        Assert.Equal(129m, result.TotalSum);
    }

    [Fact]
    public async Task Blank_unreadable_and_any_criteria_are_left_out_of_the_request()
    {
        var model = new AdvancedOrderSearchModel(null!);
        // Each setting tests one rule: unparseable text, whitespace only, an amount that is not a
        // number (which also drops its operator index 3), company 0, and a real status 2 that is
        // kept.
        await model.OrderIdText.SetAsync("12a", CancellationToken.None);
        await model.PostalCode.SetAsync("   ", CancellationToken.None);
        await model.TotalText.SetAsync("lots", CancellationToken.None);
        await model.TotalOperatorIndex.SetAsync(3, CancellationToken.None);
        await model.CompanyId.SetAsync(0, CancellationToken.None);
        await model.OrderStatusId.SetAsync(2, CancellationToken.None);

        var request = await model.PrepareSearchAsync();

        Assert.Null(request.OrderId);
        Assert.Null(request.PostalCode);
        Assert.Null(request.Total);
        Assert.Null(request.TotalComparison);   // no amount, no comparison
        Assert.Null(request.CompanyId);         // 0 = any
        Assert.Equal(2, request.OrderStatusId);
        Assert.Empty(request.OrderTypeIds);
    }

    [Theory]
    [InlineData(0, SearchComparisonOperator.Equal)]
    [InlineData(2, SearchComparisonOperator.GreaterThanOrEqual)]
    [InlineData(4, SearchComparisonOperator.LessThanOrEqual)]
    [InlineData(9, SearchComparisonOperator.Equal)]     // outside the operator list
    public async Task An_amount_carries_the_comparison_picked_beside_it(int operatorIndex, SearchComparisonOperator expected)
    {
        // For "250" the balance parses to 250, and its comparison is the one at the given index,
        // or Equal when the index is out of range.
        var model = new AdvancedOrderSearchModel(null!);
        await model.BalanceText.SetAsync("250", CancellationToken.None);
        await model.BalanceOperatorIndex.SetAsync(operatorIndex, CancellationToken.None);

        var request = await model.PrepareSearchAsync();

        Assert.Equal(250m, request.Balance);
        Assert.Equal(expected, request.BalanceComparison);
    }

    [Fact]
    public async Task The_criteria_summary_names_an_amount_comparison_other_than_equals()
    {
        var model = new AdvancedOrderSearchModel(null!);
        await model.BalanceText.SetAsync("120", CancellationToken.None);
        await model.BalanceOperatorIndex.SetAsync(3, CancellationToken.None);
        await model.TotalText.SetAsync("258", CancellationToken.None);

        // Total is listed before Balance although it was set after. Index 3 shows "<", Total at
        // its default comparison shows no sign, and the parts join with " · ".
        Assert.Equal("Total: 258 · Balance: < 120", await model.CriteriaSummary);
    }
}
