namespace Galtaro.Data.Dto.Import;

/// <summary>
/// Where an import field takes its value from. The short names are other names of the same values.
/// </summary>
public enum ImportFieldSourceEnum
{
    NotMapped,
    Column,
    FixedValue,
    ColumnOrFixedValue,
    Unmapped = NotMapped,
    None = NotMapped,
    Fixed = FixedValue,
    ColumnOrFixed = ColumnOrFixedValue,
}
