using Galtaro.Data.Dto.WhatsNew;

namespace Galtaro.Shell.Services;

/// <summary>Release notes: unseen counts, loading and marking them seen.</summary>
public interface IWhatsNewService
{
    /// <summary>
    /// UnseenCount and PendingItemCount are separate counts; Changed signals when either moves.
    /// </summary>
    int UnseenCount { get; }

    int PendingItemCount { get; }

    event EventHandler Changed;

    Task RefreshUnseenAsync();

    Task<WhatsNewDto> LoadAsync();

    Task MarkSeenAsync();

    /// <summary>
    /// Gate for RequestShowPending, which raises ShowPendingRequested for the view to act on.
    /// </summary>
    bool CanShowPending { get; }

    event EventHandler ShowPendingRequested;

    void RequestShowPending();
}
