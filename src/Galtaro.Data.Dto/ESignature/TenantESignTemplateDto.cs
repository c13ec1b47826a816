/*
 * Tenant e-signature template; ProviderKey and Name start empty, not null.
 */
namespace Galtaro.Data.Dto.ESignature;

public class TenantESignTemplateDto
{
    public int Id { get; set; }
    public string ProviderKey { get; set; } = string.Empty;
    public string Name { get; set; } = string.Empty;
    public int? CatalogId { get; set; }
}
