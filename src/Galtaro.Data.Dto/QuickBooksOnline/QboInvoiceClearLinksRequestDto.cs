namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// Input for a single clear-broken-links write request.
/// </summary>
public record QboInvoiceClearLinksRequestDto(
    int CompanyId,
    IReadOnlyList<int> OrderIds
);
