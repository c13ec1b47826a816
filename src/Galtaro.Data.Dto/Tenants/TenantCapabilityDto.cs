using Galtaro.Data.Dto.Tenants.Enums;

namespace Galtaro.Data.Dto.Tenants
{
    public class TenantCapabilityDto
    {
        /// <summary>Owning tenant.</summary>
        public int TenantId { get; set; }

        /// <summary>
        /// One row per enabled flag; HasCapability treats the presence of a row as enabled.
        /// </summary>
        public CapabilityEnum CapabilityEnum { get; set; }

        /// <summary>Optional per-tenant payload (string, JSON, whatever the consumer decides).</summary>
        public string? Payload { get; set; }
    }
}
