using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// Request payload for the batch Vendor + QBO realm check.
/// <see cref="CompanyId"/> gives the server the active company;
/// <see cref="VendorIds"/> are the Vendors to check.
/// </summary>
public record QboVendorCheckRequestDto(
    [Required] int CompanyId,
    [Required, MinLength(1)] IReadOnlyList<int> VendorIds
);
