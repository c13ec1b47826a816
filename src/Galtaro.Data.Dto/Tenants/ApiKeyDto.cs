namespace Galtaro.Data.Dto.Tenants
{
    /// <summary>API key issued by a tenant. Encodes the tenant key + a server-issued GUID salt;
    /// the tenant key is used to locate the tenant DB on validation.</summary>
    public class ApiKeyDto
    {
        public int Id { get; set; }

        public int UserId { get; set; }

        /// <summary>Base64(TenantKey) + "." + base64url(12-byte GUID salt). 41 chars.</summary>
        public string ApiKey { get; set; } = string.Empty;

        /// <summary>
        /// ApiKey also encodes this key, so both values must come from the same tenant.
        /// </summary>
        public string TenantKey { get; set; } = string.Empty;
    }
}
