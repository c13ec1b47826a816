/*
 * Checks DateInputParser and TimeInputParser on typed text. Dates are read relative to a fixed
 * Today and in the field order of the given culture; times are parsed without a culture. Each
 * parser is expected to return false, not throw, on empty, nonsense, impossible or full-width
 * digit input.
 */
using System.Globalization;
using Galtaro.Components.Primitives;

namespace Galtaro.Tests.Components;

// The typeable date and time boxes of the editors (Galtaro.Components.Primitives DateInputParser, TimeInputParser).
public class TypedInputTests
{
    private static readonly DateOnly Today = new(2026, 12, 13);

    [Theory]
    [InlineData("t", "en-US", 2026, 12, 13)]
    [InlineData("12/25/2026", "en-US", 2026, 12, 25)]
    [InlineData("25.12.2026", "de-DE", 2026, 12, 25)]   // the culture's own field order
    [InlineData("12252026", "en-US", 2026, 12, 25)]     // a bare digit run, split by width
    [InlineData("3/4", "en-US", 2026, 3, 4)]            // no year: today's
    public void A_typed_date_is_read_in_the_culture_order(string input, string culture, int y, int m, int d)
    {
        // The "t" case resolves to Today itself, and the year-less case takes Today's year.
        Assert.True(DateInputParser.TryParse(input, Today, new CultureInfo(culture), out var date));
        Assert.Equal(new DateOnly(y, m, d), date);
    }

    [Theory]
    [InlineData("2/30/2026")]
    [InlineData("")]
    [InlineData("next week")]
    public void Something_that_is_no_real_day_is_refused(string input)
    {
        // "2/30/2026" has a valid shape but no such day, so the parser must check the day against
        // the month.
        Assert.False(DateInputParser.TryParse(input, Today, new CultureInfo("en-US"), out _));
    }

    [Fact]
    public void Digits_of_another_script_are_refused_not_thrown()
    {
        // Full-width "3/4" and "9P", as an IME types them.
        Assert.False(DateInputParser.TryParse("\uFF13/\uFF14", Today, new CultureInfo("en-US"), out _));
        Assert.False(TimeInputParser.TryParse("\uFF19P", out _));
    }

    [Theory]
    [InlineData("7", 7, 0)]
    [InlineData("945", 9, 45)]
    [InlineData("1300", 13, 0)]
    [InlineData("2:30 pm", 14, 30)]
    public void A_typed_time_is_read_as_hours_and_minutes(string input, int hour, int minute)
    {
        // "945" reads as 9:45 and "1300" as 13:00, so the last two digits of a three- or
        // four-digit run are the minutes.
        Assert.True(TimeInputParser.TryParse(input, out var time));
        Assert.Equal(new TimeOnly(hour, minute), time);
    }

    [Fact]
    public void An_impossible_time_is_refused()
    {
        // Hour 24 is out of range, so "2460" is refused even though it splits the same way as
        // "1300".
        Assert.False(TimeInputParser.TryParse("2460", out _));
    }
}
