using Galtaro.Data.Dto.TenantAdmin;

namespace Galtaro.Tests.Features;

// The tenant admin's subscription calculator prices each add-on through SubscriptionPricing.
public class SubscriptionQuoteTests
{
    private static readonly SubscriptionItemDto Users = new()
    {
        Key = "users",
        SetupPrice = 99m,
        Tiers =
        {
            new SubscriptionTierDto { Label = "Up to 10", UpTo = 10, FlatPrice = 50m },
            new SubscriptionTierDto { Label = "Up to 100", UpTo = 100, FlatPrice = 50m, UnitPrice = 4m, UnitsAbove = 10, UnitBlock = 5 },
            new SubscriptionTierDto { Label = "Custom", UpTo = 500 },
        },
    };

    [Theory]
    [InlineData(0, 0, 0, true, false)]          // nothing chosen costs nothing
    [InlineData(8, 50, 99, true, false)]        // inside the first tier: flat price and the setup fee
    [InlineData(22, 62, 99, true, false)]       // 12 over 10, in blocks of 5 -> 3 blocks * 4
    [InlineData(200, 0, 0, false, false)]       // a tier with no price is not priced
    [InlineData(900, 0, 0, true, true)]         // beyond every tier: out of range
    public void A_quantity_is_priced_through_its_tier(decimal quantity, decimal monthly, decimal setup, bool known, bool outOfRange)
    {
        var quote = SubscriptionPricing.QuoteQuantity(Users, quantity);

        Assert.Equal((monthly, setup, known, outOfRange), (quote.Monthly, quote.Setup, quote.PriceKnown, quote.OutOfRange));
    }

    [Fact]
    public void A_picked_tier_uses_its_flat_price_and_an_index_outside_the_list_is_no_choice()
    {
        Assert.Equal(50m, SubscriptionPricing.QuoteTier(Users, 0).Monthly);
        Assert.False(SubscriptionPricing.QuoteTier(Users, 2).PriceKnown);
        Assert.Equal((0m, true), (SubscriptionPricing.QuoteTier(Users, 7).Monthly, SubscriptionPricing.QuoteTier(Users, 7).PriceKnown));
    }
}
