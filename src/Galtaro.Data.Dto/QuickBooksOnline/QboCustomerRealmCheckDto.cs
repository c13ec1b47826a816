namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// A customer whose QuickBooks Online link points into the connected company.
/// </summary>
public record QboCustomerRealmCheckDto(int CustomerId, string QboCustomerId, string? PreviousAccountingId = null, string? ExpectedName = null, string? CurrentName = null);
