namespace Galtaro.Common.Location;

/// <summary>
/// One tablet location fix as it travels the ingestion pipeline over a
/// Service Bus queue. Shared here so the sender and the receiver can never
/// drift apart.
/// </summary>
/// <param name="TenantKey">The tenant key the fix is scoped to.</param>
/// <param name="UserId">The authenticated user's Id.</param>
/// <param name="EntityId">The tablet's Entity Id.</param>
/// <param name="Latitude">WGS 84 latitude, -90 through 90.</param>
/// <param name="Longitude">WGS 84 longitude, -180 through 180.</param>
/// <param name="Accuracy">Horizontal accuracy in meters, when the fix reported it.</param>
/// <param name="Speed">Ground speed in meters per second, when the fix reported it (a stationary fix is 0, not null).</param>
/// <param name="Heading">Course over ground in degrees clockwise from true north, when the fix reported it.</param>
/// <param name="PingTime">The tablet's own wall-clock capture time (UTC) — distinct from the broker enqueue time.</param>
public record LocationPingMessage(
    string TenantKey,
    int UserId,
    int EntityId,
    double Latitude,
    double Longitude,
    double? Accuracy,
    double? Speed,
    double? Heading,
    DateTime PingTime);
