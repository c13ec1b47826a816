namespace Galtaro.Data.Dto.Import;

/// <summary>
/// What an import does with a row that matches an existing record.
/// </summary>
public enum ImportDuplicateActionEnum
{
    Skip,
    Update,
    FillMissing,
    CreateNew,
}
