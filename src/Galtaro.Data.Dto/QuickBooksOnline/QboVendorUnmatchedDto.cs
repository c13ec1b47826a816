namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// A QuickBooks Online vendor no Galtaro vendor links to, with ranked candidates.
/// </summary>
public record QboVendorUnmatchedDto(string QboVendorId, string QboDisplayName, bool QboVendorActive, IReadOnlyList<QboVendorGaltaroCandidateDto> Candidates);
