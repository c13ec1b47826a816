/*
 * Carries a company id plus a list of vendor resolution pairs to apply.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboVendorApplyRequestDto(
    int CompanyId,
    IReadOnlyList<QboVendorMatchResolutionDto> Resolutions);
