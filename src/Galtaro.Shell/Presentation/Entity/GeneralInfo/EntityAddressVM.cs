using Galtaro.Data.Dto.Entities;

namespace Galtaro.Shell.Models.Entity;

/// <summary>
/// One row of the Addresses card: the stored address and the texts the row shows. A missing
/// coordinate reads as 0 (the card treats 0,0 as "not geocoded").
/// </summary>
public sealed partial record EntityAddressVM(EntityAddressDto Dto)
{
    public int Id => Dto.Id;
    public int EntityId => Dto.EntityId;
    public int AddressTypeId => Dto.AddressTypeId;
    public string Street => Dto.Street ?? string.Empty;
    public string SubStreet => Dto.SubStreet ?? string.Empty;
    public string City => Dto.City ?? string.Empty;
    public string State => Dto.State ?? string.Empty;
    public string PostalCode => Dto.PostalCode ?? string.Empty;
    public string PostalCodeExtension => Dto.PostalCodeExtension ?? string.Empty;
    public double Latitude => Dto.Latitude ?? 0;
    public double Longitude => Dto.Longitude ?? 0;
    public bool IsGeocoded => Dto.IsGeocoded;
    public bool IsNormalized => Dto.IsNormalized;
    public bool IsManualEntry => Dto.IsManualEntry;

    /// <summary>The postal code with its extension, e.g. "12345-6789", or the code alone.</summary>
    public string FullPostalCode => string.IsNullOrWhiteSpace(Dto.PostalCodeExtension)
        ? PostalCode
        : $"{PostalCode}-{Dto.PostalCodeExtension}";
}
