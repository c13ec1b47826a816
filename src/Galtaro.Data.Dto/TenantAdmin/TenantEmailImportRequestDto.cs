namespace Galtaro.Data.Dto.TenantAdmin;

/// <summary>
/// E-mail addresses to import into a tenant.
/// </summary>
public class TenantEmailImportRequestDto
{
    public List<string> Addresses { get; set; } = new();
}
