using Microsoft.UI.Xaml.Controls;

namespace Galtaro.Shell.Presentation.AdvancedSearch;

/// <summary>
/// The timeout members the search pieces of this control call: how long a search may wait for its
/// hub notification, and releasing the token it waited on.
/// </summary>
public sealed partial class EntitySearchAreaControl : UserControl
{
    /// <summary>Seconds a posted search waits for its AdvancedSearchReady notification.</summary>
    private const int TimeoutSeconds = 45;

    /// <summary>Drops the pending token when it is still the one that timed out.</summary>
    private void ClearPending(string token)
    {
        if (string.Equals(_pendingToken, token, StringComparison.Ordinal))
        {
            _pendingToken = null;
        }
    }
}
