namespace Galtaro.Data.Dto.Entities;

public class EntityTokenRequestDto
{
    public string TenantKey { get; set; } = string.Empty;
    public string Token { get; set; } = string.Empty;
}
