namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// Customers whose QuickBooks Online link is cleared.
/// </summary>
public record QboCustomerClearLinksRequestDto(int CompanyId, IReadOnlyList<int> CustomerIds);
