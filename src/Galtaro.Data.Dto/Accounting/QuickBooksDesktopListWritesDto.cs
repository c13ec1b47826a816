using Galtaro.Data.Dto.Accounting.QuickBooks;

namespace Galtaro.Data.Dto.Accounting;

/// <summary>One write result the host echoes back for a List it created.</summary>
public record QuickBooksDesktopListWriteResultDto(QuickBooksDesktopListKindEnum Kind, int Id, bool Success, string? ListId, string? ErrorMessage);

/// <summary>The list-write half of a sync pull: the customers and vendors the platform created in QuickBooks Desktop, the local items to
/// create when there are any, plus the tax codes. QuickBooks Desktop won't accept a linkage at creation, so the two halves pair up on the
/// next pull by matching QuickBooks Name to the locally saved name. A side that was already saved locally is omitted.</summary>
public record QuickBooksDesktopListWritesDto(IReadOnlyList<QbCustomerDto> Customers, IReadOnlyList<QbVendorDto> Vendors, IReadOnlyList<QbItemDto> Items,
    IReadOnlyList<QuickBooksDesktopListWriteResultDto>? Linked = null, IReadOnlyList<QbSalesTaxItemDto>? SalesTaxItems = null);

/// <summary>One sales tax item: the code a customer, and with it the sales in QuickBooks, is taxed under. RatePercent is the rate QuickBooks
/// reports for the code, a percentage such as 10.5; the code is the rate and the authority together, so an exact rate means an exact code.
/// VendorListId names the tax agency vendor the code remits to; don't send a code that lacks it.</summary>
public record QbSalesTaxItemDto(int TaxCodeCompanyId, string Name, decimal RatePercent, string VendorListId, string VendorName);
