/*
 * Immutable record of a company's SKU, subscription status, inventory and bill support flags, and
 * raw name values.
 */
using System.Collections.Generic;

namespace Galtaro.Data.Dto.QuickBooksOnline;

public record QboCompanyCapabilitiesDto(
    string OfferingSku,
    string SubscriptionStatus,
    bool SupportsInventory,
    bool SupportsBills,
    IReadOnlyList<string> RawNameValues);
