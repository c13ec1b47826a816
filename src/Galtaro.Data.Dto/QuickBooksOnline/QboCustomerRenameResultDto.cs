/*
 * Immutable record reporting a customer rename: old and new names, an update flag, and per-realm
 * results.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboCustomerRenameResultDto(
    int CustomerId,
    string OldName,
    string NewName,
    bool NameUpdated,
    IReadOnlyList<QboCustomerRenameRealmDto> Realms);
