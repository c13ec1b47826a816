namespace Galtaro.Data.Dto.Entities.Enums;

/// <summary>
/// How addresses are geocoded automatically.
/// </summary>
public enum AutoGeocodeModeEnum
{
}
