namespace Galtaro.Common.Geography;

/// <summary>The billed Google request kinds.</summary>
public enum GoogleSku
{
    /// <summary>
    /// Values start at 1, so default(GoogleSku), 0, names no request kind.
    /// </summary>
    Autocomplete = 1,
    PlaceDetails = 2,
    Geocoding = 3,
    Directions = 4,
    ComputeRoutes = 5,
    DistanceMatrix = 6,
    RouteMatrix = 7,

    // Names the Google providers bill by; each is the same value as the request kind above it in meaning.
    Places = PlaceDetails,
    DirectionsLegacy = Directions,
    DirectionsRoutes = ComputeRoutes,
    LegacyDistanceMatrix = DistanceMatrix,
    RoutingMatrix = RouteMatrix,
}
