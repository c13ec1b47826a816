/*
 * Record carrying a single geocoding mode setting, assignable only during initialization.
 */
using Galtaro.Data.Dto.Entities.Enums;

namespace Galtaro.Data.Dto.Entities;

public record AutoGeocodeSettingDto
{
    /// <summary>
    /// Holds the enum's default (zero) value when no initializer sets it.
    /// </summary>
    public AutoGeocodeModeEnum Mode { get; init; }
}
