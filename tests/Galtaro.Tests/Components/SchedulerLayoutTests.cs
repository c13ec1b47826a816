/*
 * Feeds EventBlockLayout.Layout small sets of appointments on one day and reads back each item's
 * column index and column count by subject. The cases cover splitting overlapping blocks, treating
 * an end that equals a start as no overlap, reusing a freed column inside one overlap group, a
 * minimum block height, and dropping appointments that fall outside the day.
 */
using Galtaro.Components.Scheduler.Models;
using Galtaro.Components.Scheduler.Rendering;

namespace Galtaro.Tests.Components;

// The week view's side-by-side placement of overlapping appointments (Galtaro.Components.Scheduler EventBlockLayout).
public class SchedulerLayoutTests
{
    private static readonly DateTime Day = new(2026, 12, 16);

    /// <summary>
    /// Hours are fractional offsets from the start of Day, so 0.5 means half past midnight.
    /// </summary>
    private static AppointmentModel At(double startHour, double endHour, string subject) => new()
    {
        Subject = subject,
        Start = Day.AddHours(startHour),
        End = Day.AddHours(endHour),
    };

    /// <summary>
    /// Single throws when a subject is missing or repeated, so each subject must be unique within a
    /// test.
    /// </summary>
    private static (int Column, int Count) Slot(IReadOnlyList<EventLayout> layout, string subject)
    {
        var item = layout.Single(l => l.Appointment.Subject == subject);
        return (item.ColumnIndex, item.ColumnCount);
    }

    [Fact]
    public void Overlapping_appointments_share_the_day_in_columns_and_touching_ones_do_not()
    {
        var layout = EventBlockLayout.Layout(Day, new[]
        {
            At(9, 11, "a"), At(10, 12, "b"), // overlap: two columns
            At(13, 14, "c"), At(14, 15, "d"), // touch only: each alone
        });

        Assert.Equal((0, 2), Slot(layout, "a"));
        Assert.Equal((1, 2), Slot(layout, "b"));
        Assert.Equal((0, 1), Slot(layout, "c"));
        Assert.Equal((0, 1), Slot(layout, "d"));
    }

    [Fact]
    public void A_freed_column_is_reused_and_the_whole_group_gets_the_same_width()
    {
        // "long" spans the whole group, and "short" ends at 0.5 where "later" starts, so "later"
        // takes the freed column 1. All three report a count of 2, not 3.
        var layout = EventBlockLayout.Layout(Day, new[] { At(0, 1, "long"), At(0, 0.5, "short"), At(0.5, 1.5, "later") });

        Assert.Equal((0, 2), Slot(layout, "long"));
        Assert.Equal((1, 2), Slot(layout, "short"));
        Assert.Equal((1, 2), Slot(layout, "later"));
    }

    [Fact]
    public void Short_appointments_get_the_minimum_height_and_other_days_are_skipped()
    {
        var layout = EventBlockLayout.Layout(Day, new[]
        {
            At(8, 8 + 5 / 60d, "five minutes"),
            new AppointmentModel { Subject = "yesterday", Start = Day.AddHours(-3), End = Day },
        });

        // The appointment that ends exactly at the start of Day is not placed, so only the
        // five-minute one remains.
        var item = Assert.Single(layout);
        Assert.Equal("five minutes", item.Appointment.Subject);
        // The five-minute appointment is stretched to a 15-minute span, compared to three decimal
        // places.
        Assert.Equal(15, item.EndMinutes - item.StartMinutes, 3);
    }
}
