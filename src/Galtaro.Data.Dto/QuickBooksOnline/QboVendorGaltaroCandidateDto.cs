namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// A ranked Galtaro vendor candidate.
/// </summary>
public record QboVendorGaltaroCandidateDto(
    int VendorId,
    string VendorName,
    QboVendorMatchRank Rank);
