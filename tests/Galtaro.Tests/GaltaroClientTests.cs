/*
 * Tests GaltaroClient over real HTTP against LoopbackServer, a listener on a free loopback port
 * that passes each request and its body to a delegate and writes back the status and JSON it
 * returns. One test follows an expired token: a 401 leads to one refresh call, the new token is
 * kept and reported through TokensRefreshed, and the retried call succeeds; a 400 with problem
 * details becomes GaltaroClientException. The other checks that query values from anonymous
 * objects and dictionaries reach the server unchanged.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using Galtaro.Api.Client.Infrastructure;
using Microsoft.Extensions.Logging.Abstractions;
using RestSharp;

namespace Galtaro.Tests;

public class GaltaroClientTests
{
    /// <summary>A stand-in server on 127.0.0.1 at a free port; each request is answered by <c>respond</c>.</summary>
    internal sealed class LoopbackServer : IDisposable
    {
        private readonly HttpListener _listener = new();

        public LoopbackServer(Func<HttpListenerRequest, string, (int Status, string Body)> respond)
        {
            // Binding port 0 makes the OS choose a free port; the probe is stopped so HttpListener
            // can take that port.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            // HttpListener prefixes must end with a slash.
            BaseUrl = $"http://127.0.0.1:{port}/";
            _listener.Prefixes.Add(BaseUrl);
            _listener.Start();
            // The background loop serves one request at a time: read, answered and closed before
            // the next GetContextAsync.
            _ = Task.Run(async () =>
            {
                while (_listener.IsListening)
                {
                    HttpListenerContext ctx;
                    // Once Dispose closes the listener, GetContextAsync throws, and returning ends
                    // the loop.
                    try { ctx = await _listener.GetContextAsync(); }
                    catch (Exception) { return; }

                    using var reader = new StreamReader(ctx.Request.InputStream);
                    // The whole request body is read first, so the delegate receives it as text.
                    var (status, body) = respond(ctx.Request, await reader.ReadToEndAsync());
                    var bytes = Encoding.UTF8.GetBytes(body);
                    ctx.Response.StatusCode = status;
                    ctx.Response.ContentType = "application/json";
                    await ctx.Response.OutputStream.WriteAsync(bytes);
                    ctx.Response.Close();
                }
            });
        }

        public string BaseUrl { get; }

        public void Dispose() => _listener.Close();
    }

    [Fact]
    public async Task Expired_token_is_refreshed_once_then_retried_and_a_failed_call_maps_to_GaltaroClientException()
    {
        int refreshCalls = 0;
        string? refreshBody = null;
        using var server = new LoopbackServer((request, body) =>
        {
            // A missing header becomes an empty string, so only exact bearer values match below.
            string auth = request.Headers["Authorization"] ?? string.Empty;
            return request.Url!.AbsolutePath switch
            {
                "/auth/refreshtoken" => Refresh(body),
                "/blog/posts" when auth == "bearer old-token" => (401, string.Empty),
                "/blog/posts" when auth == "bearer new-token" => (200, """[{"slug":"hello","title":"Hello"}]"""),
                "/kb/articles" => (400, """{"title":"Bad Request","status":400,"detail":"Section is required"}"""),
                _ => (404, string.Empty),
            };
        });

        (int, string) Refresh(string body)
        {
            refreshCalls++;
            refreshBody = body;
            // Hands out new-token and refresh-2; every refresh is counted to prove exactly one
            // happened.
            return (200, """{"authToken":"new-token","refreshToken":"refresh-2","refreshExpiryDate":"2030-01-01T00:00:00Z","result":true}""");
        }

        var client = new GaltaroClient(NullLogger<GaltaroClient>.Instance, new RestClient(new RestClientOptions(server.BaseUrl)));
        // Starting with old-token makes the first posts call get 401.
        await client.InitializeAsync("old-token", "refresh-1", "acme", "user@example.test");
        int refreshedEvents = 0;
        client.TokensRefreshed += (_, _) => refreshedEvents++;

        // Expected path: 401 with old-token, one refresh, retry with new-token answered 200.
        var posts = await client.GaltaroTenant!.Blog.GetPostsAsync();

        Assert.Equal("hello", Assert.Single(posts!).Slug);
        Assert.Equal(1, refreshCalls);
        // The refresh request carries the refresh token given at initialize.
        Assert.Contains("refresh-1", refreshBody);
        Assert.Equal(1, refreshedEvents);
        Assert.Equal("new-token", client.AuthToken);

        var failure = await Assert.ThrowsAsync<GaltaroClientException>(() => client.GaltaroTenant.KnowledgeBase.GetArticlesAsync());
        Assert.Equal(400, failure.StatusCode);
        // The exception message comes from the problem details' detail, not its title.
        Assert.Equal("Section is required", failure.Message);
    }
    [Fact]
    public async Task Query_values_with_an_offset_spaces_ampersands_or_plus_signs_reach_the_server_unchanged()
    {
        var queries = new List<System.Collections.Specialized.NameValueCollection>();
        using var server = new LoopbackServer((request, _) =>
        {
            // Requests are recorded from the listener's background task, hence the lock.
            lock (queries) queries.Add(request.QueryString);
            return (200, "[]");
        });

        var client = new GaltaroClient(NullLogger<GaltaroClient>.Instance, new RestClient(new RestClientOptions(server.BaseUrl)));
        await client.InitializeAsync("token", "refresh", "acme", "user@example.test");
        IAuthenticatedWebClient web = client;
        // A +02:00 offset; the expected text is the round-trip format that keeps the offset
        // instead of converting to UTC.
        var at = new DateTimeOffset(2025, 3, 4, 9, 30, 0, TimeSpan.FromHours(2));

        await web.GetAsync<List<string>>("things", new { At = at, Search = "salt & pepper+1", Tags = new[] { "a b", "c&d" } });
        await web.GetAsync<List<string>>("things", new Dictionary<string, object?> { ["At"] = at, ["Search"] = "salt & pepper+1", ["Tags"] = new[] { "a b", "c&d" } });
        // The third request passes preformatted strings and no Tags, so only the first two are
        // checked for Tags.
        await web.GetAsync<List<string>>("things", new Dictionary<string, string?> { ["At"] = "2025-03-04T09:30:00.0000000+02:00", ["Search"] = "salt & pepper+1" });

        Assert.Equal(3, queries.Count);
        foreach (var query in queries)
        {
            Assert.Equal("2025-03-04T09:30:00.0000000+02:00", query["At"]);
            // Unencoded, the & would split the value and the + would arrive as a space.
            Assert.Equal("salt & pepper+1", query["Search"]);
        }
        // Array items are joined with commas and their spaces and ampersands arrive unchanged.
        Assert.Equal("a b,c&d", queries[0]["Tags"]);
        Assert.Equal("a b,c&d", queries[1]["Tags"]);
    }
}
