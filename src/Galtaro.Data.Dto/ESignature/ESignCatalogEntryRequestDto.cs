namespace Galtaro.Data.Dto.ESignature;

/// <summary>
/// Admin create/update request for an eSign catalog template. Create and update
/// share one DTO: the add prefill forms enter the same fields as the edit form.
/// </summary>
public class ESignCatalogEntryRequestDto
{
    public string Name { get; set; } = string.Empty;

    public string ProviderKey { get; set; } = string.Empty;

    public string? Description { get; set; }

    /// <summary>
    /// Optional provider-context requirement (e.g. "portal-settings"); null means
    /// no provider-context requirement.
    /// </summary>
    public string? RequiredCapability { get; set; }

    /// <summary>
    /// Defaults to true, so a body that omits the flag deserializes as active, on update as much as
    /// on create.
    /// </summary>
    public bool IsActive { get; set; } = true;
}
