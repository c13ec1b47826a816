using System.Net.Http;
using RestSharp;
using Galtaro.Api.Client.EventArgs;
using Galtaro.Data.Dto.Security;

namespace Galtaro.Api.Client.Infrastructure;

/// <summary>
/// High-level Galtaro client abstraction that exposes authentication and generic
/// REST execution capabilities while hiding the underlying <see cref="RestSharp.RestClient"/> implementation.
/// </summary>
public interface IGaltaroClient
{
    /// <summary>
    /// Raised when authentication/refresh flow determines that tokens have expired and a new login is required.
    /// </summary>
    event EventHandler TokensExpired;

    /// <summary>
    /// Raised with the new tokens after a refresh, so a host can persist them for the next
    /// InitializeAsync.
    /// </summary>
    event EventHandler<TokensRefreshedEventArgs>? TokensRefreshed;
    
    /// <summary>
    /// All values may be null. Passing a refresh token allows ExecuteWithAuthAsync to refresh
    /// instead of failing once the access token has expired.
    /// </summary>
    Task InitializeAsync(string? authToken, string? refreshToken, string? tenantKey,
        string? userName);
    
    /// <summary>
    /// Drops the stored tokens, so later authenticated calls have nothing to inject until a login
    /// or re-initialization.
    /// </summary>
    void ClearTokens();
    
    string? AuthToken { get; }
    string? UserName { get; }

    /// <summary>
    /// Tenant context that the tenant-scoped areas build their routes from.
    /// </summary>
    GaltaroTenant GaltaroTenant { get; }

    /// <summary>
    /// Executes a REST request against API endpoint configured within <paramref name="request"/> with automatic
    /// JWT inject and refresh attempts (if refresh token has been set).
    /// </summary>
    /// <typeparam name="TResponse">The expected deserialized response type.</typeparam>
    /// <param name="request">Fully constructed <see cref="RestSharp.RestRequest"/>.</param>
    /// <returns>A <see cref="RestSharp.RestResponse{TResponse}"/>.</returns>
    Task<RestResponse<TResponse>> ExecuteWithAuthAsync<TResponse>(RestRequest request);

    /// <summary>
    /// Performs a login request and establishes a session.
    /// </summary>
    /// <param name="loginRequestDto">Login request containing username and password.</param>
    /// <returns>Login result DTO with session info for further requests.</returns>
    Task<LoginResultDto> LoginAsync(LoginRequestDto loginRequestDto);

    /// <summary>
    /// Performs a login-consumer action request and establishes a session when successful.
    /// </summary>
    Task<LoginConsumerActionResultDto> LoginConsumerActionAsync(LoginConsumerActionRequestDto loginRequestDto);

    /// <summary>
    /// Request a password reset to be mailed to a consumer address within the tenant.
    /// </summary>
    /// <param name="request">Tenant (optional) and email address identifying the consumer.</param>
    Task RequestPasswordResetAsync(PasswordResetRequestDto request);
    
    /// <summary>
    /// Refreshes current JWT tokens using the currently configured refresh token.
    /// </summary>
    /// <returns>A new authentication tokens.</returns>
    Task<AuthResultDto> RefreshTokensAsync(RefreshTokenRequestDto refreshTokenRequestDto);

    /// <summary>
    /// Queries the API application-host health-check endpoint.
    /// </summary>
    Task<HealthStatusDto?> GetHealthAsync();
}
