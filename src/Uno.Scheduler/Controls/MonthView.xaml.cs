/*
 * Builds a read-only month calendar as a grid with one header row of weekday names and six week
 * rows of seven day cells, starting on the Monday on or before the 1st of the anchor month.
 * SetData stores its inputs and calls Render, which clears and rebuilds every row, column and
 * child, so each call replaces the whole grid. Each cell lists up to three appointments whose span
 * covers that date, all-day ones first and then by start, followed by a "+N more" line for the
 * rest.
 */
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Uno.Scheduler.Models;
using Uno.Scheduler.Rendering;

namespace Uno.Scheduler.Controls;

/// <summary>
/// Read-only month grid: day cells; appointments expand across every day
/// they cover (multi-day all-day events fill the cells of each day);
/// overflow shows "+N more" rather than shrinking chips.
/// </summary>
public sealed partial class MonthView : UserControl
{
    /// <summary>
    /// With five appointments on one day, the cell shows three chips followed by "+2 more".
    /// </summary>
    private const int MaxChipsPerCell = 3;

    /// <summary>
    /// Only the year and month are used, because Render always starts from the 1st of that month.
    /// </summary>
    private DateTime _anchor = DateTime.Today;
    private IReadOnlyList<AppointmentModel> _appointments = Array.Empty<AppointmentModel>();
    private SchedulerPalette _palette = SchedulerPalette.For(ElementTheme.Default);
    private AppointmentTemplating _templating = AppointmentTemplating.None;

    public MonthView()
    {
        InitializeComponent();
    }

    /// <summary>Stores the month, appointments, palette and templating, then rebuilds the grid.</summary>
    internal void SetData(DateTime anchor, IReadOnlyList<AppointmentModel> appointments,
        SchedulerPalette palette, AppointmentTemplating templating)
    {
        _anchor = anchor;
        _appointments = appointments;
        _palette = palette;
        _templating = templating;
        Render();
    }

    private void Render()
    {
        // Definitions are cleared along with children; otherwise repeated SetData calls would keep
        // adding rows and columns.
        Root.Children.Clear();
        Root.RowDefinitions.Clear();
        Root.ColumnDefinitions.Clear();

        Root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        // Six week rows fit every month: a 31-day month whose 1st is a Sunday begins 6 days into
        // the grid and ends on day 37, which is past five rows (35 days).
        for (int i = 0; i < 6; i++)
        {
            Root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        }
        for (int c = 0; c < 7; c++)
        {
            Root.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        }

        // The first cell can fall in the previous month.
        DateTime first = StartOfWeek(new DateTime(_anchor.Year, _anchor.Month, 1));

        for (int c = 0; c < 7; c++)
        {
            // The labels come from the first week's own dates, so they follow the Monday-first
            // order and the current culture's day names.
            string label = first.AddDays(c).ToString("ddd", System.Globalization.CultureInfo.CurrentCulture);
            var header = new Border
            {
                Background = _palette.HeaderBackground,
                BorderBrush = _palette.MajorLine,
                BorderThickness = new Thickness(0, 0, 1, 1),
                Child = new TextBlock
                {
                    Text = label,
                    FontSize = 12,
                    Foreground = _palette.SecondaryForeground,
                    HorizontalAlignment = HorizontalAlignment.Center,
                    Margin = new Thickness(0, 4, 0, 4),
                },
            };
            Grid.SetRow(header, 0);
            Grid.SetColumn(header, c);
            Root.Children.Add(header);
        }

        for (int row = 0; row < 6; row++)
        {
            for (int col = 0; col < 7; col++)
            {
                // For example, row 1, column 2 shows the date first + 9 days.
                DateTime date = first.AddDays(row * 7 + col);
                Border cell = BuildCell(date);
                Grid.SetRow(cell, row + 1);
                Grid.SetColumn(cell, col);
                Root.Children.Add(cell);
            }
        }
    }

    private Border BuildCell(DateTime date)
    {
        // Checking the year as well means the same month in a different year is treated as outside
        // the month.
        bool inMonth = date.Month == _anchor.Month && date.Year == _anchor.Year;
        bool today = date.Date == DateTime.Today;

        var panel = new StackPanel { Padding = new Thickness(4, 2, 4, 2), Spacing = 2 };
        var label = new TextBlock
        {
            Text = date.Day.ToString(),
            FontSize = 12,
            FontWeight = today ? FontWeights.Bold : FontWeights.Normal,
            Foreground = !inMonth ? _palette.OutsideMonthForeground
                : today ? _palette.AccentForeground : _palette.HeaderForeground,
            HorizontalAlignment = HorizontalAlignment.Left,
        };
        panel.Children.Add(label);

        // This scans the full appointment list once for each of the 42 cells.
        List<AppointmentModel> onDay = _appointments
            .Where(a => OnDate(a, date))
            .OrderBy(a => a.IsAllDay ? 0 : 1)
            .ThenBy(a => a.Start)
            .ToList();

        foreach (AppointmentModel a in onDay.Take(MaxChipsPerCell))
        {
            // All-day chips are shown without a time range.
            FrameworkElement chip = EventBlockFactory.CreateChip(a, _palette, _templating, showTimeRange: !a.IsAllDay);
            chip.Height = 18;
            panel.Children.Add(chip);
        }
        if (onDay.Count > MaxChipsPerCell)
        {
            var overflow = new TextBlock
            {
                Text = $"+{onDay.Count - MaxChipsPerCell} more",
                FontSize = 10,
                Foreground = _palette.SecondaryForeground,
                Margin = new Thickness(2, 0, 0, 0),
            };
            panel.Children.Add(overflow);
        }

        return new Border
        {
            BorderBrush = _palette.MinorLine,
            BorderThickness = new Thickness(0, 0, 1, 1),
            Background = today ? _palette.TodayHighlight : null,
            Child = panel,
        };
    }

    private static bool OnDate(AppointmentModel a, DateTime date)
    {
        // The range is inclusive at both ends, so a multi-day appointment appears in each cell
        // from its start date through its last covered date.
        return a.Start.Date <= date.Date && date.Date <= AllDayBannerRenderer.LastCoveredDate(a);
    }

    /// <summary>
    /// Adding 7 keeps the result non-negative: Sunday gives (7 + 0 - 1) % 7 = 6, stepping back six
    /// days to Monday, and Monday gives 0.
    /// </summary>
    private static DateTime StartOfWeek(DateTime date)
    {
        // Monday-start, treating DayOfWeek.Monday = 1 .. Sunday = 0.
        int offset = ((7 + (int)date.DayOfWeek) - (int)DayOfWeek.Monday) % 7;
        return date.Date.AddDays(-offset);
    }
}
