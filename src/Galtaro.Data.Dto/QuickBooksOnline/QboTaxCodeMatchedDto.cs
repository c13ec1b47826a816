/*
 * Places one tax code's IDs, name and code beside nullable QBO code fields, QBO existence and
 * active flags, a mismatch flag with an optional reason, and a read-only Candidates list.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboTaxCodeMatchedDto(int TaxCodeCompanyId, int TaxCodeId, string TaxCodeName, string TaxCodeCode, string? QboTaxCodeId, string? QboTaxCodeName, bool QboTaxCodeExists, bool QboTaxCodeActive, bool HasMismatch, string? MismatchReason, IReadOnlyList<QboTaxCodeQboCandidateDto> Candidates);
