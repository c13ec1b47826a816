using Mapsui.Styles;
using Galtaro.Shell.Presentation.Maps;

namespace Galtaro.Shell.Presentation.Scheduler.Optimizer;

/// <summary>
/// One band of the days-out scale — a window of days the shading treats as a single tone, with
/// its fill colour and the label colour that reads on it.
/// </summary>
public sealed record DaysOutShade(int FromDays, int ToDays, Color Fill, Color Text)
{
    /// <summary>
    /// Both ends of the band are inclusive.
    /// </summary>
    public bool Contains(int daysOut) => daysOut >= FromDays && daysOut <= ToDays;
}

/// <summary>
/// The days-out scale the optimizer's map shading runs on.
/// </summary>
public static class OptimizerMapShading
{
    /// <summary>How far toward white the lightest step of the ramp goes.</summary>
    public const double MaxLighten = 0.72;

    /// <summary>A legend has room for about this many swatches.</summary>
    public const int DefaultMaxSteps = 6;

    /// <summary>
    /// The colour the shading is light <em>variants</em> of: deep indigo, full strength, for
    /// the soonest appointments, fading through progressively lighter tints of the
    /// same colour.
    /// </summary>
    public static readonly Color Soonest = new(0x4A, 0x14, 0x8C);

    /// <summary>The near-black a light step's label takes.</summary>
    private static readonly Color DarkText = new(0x20, 0x20, 0x20);

    /// <summary>
    /// The distinct days-out values, as one contiguous scale — one band per distinct
    /// value, or up to <paramref name="maxSteps"/> windows when there are more values, in tones of
    /// increasing lightness: deep purple for the soonest (tone 0 is darkest), fading further out.
    /// Empty when there are no days data.
    /// </summary>
    /// <remarks>
    /// The tones are positional — band <c>i</c> of <c>n</c> is lightened by
    /// <c>(i/(n-1))^0.6</c> of <see cref="MaxLighten"/>.
    /// </remarks>
    public static IReadOnlyList<DaysOutShade> BuildScale(IEnumerable<int> daysOut, int maxSteps = DefaultMaxSteps)
    {
        // At least one step is required, otherwise the window division below would divide by zero.
        ArgumentOutOfRangeException.ThrowIfLessThan(maxSteps, 1);

        // Negative days out count as today, and duplicates share one band.
        var distinct = daysOut.Select(d => Math.Max(0, d)).Distinct().Order().ToList();
        if (distinct.Count == 0)
        {
            return [];
        }

        // Too many distinct values collapse to a fixed count of equal windows over the range.
        List<(int From, int To)> bands;
        if (distinct.Count <= maxSteps)
        {
            bands = distinct.Select(d => (d, d)).ToList();
        }
        else
        {
            var min = distinct[0];
            var span = distinct[^1] - min + 1;
            bands = new List<(int, int)>(maxSteps);
            for (var i = 0; i < maxSteps; i++)
            {
                // Window edges come from floor(span*i/maxSteps), so windows tile the range without
                // gaps. For days 0..9 with six steps: 0, 1-2, 3-4, 5, 6-7, 8-9.
                var from = min + (int)Math.Floor((double)span * i / maxSteps);
                var to = min + (int)Math.Floor((double)span * (i + 1) / maxSteps) - 1;
                // A window holding no appointment earns no tone of its own.
                if (to >= from && distinct.Any(d => d >= from && d <= to))
                {
                    bands.Add((from, to));
                }
            }
        }

        var scale = new List<DaysOutShade>(bands.Count);
        for (var i = 0; i < bands.Count; i++)
        {
            // Tones depend on band position, not on day values. The 0.6 exponent spreads the early
            // bands further apart: with six bands, band 1 is lightened by 0.72*0.2^0.6, about
            // 0.27.
            var lighten = bands.Count == 1 ? 0 : MaxLighten * Math.Pow((double)i / (bands.Count - 1), 0.6);
            var fill = MapPalette.Lighten(Soonest, lighten);
            scale.Add(new DaysOutShade(bands[i].From, bands[i].To, fill, TextFor(fill)));
        }
        return scale;
    }

    /// <summary>The band a days-out value falls in, clamped to the ends of the scale.</summary>
    public static DaysOutShade ShadeFor(IReadOnlyList<DaysOutShade> scale, int daysOut)
    {
        if (scale.Count == 0)
        {
            // With no scale, this returns a one-day band in full-strength Soonest so callers still
            // get a fill.
            return new DaysOutShade(daysOut, daysOut, Soonest, Color.White);
        }
        foreach (var shade in scale)
        {
            if (shade.Contains(daysOut))
            {
                return shade;
            }
        }
        // A value outside every band is clamped to the nearer end. A value in a gap between sparse
        // windows falls through to the last band.
        return daysOut < scale[0].FromDays ? scale[0] : scale[scale.Count - 1];
    }

    /// <summary>
    /// What a scale band means for <paramref name="today"/>, as a map label: "Today", "Tomorrow",
    /// the weekday and date thereafter — a range once a band holds more than one day.
    /// </summary>
    public static string Describe(DaysOutShade shade, DateTime today)
    {
        var from = DescribeDay(shade.FromDays, today);
        return shade.FromDays == shade.ToDays
            ? from
            : $"{from} – {DescribeDay(shade.ToDays, today)}";
    }

    private static string DescribeDay(int daysOut, DateTime today) => daysOut switch
    {
        0 => "Today",
        1 => "Tomorrow",
        _ => today.Date.AddDays(daysOut).ToString("ddd M/d"),
    };

    /// <summary>Light swatches get the dark label, dark ones the white.</summary>
    private static Color TextFor(Color fill)
    {
        // Weights the raw 0-255 channels without linearising. Soonest gives about 40/255, roughly
        // 0.16, so it takes the white label.
        var srgb = 0.2126 * fill.R + 0.7152 * fill.G + 0.0722 * fill.B;
        return srgb / 255d < 0.55 ? Color.White : DarkText;
    }
}
