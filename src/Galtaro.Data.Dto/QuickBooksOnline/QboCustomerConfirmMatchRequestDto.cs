namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// Customers whose current QuickBooks Online match is confirmed.
/// </summary>
public record QboCustomerConfirmMatchRequestDto(int CompanyId, IReadOnlyList<int> CustomerIds);
