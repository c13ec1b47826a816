namespace Galtaro.Data.Dto.Import;

/// <summary>
/// State of an import batch.
/// </summary>
public enum ImportBatchStatusEnum
{
    Parsed,
    Previewed,
    Running,
    Completed,
    Failed,
}
