namespace Galtaro.Data.Dto.Entities.Search;

/// <summary>One row of the custom-field search picker results.</summary>
public class AdvancedCustomFieldSearchRowDto
{
    public int EntityId { get; set; }

    /// <summary>The display name of the entity this row matched on.</summary>
    public string FileAs { get; set; } = string.Empty;

    /// <summary>
    /// Defaults to a shared empty array, and may list several addresses of differing AddressTypeId.
    /// </summary>
    public IReadOnlyList<AdvancedEntityAddressDto> CustomerAddresses { get; set; } = Array.Empty<AdvancedEntityAddressDto>();

    public string? Territory { get; set; }
    public string? County { get; set; }

    public string? FieldName { get; set; }
    public string? Value { get; set; }
}
