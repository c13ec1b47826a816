using Galtaro.Components.Docking;

namespace Galtaro.Shell.Services.LocalStorage;

/// <summary>
/// Persists a docking layout document as a UI preference under the key the caller passes.
/// </summary>
public sealed class UiPreferenceDockPersistence : IDockPersistence
{
    private IUiPreferenceService m_uiPrefs;

    /// <summary>
    /// The key is passed through unchanged; callers choose distinct keys per layout.
    /// </summary>
    public UiPreferenceDockPersistence(IUiPreferenceService uiPrefs)
    {
        m_uiPrefs = uiPrefs;
    }

    public Task<string?> LoadAsync(string key, CancellationToken ct = default)
        => m_uiPrefs.GetDockLayoutAsync(key, ct);

    public Task SaveAsync(string key, string document, CancellationToken ct = default)
        => m_uiPrefs.SetDockLayoutAsync(key, document, ct);
}
