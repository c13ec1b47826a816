using System;
using System.Linq;

namespace Galtaro.Data.Dto.TenantAdmin;

/// <summary>
/// The price of selecting one option. Derived, never stored - hence a record rather
/// than a DTO. Errors travel inside the result (PriceKnown, OutOfRange).
/// </summary>
public sealed record SubscriptionQuote(SubscriptionTierDto? Tier, decimal Monthly, decimal Setup, bool PriceKnown, bool OutOfRange);
/// <summary>
/// The pricing rule for one option: a quantity priced through the tier it falls in, or a tier
/// picked by its index.
/// </summary>
public static class SubscriptionPricing
{
    /// <summary>
    /// Prices a quantity through the first tier whose UpTo is unset or at least the quantity, so
    /// tiers must be ordered by ascending UpTo with any open-ended tier last.
    /// </summary>
    public static SubscriptionQuote QuoteQuantity(SubscriptionItemDto item, decimal quantity)
    {
        // Zero or negative quantities cost nothing and count as priced and in range.
        if (quantity <= decimal.Zero)
        {
            return new SubscriptionQuote(null, decimal.Zero, decimal.Zero, true, false);
        }

        SubscriptionTierDto? tier = item.Tiers.FirstOrDefault(t => !t.UpTo.HasValue || quantity <= t.UpTo.Value);
        if (tier == null)
        {
            // No tier covers the quantity: zero price, flagged out of range rather than unpriced.
            return new SubscriptionQuote(null, decimal.Zero, decimal.Zero, true, true);
        }

        // A tier with neither flat nor unit price cannot be priced, so PriceKnown is false.
        if (!tier.FlatPrice.HasValue && !tier.UnitPrice.HasValue)
        {
            return new SubscriptionQuote(tier, decimal.Zero, decimal.Zero, false, false);
        }

        // Only units beyond UnitsAbove are charged; e.g. quantity 120, UnitsAbove 100, UnitBlock
        // 25 gives 20 over, rounded up to 1 block.
        decimal over = Math.Max(decimal.Zero, quantity - tier.UnitsAbove);
        decimal units = tier.UnitBlock is > decimal.Zero
                            ? Math.Ceiling(over / tier.UnitBlock.Value)
                            : over;
        decimal monthly = (tier.FlatPrice ?? decimal.Zero) + (tier.UnitPrice ?? decimal.Zero) * units;

        return WithSetup(item, tier, monthly);
    }

    /// <summary>
    /// An index outside the tier list is treated like no selection: zero price, priced and in
    /// range.
    /// </summary>
    public static SubscriptionQuote QuoteTier(SubscriptionItemDto item, int tierIndex)
    {
        if (tierIndex < 0 || tierIndex >= item.Tiers.Count)
        {
            return new SubscriptionQuote(null, decimal.Zero, decimal.Zero, true, false);
        }

        SubscriptionTierDto tier = item.Tiers[tierIndex];

        // Tier picks use only the flat price; a tier without one is unpriced.
        return !tier.FlatPrice.HasValue
                   ? new SubscriptionQuote(tier, decimal.Zero, decimal.Zero, false, false)
                   : WithSetup(item, tier, tier.FlatPrice.Value);
    }

    /// <summary>
    /// The setup fee is charged only if the chosen tier actually costs something.
    /// </summary>
    private static SubscriptionQuote WithSetup(SubscriptionItemDto item, SubscriptionTierDto tier, decimal monthly)
    {
        // A zero monthly price also zeroes the setup fee, even when the item has one.
        decimal setup = monthly > decimal.Zero ? (item.SetupPrice ?? decimal.Zero) : decimal.Zero;

        return new SubscriptionQuote(tier, monthly, setup, true, false);
    }
}
