namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// A potential QBO TaxCode match for an Galtaro TaxCode that could not be matched exactly.
/// Presented to the operator for manual resolution.
/// </summary>
/// <param name="QboTaxCodeId">QBO TaxCode Id (from Query service).</param>
/// <param name="QboTaxCodeName">QBO TaxCode Name.</param>
/// <param name="QboTaxCodeActive">Whether the QBO TaxCode is marked as Active in QBO.</param>
/// <param name="Rank">Match strength of this candidate.</param>
public record QboTaxCodeQboCandidateDto(
    string QboTaxCodeId,
    string QboTaxCodeName,
    bool QboTaxCodeActive,
    QboTaxCodeMatchRank Rank);
