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
    // The states the import screen names: a batch staged but not yet mapped (Draft), checked and
    // ready to run (Ready), being written (Importing, Executing) and given up (Cancelled).
    Draft,
    Ready,
    Importing,
    Executing,
    Cancelled,
}
