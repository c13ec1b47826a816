namespace Galtaro.Shell.Services.Location;

/// <summary>
/// This device's location sharing as the on-the-way dialog asks for it: the broadcast that
/// <see cref="ILocationBroadcastService"/> runs (the header's "Sharing location" / "Not sharing").
/// </summary>
public static class LocationSharingService
{
    /// <summary>
    /// Starts the broadcast when it is off. When the device withholds its location the broadcast
    /// does not start, and this throws with the message the caller shows.
    /// </summary>
    public static async Task EnsureGrantedAsync()
    {
        if (ServiceLocator.GetService<ILocationBroadcastService>() is not { IsBroadcasting: false } broadcast) return;
        if (!await broadcast.StartAsync())
            throw new InvalidOperationException("This device is not sharing its location, so the customer cannot see where you are. Allow location access to share it.");
    }
}
