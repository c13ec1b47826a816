namespace Galtaro.Common.Geography;

/// <summary>Driving directions between two coordinates through the given key.</summary>
public interface IDirectionsProvider
{
    /// <summary>
    /// The directions from the origin to the destination coordinates.
    /// </summary>
    /// <param name="apiKey">The key to call the directions API with.</param>
    /// <param name="originLat">Origin latitude.</param>
    /// <param name="originLng">Origin longitude.</param>
    /// <param name="destLat">Destination latitude.</param>
    /// <param name="destLng">Destination longitude.</param>
    /// <param name="ct">Cancellation.</param>
    /// <param name="monitor">Optional shared key monitor.</param>
    Task<DirectionsResult> GetDirectionsAsync(string apiKey, double originLat, double originLng,
        double destLat, double destLng, CancellationToken ct = default, IGeographyKeyMonitor? monitor = null);
}
