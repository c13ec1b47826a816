namespace Galtaro.Data.Dto.Companies;

/// <summary>
/// The outcome of optimizing a tenant's logos.
/// </summary>
public class LogoOptimizationResultDto
{
    public int Scanned { get; set; }
    public int Optimized { get; set; }
    public int Skipped { get; set; }
    public int Failed { get; set; }
    public long BytesBefore { get; set; }
    public long BytesAfter { get; set; }
    public string? BackupTable { get; set; }
}
