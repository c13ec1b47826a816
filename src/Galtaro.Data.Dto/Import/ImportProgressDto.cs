/*
 * Reports one import batch's progress by BatchId: its status, total and processed rows, counts for
 * each outcome and an optional error text.
 */
namespace Galtaro.Data.Dto.Import;

/// <summary>
/// Progress of a running import.
/// </summary>
public class ImportProgressDto
{
    public int BatchId { get; set; }
    public ImportBatchStatusEnum Status { get; set; }
    public int Total { get; set; }
    public int Processed { get; set; }
    public int Created { get; set; }
    public int Updated { get; set; }
    public int Skipped { get; set; }
    public int Failed { get; set; }
    public string? Error { get; set; }
}
