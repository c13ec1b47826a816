namespace Galtaro.Data.Dto.Entities;

/// <summary>
/// The entity tag group a navigation gate requires.
/// </summary>
public enum EntityTagGroupEnum
{
    Customer = 1,
    Vendor = 2,
    Employee = 3,
}
