/*
 * Immutable record setting a customer's optional Galtaro address, phone and email beside the
 * linked QBO customer's id, name and contact fields, with existence, active and mismatch flags, an
 * optional mismatch reason and a read-only candidate list.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboCustomerMatchedDto(
    int CustomerId,
    string CustomerName,
    string? GaltaroAddress,
    string? GaltaroPhone,
    string? GaltaroEmail,
    string QboCustomerId,
    string QboDisplayName,
    string? QboAddress,
    string? QboEmail,
    string? QboPhone,
    bool QboCustomerExists,
    bool QboCustomerActive,
    bool HasMismatch,
    string? MismatchReason,
    IReadOnlyList<QboCustomerQboCandidateDto> Candidates);
