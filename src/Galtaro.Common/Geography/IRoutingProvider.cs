namespace Galtaro.Common.Geography;

/// <summary>
/// The live routing seam: a driving distance/duration estimate between two points, through
/// the customer's OWN Google key. Today the only impl is
/// Google's Routes API (Compute Routes / Route Matrix); a second vendor slots in later
/// without changing callers. This interface is for the autonomous lane only — the document
/// lane's routing seam is separate.
/// </summary>
public interface IRoutingProvider
{
    /// <summary>
    /// The driving distance + duration estimate from <paramref name="origin"/> to each of
    /// <paramref name="destinations"/>, in one call (the provider's native matrix shape — a
    /// single destination is just a one-element batch; DESIGN-APPROACH-TIMES-
    /// AUTONOMOUS.md §5.3). The baseline batch is one multi-destination call per tick; this
    /// seam supports >100 elements by splitting into ≤100-element provider requests transparently and
    /// concatenating the results in order.
    /// <para>
    /// Never throws for transport / quota / bad-input failure: that is the "no estimate" shape
    /// — <see cref="RouteMatrixResult.Elements"/> empty — and the caller keeps a last-known
    /// estimate or goes unassisted. A failure is
    /// also reported to the key monitor as a side effect (a 429 over-quota gating). An
    /// <b>individual</b> element failing (<c>NOT_FOUND</c>/<c>ROUTE_NOT_FOUND</c>) never throws:
    /// its <see cref="RouteElement.Error"/> is set while the batch carries the rest.
    /// </para>
    /// </summary>
    /// <param name="apiKey">Resolved from the environment singleton; null/empty → same "no estimate" shape, no call.</param>
    /// <param name="origin">Where the driver is right now.</param>
    /// <param name="destinations">The destination points — may exceed 100; the seam batches. Null/empty → same "no estimate" shape.</param>
    /// <param name="direction">
    /// Which way the matrix runs (the emission-envelope engine's both-case rule):
    /// <see cref="RouteDirection.OriginToDestinations"/> (default — the presence look-ahead
    /// checks and the baseline "how long home" pass) screens how far the driver IS from each
    /// destination; <see cref="RouteDirection.DestinationsToOrigin"/> (the envelope's
    /// inbound leg) screens how far each destination IS from the driver — under tidal
    /// congestion different directions yield different times.
    /// </param>
    /// <param name="ct">Cancellation.</param>
    /// <param name="monitor">
    /// Optional shared key monitor. When null (Azure Function isolation) the provider mints an
    /// ephemeral in-memory monitor (the current behaviour).
    /// </param>
    Task<RouteMatrixResult> GetDistanceMatrixAsync(string? apiKey, GeoPoint origin,
        IReadOnlyList<GeoPoint> destinations, RouteDirection direction = RouteDirection.OriginToDestinations,
        CancellationToken ct = default, IGeographyKeyMonitor? monitor = null);
}
