namespace Galtaro.Data.Dto.Companies;

// Result of a fleet-wide logo optimization sweep: how many customer databases were
// scanned and what was converted.
public class LogoOptimizationFleetResultDto
{
    public int TenantsScanned { get; set; }
    public int TenantsSucceeded { get; set; }
    public int TenantsFailed { get; set; }
    public int TenantsSkipped { get; set; }

    public int TotalOptimized { get; set; }
    /// <summary>
    /// Byte totals are long because summing logo sizes across many tenants can exceed int range.
    /// </summary>
    public long TotalBytesBefore { get; set; }
    public long TotalBytesAfter { get; set; }

    public List<TenantLogoOptimizationDto> Tenants { get; set; } = [];
}
