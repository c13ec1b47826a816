/*
 * Declares the authentication contract. Login, logout, token restore, impersonation and warm-up
 * retry are awaitable calls. The token and sandbox countdowns, warm-up failure and impersonation
 * details are exposed as states to observe.
 */
using Galtaro.Data.Dto.Security;

namespace Galtaro.Shell.Services.Authentication;

/// <summary>Sign-in, session restore, impersonation, sign-out and the session's countdowns.</summary>
public interface IGaltaroAuthenticationService
{
    void HydrateSessionGates(string authToken);

    /// <summary>
    /// Declared as uint, so the countdown can reach zero but never go negative.
    /// </summary>
    IState<uint> TokenSecondsLeft { get; }

    IState<bool> IsTokenExpiringSoon { get; }

    IState<bool> WarmupFailed { get; }

    IState<bool> IsSandbox { get; }

    IState<DateTimeOffset?> SandboxExpiresAt { get; }

    IState<uint> SandboxSecondsLeft { get; }

    IState<bool> IsImpersonating { get; }

    IState<string?> ImpersonatingLabel { get; }

    Task<LoginResultDto?> LoginAsync(LoginRequestDto request);

    ValueTask LogoutAsync();

    Task<bool> TryUseLastValidTokenAsync(CancellationToken ct = default);

    Task<bool> TryUseImpersonationTokenAsync(string authToken, string tenantKey, string email, CancellationToken ct = default);

    Task RetryWarmupAsync(CancellationToken ct = default);
}
