namespace Galtaro.Data.Dto.Inventory.Enums;

/// <summary>
/// How a physical inventory scan was resolved.
/// </summary>
public enum ScanResolutionTypeEnum
{
    MatchedSerializedProduct,
}
