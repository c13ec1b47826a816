/*
 * Exercises GaltaroClient.LoginAsync against a loopback server whose /auth/login reply depends on
 * the request body. The three attempts are a wrong password, an account that still needs a
 * password set up, and the right password, in that order.
 */
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Security;
using Microsoft.Extensions.Logging.Abstractions;
using RestSharp;

namespace Galtaro.Tests;

// Sign-in as the login page runs it: GaltaroClient.LoginAsync against a loopback server.
public class SignInTests
{
    /// <summary>
    /// Routes on body text. The right password gets tokens and a tenant key, an e-mail beginning
    /// new@ gets a 403 setup-required body, and anything else gets a 401 whose body is a bare JSON
    /// string.
    /// </summary>
    private static (int, string) Login(string body) => body switch
    {
        _ when body.Contains("\"Right-1\"") => (200, """{"tokens":{"authToken":"jwt-1","refreshToken":"r-1","refreshExpiryDate":"2030-01-01T00:00:00Z","result":true},"tenantKey":"demo","status":0}"""),
        _ when body.Contains("new@") => (403, """{"code":"PasswordSetupRequired","message":"Check your mail","linkAlreadySent":true,"tenantKey":"demo"}"""),
        _ => (401, "\"The site, e-mail or password is not right.\""),
    };

    [Fact]
    public async Task Right_password_opens_the_session_wrong_one_shows_the_server_refusal_and_a_new_account_gets_a_setup_link()
    {
        using var server = new GaltaroClientTests.LoopbackServer((request, body) =>
            request.Url!.AbsolutePath == "/auth/login" ? Login(body) : (404, string.Empty));
        var client = new GaltaroClient(NullLogger<GaltaroClient>.Instance, new RestClient(new RestClientOptions(server.BaseUrl)));

        // The 401's JSON string is expected to surface as the exception message, with no token
        // stored.
        var refused = await Assert.ThrowsAnyAsync<Exception>(() =>
            client.LoginAsync(new LoginRequestDto { TenantKey = "demo", Email = "a@demo.test", Password = "Wrong" }));
        Assert.Equal("The site, e-mail or password is not right.", refused.Message);
        Assert.True(string.IsNullOrEmpty(client.AuthToken));

        // A 403 setup reply is expected back as a result with status AccountSetupLinkSent rather
        // than as an exception, still with no token.
        var setup = await client.LoginAsync(new LoginRequestDto { TenantKey = "demo", Email = "new@demo.test", Password = "x" });
        Assert.Equal(LoginStatusEnum.AccountSetupLinkSent, setup.Status);
        Assert.True(setup.SetupLinkAlreadySent);
        Assert.True(string.IsNullOrEmpty(client.AuthToken));

        var ok = await client.LoginAsync(new LoginRequestDto { TenantKey = "demo", Email = "a@demo.test", Password = "Right-1" });
        Assert.Equal("jwt-1", ok.Tokens.AuthToken);
        Assert.Equal("jwt-1", client.AuthToken);
        Assert.Equal("demo", client.GaltaroTenant!.TenantKey);
    }
}
