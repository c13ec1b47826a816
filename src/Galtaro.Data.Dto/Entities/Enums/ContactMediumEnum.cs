namespace Galtaro.Data.Dto.Entities.Enums;

/// <summary>
/// The medium of a contact (phone, mobile, e-mail...); its value is the contact medium id.
/// </summary>
public enum ContactMediumEnum
{
    Landline = 1,
    Mobile = 2,
    Email = 3,
    Other = 4,
    Url = 5,
    MobileNumber = Mobile,
    EmailAddress = Email,
}
