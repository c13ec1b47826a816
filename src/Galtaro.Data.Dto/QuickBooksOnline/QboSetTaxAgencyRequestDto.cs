/*
 * Immutable request record carrying a company ID, a read-only list of tax-authority company IDs
 * and one agency ID.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboSetTaxAgencyRequestDto(int CompanyId, IReadOnlyList<int> TaxAuthorityCompanyIds, int AgencyId);
