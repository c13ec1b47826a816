namespace Galtaro.Data.Dto.Entities;

public class EntityTokenRequestDto
{
    private string TenantKey { get; set; } = string.Empty;
    private string Token { get; set; } = string.Empty;
}
