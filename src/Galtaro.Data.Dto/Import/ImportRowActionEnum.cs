namespace Galtaro.Data.Dto.Import;

/// <summary>
/// What an import did, or will do, with one row.
/// </summary>
public enum ImportRowActionEnum
{
    Create,
    Insert,
    Update,
    Skip,
    Error,
}
