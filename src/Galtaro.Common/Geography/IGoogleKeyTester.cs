namespace Galtaro.Common.Geography;

/// <summary>
/// Admin tool only — never called from a feature path. Probes the given key against every
/// Google API the product uses, using that API's own single call: the Places New endpoints
/// (global autocomplete + a place-details fetch), the Maps Platform Geocoding endpoint, and
/// the Routes API (the compute-routes call behind the live road-miles estimate). A single
/// call can cross one API's
/// quota while another still has headroom, so one all-green adaptive call can't prove the
/// key works — this checks each API it depends on. Detects, per API, in one pass:
/// Ok / KeyInvalid (also how a typo'd key reads) / Restricted (referrer- or
/// IP-restricted keys can't be probed) / OverQuota / BillingOff / NotEnabled.
/// </summary>
public interface IGoogleKeyTester
{
    /// <summary>
    /// One <see cref="GoogleApiProbe"/> per API the key is configured to use — the three
    /// network probes this runs against (<see cref="GoogleTestedApi.PlacesNew"/>,
    /// <see cref="GoogleTestedApi.Geocoding"/>, and <see cref="GoogleTestedApi.Routes"/>) —
    /// the rest vacuously OK. Never throws.
    /// Never feeds the key monitor (Admin Key Tools only).
    /// </summary>
    Task<IReadOnlyList<GoogleApiProbe>> TestAsync(string apiKey, CancellationToken ct = default);
}
