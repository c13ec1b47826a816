using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtaro.Data.Dto.TenantAdmin;

/// <summary>
/// Builds the subscription view from a catalog and the tenant's picks, pricing every option through
/// <see cref="SubscriptionPricing"/>.
/// </summary>
public static class SubscriptionSnapshot
{
    /// <summary>
    /// The plan line, every add-on line, and the sum of each line's one-time Setup and recurring
    /// Monthly fees. A line that cannot be priced or is out of range adds nothing to the totals and
    /// marks the result incomplete.
    /// </summary>
    public static TenantSubscriptionDto Build(SubscriptionCatalogDto catalog, IEnumerable<SubscriptionPickDto> picks)
    {
        // Last pick wins on a duplicate key.
        Dictionary<string, SubscriptionPickDto> byKey = picks
            .Where(p => !string.IsNullOrWhiteSpace(p.Key))
            .GroupBy(p => p.Key, StringComparer.OrdinalIgnoreCase)
            .ToDictionary(g => g.Key, g => g.Last(), StringComparer.OrdinalIgnoreCase);

        // The plan is always the first line, followed by add-ons in catalog order.
        TenantSubscriptionDto result = new();

        foreach (SubscriptionItemDto item in new[] { catalog.Plan }.Concat(catalog.AddOns))
        {
            // A missing pick leaves pick null, so the item's defaults apply.
            byKey.TryGetValue(item.Key, out SubscriptionPickDto? pick);

            SubscriptionLineDto line = new() { Key = item.Key, Name = item.Name };
            SubscriptionQuote quote;

            if (item.Mode == SubscriptionPricingMode.Tier)
            {
                int tier = pick?.TierIndex ?? item.DefaultTier;

                // An invalid index falls back to DefaultTier, which is not itself checked here; a
                // bad default is then quoted as zero by QuoteTier.
                if (tier < 0 || tier >= item.Tiers.Count)
                {
                    tier = item.DefaultTier;
                }

                quote = SubscriptionPricing.QuoteTier(item, tier);
                line.TierIndex = tier;
                line.UnitLabel = item.UnitLabel;

                // Units and average price come from the tier only when it has a price.
                if (quote.PriceKnown)
                {
                    line.Units = quote.Tier?.Units;
                    line.AverageUnitPrice = quote.Tier?.AverageUnitPrice;
                }
            }
            else
            {
                // The quantity is raised to MinQuantity, so a pick below the minimum is stored and
                // priced at the minimum.
                decimal quantity = Math.Max(pick?.Quantity ?? item.DefaultQuantity, item.MinQuantity);
                quote = SubscriptionPricing.QuoteQuantity(item, quantity);
                line.Quantity = quantity;
                line.UnitLabel = item.UnitLabel;
            }

            line.TierLabel = quote.Tier?.Label;
            line.Monthly = quote.Monthly;
            line.Setup = quote.Setup;
            line.PriceKnown = quote.PriceKnown;
            line.OutOfRange = quote.OutOfRange;

            result.Lines.Add(line);
            result.SetupTotal += quote.Setup;
            result.MonthlyTotal += quote.Monthly;
            // Once set, incomplete stays set for the rest of the lines.
            result.IsIncomplete |= !quote.PriceKnown || quote.OutOfRange;
        }

        return result;
    }
}
