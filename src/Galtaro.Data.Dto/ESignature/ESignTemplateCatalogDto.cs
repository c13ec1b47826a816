namespace Galtaro.Data.Dto.ESignature;

/// <summary>
/// Uses the same fields as the admin view, without IsActive.
/// </summary>
public class ESignTemplateCatalogDto
{
    public int Id { get; set; }

    public string Name { get; set; } = string.Empty;

    public string ProviderKey { get; set; } = string.Empty;

    public string? Description { get; set; }

    /// <summary>
    /// Optional provider-context requirement (e.g. "portal-settings"); a null
    /// value means the item is usable in any context.
    /// </summary>
    public string? RequiredCapability { get; set; }
}
