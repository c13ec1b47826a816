using Galtaro.Data.Dto.Orders;
using Galtaro.Shell.Presentation.Entity.GeneralInfo;
using Galtaro.Shell.Presentation.Orders;
using Uno.Extensions.Reactive;

namespace Galtaro.Tests.Entity;

// The rules the entity jobs rest on: an order line's extended price as it is edited, and the
// expiration check of a card on file.
public class EntityRuleTests
{
    [Theory]
    [InlineData("3", "10.00", "10", "27.00")]     // discount edited as a percent
    [InlineData("2", "24.50", "0", "49.00")]
    [InlineData("abc", "10.00", "", "18.00")]      // unreadable cells fall back to the line's stored quantity 2 and discount 0.1
    public void Order_line_extended_price_is_quantity_times_price_less_the_percent_discount(
        string quantity, string price, string discount, string expected)
    {
        var row = new OrderItemRow(new OrderItemDto { Quantity = 2, Price = 24.50m, Discount = 0.1m }, isEditable: true)
        {
            QuantityText = quantity, PriceText = price, DiscountText = discount,
        };

        Assert.Equal(expected, row.ExtendedPriceText);
    }

    [Fact]
    public void An_order_line_edit_leaves_a_four_decimal_price_as_it_is_stored()
    {
        var row = new OrderItemRow(new OrderItemDto { Quantity = 2, Price = 1.2345m, Description = "Air filter" }, isEditable: true)
        {
            DescriptionText = "Air filter 16x25",
        };

        var patch = row.BuildPatch();

        Assert.Equal("Air filter 16x25", patch!.Description);
        Assert.Null(patch.Price);
    }

    [Theory]
    [InlineData("6", "2026", "2026-06-30")]
    [InlineData(" 2 ", "2028", "2028-02-29")]       // last day of a leap February
    [InlineData("5", "2026", null)]                 // before this month
    [InlineData("13", "2027", null)]
    [InlineData("6", "27", null)]                   // two-digit year
    [InlineData("", "2027", null)]
    public void A_card_expires_at_the_end_of_a_month_not_yet_past(string month, string year, string? expected)
    {
        var today = new DateOnly(2026, 6, 15);

        Assert.Equal(expected is null ? null : DateOnly.Parse(expected), PaymentAccountEditorModel.TryParseExpiration(month, year, today));
    }

    [Fact]
    public async Task A_stored_card_opens_at_its_expiration_and_a_new_one_at_this_month()
    {
        var stored = new PaymentAccountEditorModel(null!);
        await stored.ExpirationMonth.SetAsync("09");   // as the row control sets it before Edit opens
        await stored.ExpirationYear.SetAsync("2030");
        var added = new PaymentAccountEditorModel(null!);

        Assert.Equal((9, 2030), (await stored.MinExpMonth, await stored.MinExpYear));
        Assert.Equal((DateTime.Today.Month, DateTime.Today.Year), (await added.MinExpMonth, await added.MinExpYear));
    }
}
