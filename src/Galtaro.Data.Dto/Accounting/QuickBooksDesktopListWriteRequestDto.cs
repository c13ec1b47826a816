using System.Collections.Generic;

namespace Galtaro.Data.Dto.Accounting;

/// <summary>
/// The customers, vendors, products, tax codes and tax agency vendors of a company whose QuickBooks Desktop list records are to be written.
/// </summary>
public record QuickBooksDesktopListWriteRequestDto(int CompanyId, IReadOnlyList<int> CustomerIds, IReadOnlyList<int> VendorIds, IReadOnlyList<int> ProductCompanyIds, IReadOnlyList<int>? TaxCodeCompanyIds = null, IReadOnlyDictionary<int, string>? TaxAgencyVendorIds = null, bool CanCreateSalesTaxItems = false);
