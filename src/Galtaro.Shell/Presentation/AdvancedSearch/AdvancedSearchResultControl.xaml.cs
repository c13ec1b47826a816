/*
 * Builds display strings from an address DTO: a one-line street and a postal code with its
 * optional extension.
 */
using Galtaro.Data.Dto.Entities.Search;

namespace Galtaro.Shell.Presentation.AdvancedSearch;

/// <summary>Single-line street (street + subStreet).</summary>
internal static class AddressFormat
{
    public static string Street(AdvancedEntityAddressDto a) =>
        string.Join(" ", new[] { a.Street?.Trim(), a.SubStreet?.Trim() }
            .Where(v => !string.IsNullOrWhiteSpace(v)));

    public static string PostalCode(AdvancedEntityAddressDto a)
    {
        var pc = a.PostalCode?.Trim() ?? string.Empty;
        // Example: "12345" with extension " 6789 " gives "12345-6789"; an extension with no base
        // code gives "-6789".
        if (!string.IsNullOrWhiteSpace(a.PostalCodeExtension)) pc += "-" + a.PostalCodeExtension.Trim();
        return pc;
    }
}
