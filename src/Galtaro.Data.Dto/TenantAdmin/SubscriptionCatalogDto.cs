using System.Collections.Generic;

namespace Galtaro.Data.Dto.TenantAdmin
{
    public sealed class SubscriptionCatalogDto
    {
        /// <summary>
        /// Defaults to an empty item, so Plan is non-null even when the JSON omits it.
        /// </summary>
        public SubscriptionItemDto Plan { get; set; } = new();
        public List<SubscriptionFeatureDto> IncludedFeatures { get; set; } = new();
        public List<SubscriptionItemDto> AddOns { get; set; } = new();
    }

    public sealed class SubscriptionFeatureDto
    {
        public string Name { get; set; } = string.Empty;

        /// <summary>Optional explanation of what the feature actually includes.</summary>
        public string? Description { get; set; }
    }

    public sealed class SubscriptionItemDto
    {
        public string Key { get; set; } = string.Empty;
        public string Name { get; set; } = string.Empty;

        /// <summary>Optional public copy explaining what is included.</summary>
        public string? Description { get; set; }

        public string? PricingUrl { get; set; }
        /// <summary>Explicit quantity mode. Replaces fee-vs-payload shape inference on the public catalog page.</summary>
        public SubscriptionPricingMode Mode { get; set; }

        public string? QuantityLabel { get; set; }
        public string? UnitLabel { get; set; }
        public List<SubscriptionTierDto> Tiers { get; set; } = new();
        /// <summary>
        /// Quantities are decimal, so fractional values are possible; both default to 0.
        /// </summary>
        public decimal DefaultQuantity { get; set; }
        public decimal MinQuantity { get; set; }
        public int DefaultTier { get; set; }

        /// <summary>Optional text shown on public tier cards, e.g. "No setup fee".</summary>
        public string? IncludedNote { get; set; }

        /// <summary>One-time setup/onboarding charge, separate from recurring subscription economics.</summary>
        public decimal? SetupPrice { get; set; }
    }

    public sealed class SubscriptionTierDto
    {
        public string Label { get; set; } = string.Empty;
        /// <summary>
        /// UpTo, FlatPrice and UnitPrice are each optional, so a tier may carry a flat price, a
        /// unit price, or both.
        /// </summary>
        public decimal? UpTo { get; set; }
        public decimal? FlatPrice { get; set; }
        /// <summary>
        /// With a UnitBlock of 1000, 2,500 units bill as 3 blocks, and UnitPrice is read per block.
        /// </summary>
        public decimal? UnitPrice { get; set; }
        /// <summary>Start of this segment — every unit above this threshold pays UnitPrice (marginal tiers; a later tier restates it as a "free first" deduction).</summary>
        public decimal UnitsAbove { get; set; }

        /// <summary>Block granularity — units bill in rounded-up blocks (e.g. 1000 = per K-record); prices read per block.</summary>
        public decimal? UnitBlock { get; set; }

        /// <summary>Number of units this pricing point covers, when known. Used to derive
        /// the FlatPrice-tier's average unit price.</summary>
        public decimal? Units { get; set; }

        /// <summary>Effective per-unit cost at this tier (= FlatPrice / Units), rounded to
        /// 4 decimal places. Null when Units is missing or not positive, or FlatPrice is missing.</summary>
        public decimal? AverageUnitPrice
        {
            get
            {
                // Example: FlatPrice 99 over 12 Units gives 8.25, and 100 over 3 gives 33.3333.
                // Units of zero or null returns null, which avoids division by zero. decimal.Round
                // sends a midpoint to the even digit.
                if (Units is > 0 && FlatPrice.HasValue)
                    return decimal.Round(FlatPrice.Value / Units.Value, 4);
                return null;
            }
        }
    }
}
