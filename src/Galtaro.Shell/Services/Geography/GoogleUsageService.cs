using Microsoft.Extensions.Logging;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Geography;

namespace Galtaro.Shell.Services.Geography;

/// <summary>
/// Cached Google usage report, refreshed when it is stale.
/// </summary>
public interface IGoogleUsageService
{
  /// <summary>Cached report from the last fetch; null until the first one lands.</summary>
  GoogleUsageDto? Current { get; }

  /// <summary>Fires when a new report landed.</summary>
  event EventHandler? Changed;

  /// <summary>Refreshes on reveal when there is no report yet or the cache is older than five minutes.</summary>
  void EnsureFresh();

  /// <summary>Explicit refresh, e.g. on the usage window's Reload; fire-and-forget.</summary>
  void RequestRefresh();
}

/// <summary>
/// Debounces refresh requests (a page can ask several times at once) into one
/// usage fetch, replacing the cache and notifying open windows.
/// </summary>
public sealed class GoogleUsageService : IGoogleUsageService
{
  private static readonly TimeSpan Debounce = TimeSpan.FromSeconds(2);
  private static readonly TimeSpan StaleAfter = TimeSpan.FromMinutes(5);

  private readonly IGaltaroClient _client;
  private readonly ILogger<GoogleUsageService> _logger;
  private int _scheduled;
  private DateTime _lastFetchUtc = DateTime.MinValue;

  public GoogleUsageDto? Current { get; private set; }

  public event EventHandler? Changed;

  public GoogleUsageService(IGaltaroClient client, ILogger<GoogleUsageService> logger)
  {
    _client = client;
    _logger = logger;
  }

  public void EnsureFresh()
  {
    // The five-minute age counts from when the last fetch started, not from when it returned.
    if (Current is null || DateTime.UtcNow - _lastFetchUtc > StaleAfter)
    {
      RequestRefresh();
    }
  }

  public void RequestRefresh()
  {
    // While a fetch is scheduled, further requests are absorbed into it.
    if (Interlocked.Exchange(ref _scheduled, 1) == 1)
    {
      return;
    }

    _ = FetchAsync();
  }

  private async Task FetchAsync()
  {
    try
    {
      // Requests arriving during this two-second wait join the pending fetch.
      await Task.Delay(Debounce);
      // Cleared before the API call, so a request made during the fetch schedules another fetch.
      Interlocked.Exchange(ref _scheduled, 0);
      _lastFetchUtc = DateTime.UtcNow;

      var usage = await _client.GaltaroTenant.Geography.GetUsageAsync();
      // A null response keeps the previous report and raises no event.
      if (usage is not null)
      {
        Current = usage;
        Changed?.Invoke(this, EventArgs.Empty);
      }
    }
    catch (Exception ex)
    {
      // Cleared here too, because a failure inside the delay would otherwise leave the flag set
      // and block every later refresh.
      Interlocked.Exchange(ref _scheduled, 0);
      _logger.LogWarning(ex, "Google usage fetch failed.");
    }
  }
}
