/*
 * Immutable record of a QBO customer's id, names, active flag and contact strings, none declared
 * nullable.
 */
namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboCustomerResponseDto(
    string Id,
    string DisplayName,
    string FullyQualifiedName,
    string CompanyName,
    bool Active,
    string Email,
    string Phone,
    string Address);
