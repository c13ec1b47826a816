namespace Galtaro.Data.Dto.QuickBooksOnline;

/// <summary>
/// A ranked QuickBooks Online customer candidate for one Galtaro customer; contact fields are null
/// when there is nothing to compare.
/// </summary>
public record QboCustomerQboCandidateDto(
    string QboCustomerId,
    string QboDisplayName,
    bool QboCustomerActive,
    QboCustomerMatchRank Rank,
    string? QboPhone = null,
    string? QboEmail = null,
    string? QboAddress = null);
