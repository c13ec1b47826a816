namespace Galtaro.Data.Dto.Entities;

/// <summary>
/// Why an address resolve call was skipped.
/// </summary>
public enum AddressResolveSkipReasonEnum
{
}
