/*
 * Bundles vendor, item and bill lists into one immutable record; each list is read-only.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboBillPreflightDto(
    IReadOnlyList<QboBillPreflightVendorDto> Vendors,
    IReadOnlyList<QboPreflightItemDto> Items,
    IReadOnlyList<QboBillPreflightBillDto> Bills);
