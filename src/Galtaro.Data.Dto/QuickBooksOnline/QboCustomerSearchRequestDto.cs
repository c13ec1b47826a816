namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// A search of QuickBooks Online customers for one Galtaro customer.
/// </summary>
public record QboCustomerSearchRequestDto(int CompanyId, string Query, string? Name, string? Phone, string? Email, string? Address);
