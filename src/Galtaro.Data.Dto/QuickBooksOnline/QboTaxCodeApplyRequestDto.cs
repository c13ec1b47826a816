namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// Wraps the resolution decisions posted by the operator to the Apply endpoint.
/// </summary>
/// <param name="CompanyId">Galtaro company id.</param>
/// <param name="Resolutions">One record per pairing the operator approved.</param>
public record QboTaxCodeApplyRequestDto(
    int CompanyId,
    IReadOnlyList<QboTaxCodeMatchResolutionDto> Resolutions);
