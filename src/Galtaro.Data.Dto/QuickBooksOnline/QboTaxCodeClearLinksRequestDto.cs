using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace Galtaro.Data.Dto.QuickBooksOnline
{
    /// <summary>
    /// Bulk de-link request for the QBO tax code migration, naming the tax codes whose
    /// links are to be cleared for a company.
    /// </summary>
    /// <param name="CompanyId">The QBO client company (target database) being altered.</param>
    /// <param name="TaxCodeCompanyIds">Source tax code company ids (qb.TaxCode.CompanyId) to sever.</param>
    public record QboTaxCodeClearLinksRequestDto(
        [property: DisplayName("Company Id")]
        int CompanyId,

        [property: DisplayName("Tax Code Company Ids")]
        IReadOnlyList<int> TaxCodeCompanyIds
    );
}
