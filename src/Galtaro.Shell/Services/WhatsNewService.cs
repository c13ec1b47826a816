namespace Galtaro.Shell.Services;

using Microsoft.Extensions.Logging;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.WhatsNew;

/// <summary>
/// Release information for this client: the unseen count, the release list and the
/// pending release's items that require an update.
/// </summary>
public sealed class WhatsNewService : IWhatsNewService
{
    private readonly IGaltaroClient _client;
    private readonly ILogger<WhatsNewService> _logger;

    public WhatsNewService(IGaltaroClient client, ILogger<WhatsNewService> logger)
    {
        _client = client;
        _logger = logger;
    }

    public int UnseenCount { get; private set; }
    public int PendingItemCount { get; private set; }
    public event EventHandler? Changed;

    /// <summary>
    /// Handlers that can show the pending release; <see cref="CanShowPending"/> tells
    /// whether any is subscribed.
    /// </summary>
    private EventHandler? _showPendingRequested;
    public bool CanShowPending => _showPendingRequested is not null;

    /// <summary>Subscribing and unsubscribing both raise <see cref="Changed"/>.</summary>
    public event EventHandler? ShowPendingRequested
    {
        add
        {
            _showPendingRequested += value;
            // Changed fires on subscription too, because AwaitingImpact in the coordinator depends
            // on CanShowPending.
            Changed?.Invoke(this, EventArgs.Empty);
        }
        remove
        {
            _showPendingRequested -= value;
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public void RequestShowPending()
    {
        _showPendingRequested?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>The channel a client on this operating system asks for.</summary>
    public static WhatsNewChannelEnum Channel =>
        OperatingSystem.IsMacOS() ? WhatsNewChannelEnum.OsxAppStore
        : OperatingSystem.IsLinux() ? WhatsNewChannelEnum.Linux
        : WhatsNewChannelEnum.Desktop;

    public async Task RefreshUnseenAsync()
    {
        try
        {
            // The pending count is passed through unchanged, so only the unseen badge moves on
            // this refresh.
            Set((await _client.GaltaroTenant.WhatsNew.GetUnseenCountAsync(
                    channel: Channel, commitDateUtc: "2026-12-01T18:36:22Z")).Count,
                PendingItemCount);
        }
        catch (Exception ex)
        {
            // Never let a refresh surface an exception. The badge stays wherever it was.
            _logger.LogDebug(ex, "WhatsNew: unseen-count refresh failed.");
        }
    }

    public async Task<WhatsNewDto> LoadAsync()
    {
        var dto = await _client.GaltaroTenant.WhatsNew.GetAsync(Channel, commitDateUtc: "2026-12-01T18:36:22Z");
        // When several releases are pending, only the most recently released one counts; with none
        // the count becomes zero.
        var pending = dto.Releases.Where(r => r.IsPending).OrderByDescending(r => r.ReleasedAt).FirstOrDefault();
        Set(dto.UnseenCount, pending?.Items.Count(i => i.RequiresUpdate) ?? 0);
        return dto;
    }

    public async Task MarkSeenAsync()
    {
        await _client.GaltaroTenant.WhatsNew.MarkSeenAsync();
        // Only after the server call succeeds is the badge cleared locally; if it throws, the
        // count stays and the exception reaches the caller.
        Set(0, PendingItemCount);
    }

    private void Set(int unseen, int pending)
    {
        // Both values unchanged means no event, which avoids redundant badge re-renders.
        if (unseen == UnseenCount && pending == PendingItemCount)
        {
            return;
        }
        UnseenCount = unseen;
        PendingItemCount = pending;
        Changed?.Invoke(this, EventArgs.Empty);
    }
}
