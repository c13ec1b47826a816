using Microsoft.Extensions.Logging;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Geography;

namespace Galtaro.Shell.Services.Geography;

/// <summary>
/// Session-owned cache of the location-lookup key status (enabled / authorized /
/// key configured), so a change is picked up without a reopen.
/// </summary>
public interface IGoogleKeyStatusService
{
  GeographyKeyStatusDto? Current { get; }

  /// <summary>A lookup reported an unauthorized key; recheck the single source of truth.</summary>
  void RequestRefresh();

  /// <summary>Refreshes immediately. Fires <see cref="Changed"/> on a new value.</summary>
  Task RefreshAsync();

  event EventHandler? Changed;
}

/// <summary>
/// Fetches the status from the API at most once per cooldown window, coalescing
/// bursts of unauthorized reports into a single check against the one source of
/// truth.
/// </summary>
public sealed class GoogleKeyStatusService : IGoogleKeyStatusService
{
  private static readonly TimeSpan MinInterval = TimeSpan.FromMinutes(1);

  private readonly IGaltaroClient _client;
  private readonly ILogger<GoogleKeyStatusService> _logger;
  private int _checking;
  private DateTime _lastCheckUtc = DateTime.MinValue;

  public GeographyKeyStatusDto? Current { get; private set; }

  public event EventHandler? Changed;

  public GoogleKeyStatusService(IGaltaroClient client, ILogger<GoogleKeyStatusService> logger)
  {
    _client = client;
    _logger = logger;
  }

  public void RequestRefresh()
  {
    // Requests within a minute of the last check start are dropped, so bursts of unauthorized
    // reports cause at most one API call.
    if (DateTime.UtcNow - _lastCheckUtc < MinInterval)
    {
      return;
    }

    _ = RefreshAsync();
  }

  public async Task RefreshAsync()
  {
    // Only one refresh runs at a time; a concurrent call returns at once and does not wait for the
    // running one.
    if (Interlocked.Exchange(ref _checking, 1) == 1)
    {
      return;
    }

    try
    {
      // Stamped before the fetch, so a failed check still starts the one-minute cooldown.
      _lastCheckUtc = DateTime.UtcNow;
      var status = await _client.GaltaroTenant.Geography.GetKeyStatusAsync();
      // A null result keeps the previous status; Changed fires only when the value differs from
      // Current.
      if (status is not null && status != Current)
      {
        Current = status;
        Changed?.Invoke(this, EventArgs.Empty);
      }
    }
    catch (Exception ex)
    {
      _logger.LogWarning(ex, "Google key status check failed.");
    }
    finally
    {
      // Cleared in finally so a failed fetch does not block every later refresh.
      Interlocked.Exchange(ref _checking, 0);
    }
  }
}
