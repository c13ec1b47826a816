/*
 * Request data holding a company id and a list of integer vendor ids.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboVendorClearLinksRequestDto(
    int CompanyId,
    IReadOnlyList<int> VendorIds);
