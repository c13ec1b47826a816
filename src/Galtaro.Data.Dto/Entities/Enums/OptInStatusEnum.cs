namespace Galtaro.Data.Dto.Entities.Enums;

/// <summary>
/// Messaging consent bits of a contact.
/// </summary>
[Flags]
public enum OptInStatusEnum
{
    None = 0,
    Out = 1,
    Transactional = 2,
    Marketing = 4,
}
