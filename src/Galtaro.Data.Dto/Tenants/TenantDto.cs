using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography.X509Certificates;
using System.Text.Json;
using System.Text.Json.Serialization;
using Galtaro.Data.Dto.Tenants.Enums;

namespace Galtaro.Data.Dto.Tenants;

public class TenantDto
{
    public int Id { get; set; }

    public string TenantKey { get; set; } = string.Empty;

    public string Name { get; set; } = string.Empty;

    public string Logo { get; set; } = string.Empty;

    public string ConnectionString { get; set; } = string.Empty;

    /// <summary>Time zone id. Default = "Eastern Standard Time". Not nullable —
    /// every tenant uses this for tax math etc.</summary>
    public string TimeZone { get; set; } = "Eastern Standard Time";

    public bool IsSupportTenant { get; set; }

    // Signing certificate, held in memory; loaded lazily through CertLoader when not set.
    private X509Certificate2? _cert;
    /// <summary>
    /// While _cert is null, every read calls CertLoader and does not store the result, so repeated
    /// reads load it again.
    /// </summary>
    [JsonIgnore]
    public X509Certificate2? Cert { get => _cert ?? CertLoader?.Invoke(); set => _cert = value; }
    [JsonIgnore]
    public System.Func<X509Certificate2?>? CertLoader { get; set; }

    /// <summary>
    /// Ignored by JSON, so a deserialized tenant starts with the empty set built by the
    /// constructor.
    /// </summary>
    [JsonIgnore]
    public virtual HashSet<TenantCapabilityDto> TenantCapabilities { get; set; }

    public TenantDto()
    {
        TenantCapabilities = new HashSet<TenantCapabilityDto>();
    }

    /// <summary>
    /// Presence alone counts; a row with an empty payload still enables the flag.
    /// </summary>
    public bool HasCapability(CapabilityEnum capability) => TenantCapabilities.Any(c => c.CapabilityEnum == capability);

    /// <summary>Optional per-tenant payload. Returns default if capability missing or payload empty.</summary>
    public T? GetPayload<T>(CapabilityEnum capability)
    {
        // The set compares rows by reference, so two rows can hold one flag; the first one
        // enumerated wins.
        var cap = TenantCapabilities.Where(c => c.CapabilityEnum == capability).FirstOrDefault();
        if (cap == null) return default;
        if (string.IsNullOrWhiteSpace(cap.Payload)) return default;
        // Property names match case-insensitively; malformed JSON throws JsonException rather than
        // returning default.
        return JsonSerializer.Deserialize<T>(cap.Payload, PayloadJsonOptions);
    }

    private static readonly JsonSerializerOptions PayloadJsonOptions = new() { PropertyNameCaseInsensitive = true };
}
