/*
 * The result of a tenant token request: tenant key and ids, the last entity id and label, and the
 * auth tokens.
 */
namespace Galtaro.Data.Dto.Security;

public class TenantTokenResultDto
{
    public string TenantKey { get; set; } = string.Empty;
    public int TenantId { get; set; }
    public int TenantUserId { get; set; }
    public int LastEntityId { get; set; }
    public string? LastEntityLabel { get; set; }
    public AuthResultDto Tokens { get; set; } = new AuthResultDto();
}
