namespace Galtaro.Common.Geography;

/// <summary>
/// Holds driving directions information returned by the geography service.
/// Used by Geography.Directions from cached directions rows.
/// </summary>
public sealed class DirectionsResult
{
    /// <summary>Gets the driving distance in miles as a decimal.</summary>
    public double DistanceMiles { get; init; }

    /// <summary>Gets the estimated travel time.</summary>
    public TimeSpan TravelTime { get; init; }

    /// <summary>Gets a value indicating whether the directions request succeeded.</summary>
    public bool Success { get; init; }

    /// <summary>Gets a human-readable driving description.</summary>
    public string Description { get; init; } = string.Empty;

    /// <summary>Gets the error message when the request fails.</summary>
    public string? ErrorMessage { get; init; }

    /// <summary>Returns travel time as a short human-readable string.</summary>
    public static string FormatTravelTime(TimeSpan ts)
    {
        if (ts.TotalHours >= 1)
        {
            // TotalHours includes whole days, so 26 hours reads "26 hours"; the cast truncates
            // rather than rounds.
            int hours = (int)ts.TotalHours;
            // Only the minutes left after whole hours; seconds are dropped, so 1:59:50 gives "1
            // hour 59 mins".
            int mins = ts.Minutes;
            return mins > 0
                ? $"{hours} hour{(hours != 1 ? "s" : "")} {mins} min{(mins != 1 ? "s" : "")}"
                : $"{hours} hour{(hours != 1 ? "s" : "")}";
        }

        // Spans under one minute, and negative spans, yield "less than 1 min".
        int minutes = (int)ts.TotalMinutes;
        return minutes > 0
            ? $"{minutes} min{(minutes != 1 ? "s" : "")}"
            : "less than 1 min";
    }
}
