namespace Galtaro.Data.Dto.Entities;

/// <summary>
/// Address types the client picks by id (<see cref="EntityAddressDto.AddressTypeId"/>). Id 1 is the
/// primary (mailing) type, the one the new-entity intake assigns.
/// </summary>
public enum AddressType
{
    Mailing = 1,
}
