namespace Galtaro.Data.Dto.ESignature;

/// <summary>
/// A catalog template's stored values, for the admin editor's existing-item
/// view. Unlike <see cref="ESignTemplateCatalogDto"/> this never carries the
/// provider template id, which the service assigns and the client may not
/// address.
/// </summary>
public class ESignCatalogAdminDto
{
    /// <summary>
    /// This is the catalog id, not the provider template id.
    /// </summary>
    public int Id { get; set; }

    public string Name { get; set; } = string.Empty;

    public string ProviderKey { get; set; } = string.Empty;

    public string? Description { get; set; }

    public string? RequiredCapability { get; set; }

    /// <summary>
    /// Present here but absent from ESignTemplateCatalogDto, matching the request DTO's IsActive.
    /// </summary>
    public bool IsActive { get; set; }
}
