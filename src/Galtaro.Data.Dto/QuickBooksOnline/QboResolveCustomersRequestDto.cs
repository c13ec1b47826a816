namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// Request to resolve the passed customer ids against QuickBooks for the given company.
/// </summary>
public record QboResolveCustomersRequestDto(int CompanyId, IReadOnlyList<int> CustomerIds);
