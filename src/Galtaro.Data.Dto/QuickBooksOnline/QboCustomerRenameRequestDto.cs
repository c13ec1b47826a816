/*
 * Holds a rename request keyed by one customer identifier, and a per-company result record whose
 * Message defaults to null when omitted.
 */
namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboCustomerRenameRequestDto(int CustomerId);

public record QboCustomerRenameRealmDto(int CompanyId, string CompanyName, QboCustomerRenameOutcome Outcome, string? Message = null);
