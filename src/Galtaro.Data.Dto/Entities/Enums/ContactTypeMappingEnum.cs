namespace Galtaro.Data.Dto.Entities.Enums;

/// <summary>
/// The system meaning of a contact type (<see cref="ContactTypeDto.ContactTypeMappingId"/>), which
/// the event-name placeholders ({HomePhone}, {MobilePhone}, {Email}…) look contacts up by. A mobile
/// number ranks above a home number.
/// </summary>
public enum ContactTypeMappingEnum
{
    None = 0,
    HomePhone = 1,
    MobilePhone = 2,
    PersonalEmail = 3,
    ContactEmail = 4,
}
