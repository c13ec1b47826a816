/*
 * Immutable request pairing one company identifier with a read-only list of customer identifiers.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboCustomerCheckRequestDto(int CompanyId, IReadOnlyList<int> CustomerIds);
