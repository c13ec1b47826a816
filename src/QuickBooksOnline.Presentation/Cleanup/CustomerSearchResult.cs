using Galtaro.Data.Dto.QuickBooksOnline;

namespace QuickBooksOnline.Presentation.Cleanup;

/// <summary>
/// One match returned from a customer search. The Candidate carries the
/// customer data alongside the display name, detail and match reason.
/// </summary>
public sealed record CustomerSearchResult(
    QboCustomerGaltaroCandidateDto Candidate,
    string Name,
    string Detail,
    string Reason);
