using Galtaro.Data.Dto.Geography;

namespace Galtaro.Common.Geography;

/// <summary>
/// Selects and builds the <see cref="IGeographyProvider"/> for a resolved
/// <see cref="GeographyApiSettingsDto"/> — a pure, side-effect-free transform (no DB, no network).
/// Runtime feature call sites go through the caller's "ONE" resolver, which resolves settings
/// + key from the environment then calls <see cref="GetProvider"/>.
/// </summary>
public interface IGeographyProviderFactory
{
    /// <summary>
    /// Map the generic settings DTO to the concrete, wired provider:
    /// Provider=Azure → the Azure impl (Places + Geocoding); Provider=Google → the Google
    /// Places + Geocoding impls for whichever products the environment opted into (two
    /// separate projects), a no-op sentinel when it opted into neither; anything else → a
    /// no-op sentinel. Google-specific GEOGRAPHY routing (Source → RankBy, Locale,
    /// FieldMask) travels on the settings DTO (set once at the app boundary by the ONE
    /// resolver) and is consumed by the Google <see cref="IGeographyProvider"/> impl only —
    /// not by the
    /// routing factory.
    /// </summary>
    /// <param name="settings">Resolved per-environment settings (see <c>IGeographyApiSettingsResolver</c>).</param>
    /// <param name="monitor">
    /// Optional shared key monitor. When null (e.g. API services / workers) the factory mints
    /// an ephemeral in-memory monitor (no persistence — current behaviour).
    /// </param>
    /// <returns>The provider for this environment — NEVER null: a no-op sentinel returns no results.</returns>
    IGeographyProvider GetProvider(GeographyApiSettingsDto settings, IGeographyKeyMonitor? monitor = null);
}
