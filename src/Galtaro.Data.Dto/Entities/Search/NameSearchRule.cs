namespace Galtaro.Data.Dto.Entities.Search;

/// <summary>
/// Screen 2 (Contact Search) name match helpers — shared by the legacy engine and every
/// EFCore version of it: the first-last / last-first splits of a drill term and the person
/// fileAs keys.
/// </summary>
public static class NameSearchRule
{
    /// <summary>Space/comma splits of a first-last drill term ("American Bank", "John Smith"), capped.</summary>
    public const int MaxSplits = 4;

    /// <summary>Space splits of a first-last drill term — <c>(head, tail)</c> pairs,
    /// capped at <see cref="MaxSplits"/>.</summary>
    public static IReadOnlyList<(string First, string Last)> FirstLastSplits(string term)
    {
        var results = new List<(string First, string Last)>();
        if (string.IsNullOrEmpty(term))
            return results;
        // A space at index 0 ends the loop at once, giving no splits. Example: "John Q Smith"
        // gives ("John", "Q Smith") then ("John Q", "Smith").
        for (var i = term.IndexOf(' '); i > 0 && results.Count < MaxSplits; i = term.IndexOf(' ', i + 1))
            results.Add((term[..i], term[(i + 1)..]));
        return results;
    }

    /// <summary>Comma-plus-at-least-one-space splits of a last-first drill term ("Smith,
    /// John A.").</summary>
    public static IReadOnlyList<(string Last, string First)> LastFirstSplits(string term)
    {
        var results = new List<(string Last, string First)>();
        if (string.IsNullOrEmpty(term))
            return results;
        // Only a trailing comma or a comma followed by a space adds a split, and only those count
        // toward MaxSplits. Exactly one space is dropped, so "Smith,  John" gives the first name "
        // John". A comma at index 0 gives no splits.
        for (var i = term.IndexOf(','); i > 0 && results.Count < MaxSplits; i = term.IndexOf(',', i + 1))
        {
            var after = term[(i + 1)..];
            // A trailing comma gives an empty first name.
            if (after.Length == 0)
                results.Add((term[..i], string.Empty));
            else if (after[0] == ' ')
                results.Add((term[..i], after[1..]));
        }
        return results;
    }

    /// <summary>Both Screen-2 person fileAs composition shapes ("first last",
    /// "last, first") for display/keying.</summary>
    public static IEnumerable<string> PersonKeys(string? firstName, string? lastName)
    {
        var last = lastName ?? string.Empty;
        // A null first name yields at most the bare last name, while an empty first name still
        // yields both shapes.
        if (firstName == null)
        {
            // CASE (not COALESCE): an empty "last," fileAs must still yield its own key,
            // exactly as the SQL's CASE.
            if (last.Length > 0) yield return last;
            yield break;
        }
        // Example: ("John", "Smith") yields "John Smith" then "Smith, John"; a null last name
        // yields "John " and ", John".
        yield return firstName + " " + last;
        yield return last + ", " + firstName;
    }
}
