/*
 * Keeps the sign-in page's fields and flags as MVUX states and derives its suggestion lists,
 * button state and sandbox offer from them as feeds, reading the saved sign-ins in the auth
 * settings. Login reads the fields, marks the page busy and signs in either through the
 * authentication service or, when the sandbox is chosen, through the client and then a sandbox
 * session. Every message shown on the page goes through ShowErrorAsync, which fills the info bar's
 * states before opening it. The busy flag is set only around a sign-in, and the health flag only
 * around the health probe.
 */
using System.Collections.Immutable;
using System.Reflection;
using Microsoft.Extensions.Logging;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Security;
using Galtaro.Data.Dto.Tenants.Enums;
using Galtaro.Shell.Services.Authentication;
using Galtaro.Shell.Services.LocalStorage;

namespace Galtaro.Shell.Login;

/// <summary>
/// The login page: site (tenant) key, e-mail and password with suggestions from the saved
/// sign-ins, sign in, forgot password, send a password set-up link, the sandbox choice (offered
/// when the server says the user may pick it) and the "Check API" health probe.
/// </summary>
public partial record LoginModel
{
    private readonly IGaltaroAuthenticationService _authentication;
    private readonly IGaltaroClient _client;
    private readonly IAuthSettingService _authSettings;
    private readonly ILogger<LoginModel> _logger;

    public LoginModel(
        IGaltaroAuthenticationService authentication,
        IGaltaroClient client,
        IAuthSettingService authSettings,
        ILogger<LoginModel> logger)
    {
        _authentication = authentication;
        _client = client;
        _authSettings = authSettings;
        _logger = logger;
    }

    /// <summary>
    /// The site key starts as the last one saved, the e-mail as that of the last saved credential,
    /// and the password always starts empty.
    /// </summary>
    public IState<string> TenantKey => State.Value(this, () => _authSettings.LastTenantKey ?? string.Empty);

    public IState<string> UserName => State.Value(this, () => _authSettings.AuthStorage.LastUserCredential?.Email ?? string.Empty);

    public IState<string> Password => State.Value(this, () => string.Empty);

    /// <summary>Saved site keys containing the typed text.</summary>
    public IFeed<IImmutableList<string>> FilteredTenantKeys => TenantKey.Select(text =>
        (IImmutableList<string>)_authSettings.AuthStorage.TenantKeys
            .Where(k => string.IsNullOrEmpty(text) || k.Contains(text, StringComparison.OrdinalIgnoreCase))
            .OrderBy(k => k, StringComparer.OrdinalIgnoreCase)
            .ToImmutableList());

    /// <summary>Saved e-mails of the chosen site containing the typed text.</summary>
    public IFeed<IImmutableList<string>> FilteredUserNames => Feed.Combine(TenantKey, UserName).Select(values =>
    {
        var (tenant, user) = values;
        var users = !string.IsNullOrEmpty(tenant) && _authSettings.AuthStorage.TenantUserDictionary.TryGetValue(tenant, out var list)
            ? list
            : new List<Galtaro.Shell.Models.LocalStorage.UserCredential>();
        return (IImmutableList<string>)users
            .OrderByDescending(u => u.CreateDate)
            .Select(u => u.Email)
            .Where(e => string.IsNullOrEmpty(user) || e.Contains(user, StringComparison.OrdinalIgnoreCase))
            .Distinct(StringComparer.OrdinalIgnoreCase)
            .ToImmutableList();
    });

    public IState<bool> IsBusy => State.Value(this, () => false);

    public IFeed<bool> CanLogin => Feed.Combine(TenantKey, UserName, Password, IsBusy).Select(values =>
    {
        var (tenant, user, password, busy) = values;
        // Site and e-mail need a non-blank character, but a password only needs to be non-empty,
        // so a password of spaces counts; a running sign-in disables the button.
        return !busy
            && !string.IsNullOrWhiteSpace(tenant)
            && !string.IsNullOrWhiteSpace(user)
            && !string.IsNullOrEmpty(password);
    });

    public IFeed<string> LoginButtonText => IsBusy.Select(busy => busy ? "Signing in…" : "Sign in");

    public IState<bool> ErrorIsOpen => State.Value(this, () => false);

    /// <summary>An InfoBarSeverity name (Informational, Success, Warning, Error).</summary>
    public IState<string> ErrorSeverity => State.Value(this, () => "Error");

    public IState<string> ErrorTitle => State.Value(this, () => string.Empty);

    public IState<string> ErrorMessage => State.Value(this, () => string.Empty);

    public IState<bool> ShowSendSetupLink => State.Value(this, () => false);

    /// <summary>
    /// Offered when the saved sign-in of this site and e-mail carries the Sandbox capability.
    /// </summary>
    public IFeed<bool> SandboxAvailable => Feed.Combine(TenantKey, UserName).Select(values =>
    {
        var (tenant, user) = values;
        // Only a saved credential with the exact e-mail (case ignored) counts, and the capability
        // is read from its stored token. Typing an e-mail with no saved sign-in hides the sandbox
        // choice.
        var saved = !string.IsNullOrEmpty(tenant) && _authSettings.AuthStorage.TenantUserDictionary.TryGetValue(tenant, out var users)
            ? users.FirstOrDefault(u => string.Equals(u.Email, user, StringComparison.OrdinalIgnoreCase))
            : null;
        return saved is not null && JwtParser.ParseCapabilities(saved.AuthToken).Contains(CapabilityEnum.Sandbox);
    });

    public IState<bool> UseSandbox => State.Value(this, () => false);

    public IState<string> SandboxExpiryText => State.Value(this, () => string.Empty);

    public IState<bool> IsCheckingHealth => State.Value(this, () => false);

    public IState<string> HealthResult => State.Value(this, () => string.Empty);

    /// <summary>
    /// Prefers the informational version, falls back to the assembly version and ends as an empty
    /// string when neither is present.
    /// </summary>
    public string BuildNumber { get; } =
        typeof(LoginModel).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion
        ?? typeof(LoginModel).Assembly.GetName().Version?.ToString()
        ?? string.Empty;

    public async ValueTask Login(CancellationToken ct)
    {
        // Site and e-mail are trimmed; the password is sent exactly as typed.
        var tenant = (await TenantKey ?? string.Empty).Trim();
        var email = (await UserName ?? string.Empty).Trim();
        var password = await Password ?? string.Empty;

        await IsBusy.SetAsync(true, ct);
        // Clears the previous message and the set-up link offer so they do not linger from an
        // earlier attempt.
        await ErrorIsOpen.SetAsync(false, ct);
        await ShowSendSetupLink.SetAsync(false, ct);
        try
        {
            var request = new LoginRequestDto { TenantKey = tenant, Email = email, Password = password };
            LoginResultDto? result;
            if (await UseSandbox)
            {
                // The sandbox is chosen after the user has proven who they are: sign in without
                // opening the shell, then trade the tokens for a sandbox session.
                result = await _client.LoginAsync(request);
                // The sandbox path goes on only after a successful sign-in with a non-empty token;
                // any other result falls through to the switch below and is reported like a normal
                // sign-in.
                if (result?.Status == LoginStatusEnum.Success && result.Tokens?.AuthToken is { Length: > 0 })
                {
                    var availability = await _client.GaltaroTenant.Sandbox.GetSessionAvailabilityAsync();
                    if (availability?.Exists != true)
                    {
                        // The tokens from the first sign-in are dropped so that the client is not
                        // left signed in to the live site.
                        _client.ClearTokens();
                        await ShowErrorAsync("Warning", "No sandbox", "This site has no sandbox to sign in to.", ct);
                        return;
                    }
                    await SandboxExpiryText.SetAsync(
                        availability.ExpiresAtUtc is { } expires ? $"Sandbox expires {expires.ToLocalTime():g}" : string.Empty, ct);
                    var sandboxTokens = await _client.GaltaroTenant.Sandbox.StartSessionAsync(useSandbox: true);
                    // The server's tenant key is preferred over the typed one, both for the client
                    // and for the saved sign-in. The sandbox tokens are stored as a successful
                    // login, and the authentication service then picks up the last valid token.
                    await _client.InitializeAsync(sandboxTokens.AuthToken, sandboxTokens.RefreshToken, result.TenantKey ?? tenant, email);
                    await _authSettings.LoginSuccessful(result.TenantKey ?? tenant, new LoginResultDto
                    {
                        UserName = email,
                        TenantKey = result.TenantKey ?? tenant,
                        Status = LoginStatusEnum.Success,
                        Tokens = sandboxTokens,
                    });
                    await _authentication.TryUseLastValidTokenAsync(ct);
                    return;
                }
            }
            else
            {
                result = await _authentication.LoginAsync(request);
            }

            // No result means the server did not answer; Success only clears the password; a sent
            // set-up link is shown as information and the resend button is offered only when the
            // server says the link was not already sent; any other status is reported as a changed
            // sign-in method.
            switch (result?.Status)
            {
                case null:
                    await ShowErrorAsync("Error", "Sign-in failed", "The server did not answer.", ct);
                    break;
                case LoginStatusEnum.Success:
                    await Password.SetAsync(string.Empty, ct);
                    break;
                case LoginStatusEnum.AccountSetupLinkSent:
                    await ShowErrorAsync("Informational", "Set up your password", result.Message ?? string.Empty, ct);
                    await ShowSendSetupLink.SetAsync(!result.SetupLinkAlreadySent, ct);
                    break;
                default:
                    await ShowErrorAsync("Warning", "Sign-in method changed", result.Message ?? string.Empty, ct);
                    break;
            }
        }
        catch (Exception ex)
        {
            // Only the site key is logged, not the e-mail; the busy flag is cleared in the finally
            // block, also after the early returns of the sandbox path.
            _logger.LogWarning(ex, "Login failed for {Tenant}", tenant);
            await ShowErrorAsync("Error", "Sign-in failed", ex.Message, ct);
        }
        finally
        {
            await IsBusy.SetAsync(false, ct);
        }
    }

    public async ValueTask ForgotPassword(CancellationToken ct)
    {
        var tenant = (await TenantKey ?? string.Empty).Trim();
        var email = (await UserName ?? string.Empty).Trim();
        // Only the e-mail is checked; an empty site key is still sent.
        if (string.IsNullOrEmpty(email))
        {
            await ShowErrorAsync("Warning", "Forgot password", "Enter your e-mail first.", ct);
            return;
        }

        await _client.RequestPasswordResetAsync(new PasswordResetRequestDto { TenantKey = tenant, Email = email });
        // The server does not say whether the account exists; neither does the page.
        await ShowErrorAsync("Success", "Check your e-mail", "If that account exists, a link to reset the password is on its way.", ct);
    }

    /// <summary>Asks again for the password set-up link (the server sends it on a sign-in attempt).</summary>
    public async ValueTask SendSetupLink(CancellationToken ct)
    {
        var tenant = (await TenantKey ?? string.Empty).Trim();
        var email = (await UserName ?? string.Empty).Trim();
        // Uses the same reset request as ForgotPassword, then hides the button and shows the same
        // kind of non-committal message.
        await _client.RequestPasswordResetAsync(new PasswordResetRequestDto { TenantKey = tenant, Email = email });
        await ShowSendSetupLink.SetAsync(false, ct);
        await ShowErrorAsync("Success", "Set-up link sent", "If that account exists, a link to set up the password is on its way.", ct);
    }

    public async ValueTask CheckHealth(CancellationToken ct)
    {
        // A null health answer shows the API as unreachable; an exception from the call leaves the
        // previous result text shown, while the flag is still cleared.
        await IsCheckingHealth.SetAsync(true, ct);
        try
        {
            var health = await _client.GetHealthAsync();
            await HealthResult.SetAsync(health is null ? "API unreachable" : $"API: {health.Status}", ct);
        }
        finally
        {
            await IsCheckingHealth.SetAsync(false, ct);
        }
    }

    /// <summary>The e-mail last used on the given site, if any.</summary>
    public ValueTask<string?> GetLastUserNameForTenantAsync(string tenantKey, CancellationToken ct)
    {
        var storage = _authSettings.AuthStorage;
        // Picks the newest saved credential of the site by CreateDate; an unknown site gives null.
        // The lookup is synchronous, so the result is already complete.
        var last = storage.TenantUserDictionary.TryGetValue(tenantKey, out var users)
            ? users.OrderByDescending(u => u.CreateDate).FirstOrDefault()?.Email
            : null;
        return ValueTask.FromResult(last);
    }

    private async ValueTask ShowErrorAsync(string severity, string title, string message, CancellationToken ct)
    {
        // Severity, title and message are set before the bar opens, so it opens showing the new
        // text.
        await ErrorSeverity.SetAsync(severity, ct);
        await ErrorTitle.SetAsync(title, ct);
        await ErrorMessage.SetAsync(message, ct);
        await ErrorIsOpen.SetAsync(true, ct);
    }
}
