namespace Galtaro.Data.Dto.TenantAdmin;

/// <summary>
/// A company in the tenant's own database.
/// </summary>
public sealed class TenantCompanyDto
{
    /// <summary>
    /// Id within the tenant's own database, not a global id.
    /// </summary>
    public int Id { get; set; }
    public string Name { get; set; } = string.Empty;
}
