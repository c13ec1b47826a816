namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// A linked vendor and the state of its QuickBooks Online vendor.
/// </summary>
public record QboVendorMatchedDto(int VendorId, string VendorName, string QboVendorId, string QboDisplayName, bool QboVendorExists, bool QboVendorActive, bool HasMismatch, string? MismatchReason, IReadOnlyList<QboVendorQboCandidateDto> Candidates);
