/*
 * Pairs one Galtaro vendor's id and name with its ranked QuickBooks vendor candidates.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboVendorGaltaroOnlyDto(
    int VendorId,
    string VendorName,
    IReadOnlyList<QboVendorQboCandidateDto> Candidates);
