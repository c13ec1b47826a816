/*
 * Loads the signed-in user's details from the tenant API, derives up to two initials and fetches
 * the avatar bytes, then raises Changed so the avatar button can redraw. RefreshAsync fills both
 * properties. ResetSessionAsync, from the session-scoped contract, blanks them when a session
 * ends. When loading fails, the initials fall back to the client's user name.
 */
using Microsoft.Extensions.Logging;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services.Session;

namespace Galtaro.Shell.Services;

/// <summary>The signed-in user's initials and avatar image, for the main page's avatar button.</summary>
public interface ICurrentUserAvatarService
{
    /// <summary>Initials from the user's name (or e-mail); empty before <see cref="RefreshAsync"/>.</summary>
    string Initials { get; }

    /// <summary>The avatar image bytes; null when the user has none.</summary>
    byte[]? AvatarBytes { get; }

    event EventHandler? Changed;

    Task RefreshAsync(CancellationToken ct = default);
}

public sealed class CurrentUserAvatarService : ICurrentUserAvatarService, ISessionScoped
{
    private readonly IGaltaroClient _client;
    private readonly ILogger<CurrentUserAvatarService> _logger;

    public CurrentUserAvatarService(IGaltaroClient client, ILogger<CurrentUserAvatarService> logger)
    {
        _client = client;
        _logger = logger;
    }

    public string Initials { get; private set; } = string.Empty;

    public byte[]? AvatarBytes { get; private set; }

    public event EventHandler? Changed;

    public async Task RefreshAsync(CancellationToken ct = default)
    {
        try
        {
            var me = await _client.GaltaroTenant.User.GetMeDetailAsync();
            // EntityName is used when it is non-empty, otherwise Email, otherwise the client's
            // UserName. A null user from the server skips straight to UserName.
            Initials = InitialsOf(me?.EntityName is { Length: > 0 } name ? name : me?.Email ?? _client.UserName);
            AvatarBytes = me is null ? null : await AvatarImageHelper.FetchBytesAsync(_client, me);
        }
        catch (Exception ex)
        {
            _logger.LogWarning(ex, "Loading the current user's avatar failed");
            // AvatarBytes is not touched here, so after a failed refresh it still holds whatever
            // an earlier call stored.
            Initials = InitialsOf(_client.UserName);
        }
        // Changed is raised after both success and failure, so listeners redraw either way.
        Changed?.Invoke(this, EventArgs.Empty);
    }

    public ValueTask ResetSessionAsync(CancellationToken ct = default)
    {
        Initials = string.Empty;
        AvatarBytes = null;
        Changed?.Invoke(this, EventArgs.Empty);
        return ValueTask.CompletedTask;
    }

    private static string InitialsOf(string? name)
    {
        if (string.IsNullOrWhiteSpace(name))
            return string.Empty;
        var local = name.Split('@')[0];
        // Example: "sales.team@host" keeps "sales.team", which splits into "sales" and "team" and
        // yields "ST". A single word yields one letter.
        var parts = local.Split(new[] { ' ', '.', '_', '-', ',' }, StringSplitOptions.RemoveEmptyEntries);
        return string.Concat(parts.Take(2).Select(p => char.ToUpperInvariant(p[0])));
    }
}
