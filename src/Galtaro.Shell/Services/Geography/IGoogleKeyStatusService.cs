using Galtaro.Data.Dto.Geography;

namespace Galtaro.Shell.Services.Geography;

/// <summary>
/// Read-only status of the Google key.
/// </summary>
public interface IGoogleKeyStatusService
{
    /// <summary>Latest observed status.</summary>
    GeographyKeyStatusDto Current { get; }

    /// <summary>Raised when a freshly fetched status lands.</summary>
    event EventHandler Changed;

    /// <summary>Refetches the status.</summary>
    Task RefreshAsync();

    /// <summary>Fire-and-forget refresh for non-async callers.</summary>
    void RequestRefresh();
}
