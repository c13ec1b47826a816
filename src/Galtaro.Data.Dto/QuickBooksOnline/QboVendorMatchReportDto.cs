namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// The vendor match report: linked, QuickBooks-only and Galtaro-only vendors.
/// </summary>
public record QboVendorMatchReportDto(IReadOnlyList<QboVendorMatchedDto> Matched, IReadOnlyList<QboVendorUnmatchedDto> QboOnly, IReadOnlyList<QboVendorGaltaroOnlyDto> GaltaroOnly);
