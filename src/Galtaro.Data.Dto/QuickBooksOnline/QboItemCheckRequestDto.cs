/*
 * Request data naming one company and the product-company ids to check against QuickBooks items.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.QuickBooksOnline {
    /// <summary>
    /// Record equality compares the list by reference, not by its elements.
    /// </summary>
    public record QboItemCheckRequestDto(
        int CompanyId,
        IReadOnlyList<int> ProductCompanyIds
    );
}
