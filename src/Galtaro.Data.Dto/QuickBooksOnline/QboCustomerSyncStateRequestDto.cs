/*
 * Record wrapping a read-only list of customer ids for a single request.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboCustomerSyncStateRequestDto(
    IReadOnlyList<int> CustomerIds);
