namespace Galtaro.Data.Dto.Capabilities;

// Editor metadata for one capability: the provider variants (Birdeye / Yelp for
// the marketing_reputation capability) plus any runtime lookup lists the fields
// reference (MailChimp lists, NorsaTra categories, etc.).
public class CapabilityEditorDescriptorDto
{
    /// <summary>
    /// Identifies the capability being edited; the other members are editor metadata plus edit-time
    /// state.
    /// </summary>
    public Galtaro.Data.Dto.Tenants.Enums.CapabilityEnum Capability { get; set; }

    // False = the capability has no provider backend wired.
    public bool HasProvider { get; set; }

    /// <summary>
    /// Starts empty rather than null, matching the no-variants case where DiscriminatorKey is null.
    /// </summary>
    public List<CapabilityVariantDto> Variants { get; set; } = [];

    // Discriminator ("Method"/"Channel") shown above the per-variant fields.
    // Null when the capability has no variants.
    public string? DiscriminatorKey { get; set; }

    /// <summary>
    /// Display label for the discriminator; nullable like its key.
    /// </summary>
    public string? DiscriminatorLabel { get; set; }

    // Runtime option lists referenced by field descriptors, keyed by lookup name.
    public Dictionary<string, List<CapabilityFieldOptionDto>> Lookups { get; set; } = new();

    // ----- Edit-time state ---------------------------------------------------

    // The enabled variant's key.
    public string? SelectedVariantKey { get; set; }

    // The stored JSON exactly as-is.
    public string? RawPayload { get; set; }

    // Optional note rendered above the field list.
    public string? ManagedInAppNote { get; set; }
}
