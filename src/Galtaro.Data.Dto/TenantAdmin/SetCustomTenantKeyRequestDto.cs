/*
 * Request body holding an optional custom name for a tenant key.
 */
namespace Galtaro.Data.Dto.TenantAdmin
{
    public sealed class SetCustomTenantKeyRequestDto
    {
        public string? CustomName { get; set; }
    }
}
