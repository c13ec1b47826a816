namespace Galtaro.Common.Geography;

/// <summary>
/// Which way a <see cref="IRoutingProvider.GetDistanceMatrixAsync"/> call screens its
/// pairs — per-pair congestion is not symmetric (DESIGN-APPROACH-TIMES-AUTONOMOUS.md
/// §5.4). <see cref="OriginToDestinations"/> is the default; the emission envelope's
/// inbound leg is the consumer of the reverse.
/// </summary>
public enum RouteDirection
{
    /// <summary>
    /// Pairs run from the matrix's origin point to each destination point
    /// (<c>origins[0] × all destinations</c>). This is the default and today's behaviour —
    /// the presence look-ahead checks and the baseline "how long home" pass.
    /// </summary>
    OriginToDestinations = 0,

    /// <summary>
    /// Pairs run from each destination point to the matrix's single origin point —
    /// the emission envelope's inbound leg, which
    /// screens how far each destination is from the driver's CURRENT position (the same
    /// question asked from the other side of the road; per-pair congestion is not
    /// symmetric).
    /// </summary>
    DestinationsToOrigin = 1,
}
