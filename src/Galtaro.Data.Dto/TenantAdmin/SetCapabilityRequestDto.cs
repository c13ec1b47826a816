/*
 * Request body carrying the optional payload text for a capability.
 */
namespace Galtaro.Data.Dto.TenantAdmin
{
    public sealed class SetCapabilityRequestDto
    {
        public string? Payload { get; set; }
    }
}
