using Galtaro.Api.Client.Areas.Corkboard;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Shell.Services.Links;

namespace Galtaro.Shell.Services.Corkboard;

/// <summary>
/// The UI's single resolver for the Corkboard API: mock or real. Every
/// consumer goes through this, so the choice is made in one place.
/// </summary>
public static class CorkboardApiSource
{
  /// <summary>True to resolve the mock Corkboard API instead of the real one.</summary>
  public static bool UseMock { get; set; }

  private static MockCorkboardApi? _mock;

  /// <summary>
  /// Switches to a mock seeded with demo data for the rest of the process.
  /// </summary>
  public static void UseDemo()
  {
    // Replaces any mock created earlier, discarding its state.
    _mock = new MockCorkboardApi(demo: true);
    UseMock = true;
  }

  public static ICorkboardApi Get(IGaltaroClient client)
  {
    // The mock is created lazily and then reused, so its state lasts for the process; UseDemo's
    // seeded mock is returned here as well.
    return UseMock ? (_mock ??= new MockCorkboardApi()) : client.GaltaroTenant.Corkboard;
  }
}
