/*
 * Describes one QuickBooks vendor candidate by its id, display name, active flag and rank.
 */
namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboVendorQboCandidateDto(
    string QboVendorId,
    string QboDisplayName,
    bool QboVendorActive,
    QboVendorMatchRank Rank);
