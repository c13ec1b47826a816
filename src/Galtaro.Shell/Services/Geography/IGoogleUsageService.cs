using Galtaro.Data.Dto.Geography;

namespace Galtaro.Shell.Services.Geography;

/// <summary>
/// Read-only view of the Google API call volume.
/// </summary>
public interface IGoogleUsageService
{
    /// <summary>Latest observed snapshot.</summary>
    GoogleUsageDto Current { get; }

    /// <summary>Raised when a freshly fetched snapshot lands.</summary>
    event EventHandler Changed;

    /// <summary>Refetches unconditionally.</summary>
    void RequestRefresh();

    /// <summary>Triggers a fetch only if <see cref="Current"/> is stale.</summary>
    void EnsureFresh();
}
