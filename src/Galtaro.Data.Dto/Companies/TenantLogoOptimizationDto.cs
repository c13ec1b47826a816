namespace Galtaro.Data.Dto.Companies;

/// <summary>
/// The logo optimization result of one tenant.
/// </summary>
public class TenantLogoOptimizationDto
{
}
