using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtaro.Shell.Presentation.Maintenance;

/// <summary>
/// The maintenance landing page's pure logic — recents, favorites, counts and icons,
/// kept free of Uno. The page owns the UI; this owns the decisions.
/// </summary>
public static class MaintenanceLanding
{
    // Category glyphs follow the designed landing page; an unknown category gets the
    // general settings glyph, and keys are matched case-insensitively.
    private static readonly Dictionary<string, string> Glyphs =
        new(StringComparer.OrdinalIgnoreCase)
        {
            ["products"] = "\uE8EC",
            ["scheduling"] = "\uE787",
            ["orders"] = "\uE7BF",
            ["customers"] = "\uE716",
            ["messaging"] = "\uE715",
            ["accounting"] = "\uE8EF",
            ["security"] = "\uE8D7",
            ["company"] = "\uE713",
            ["fields"] = "\uE8FD",
        };

    /// <summary>The general glyph for a category tile without a specific one.</summary>
    public const string DefaultGlyph = "\uE713";

    /// <summary>The most entries the Recently opened row keeps.</summary>
    public const int RecentMax = 6;

    /// <summary>Whether a category carries a specific glyph (otherwise <see cref="DefaultGlyph"/>).</summary>
    public static bool KnowsIcon(string icon)
        => icon is not null && Glyphs.ContainsKey(icon.Trim());

    /// <summary>The designed glyph for a category, falling back to the general one.</summary>
    public static string Glyph(string icon)
        => icon is not null && Glyphs.TryGetValue(icon.Trim(), out var glyph) ? glyph : DefaultGlyph;

    /// <summary>A category's screen count as shown on its tile.</summary>
    public static string Count(int n) => n == 1 ? "1 screen" : $"{n} screens";

    /// <summary>The keys of a save that the visible catalog still holds, de-duplicated and in order.</summary>
    public static List<string> Pick(IEnumerable<string> keys, IReadOnlySet<string> visible)
    {
        // Case-insensitive so a saved key that differs from the catalog only in case is kept once;
        // whether it matches at all still depends on the comparer of the visible set.
        var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        var picked = new List<string>();
        foreach (var key in keys)
        {
            // Blank keys and keys the catalog no longer shows are dropped; seen.Add fails on a
            // repeat, so the first occurrence keeps its place. An empty save yields an empty list.
            if (!string.IsNullOrWhiteSpace(key) && visible.Contains(key) && seen.Add(key))
            {
                picked.Add(key);
            }
        }

        return picked;
    }

    /// <summary>
    /// Recents after opening <paramref name="key"/>: it becomes the newest, restated rather
    /// than repeated, and the list is bounded.
    /// </summary>
    public static List<string> WithOpened(IEnumerable<string> recent, string key, int max = RecentMax)
    {
        // Removing every case-insensitive match first moves a reopened screen to the front instead
        // of listing it twice; e.g. [b, a, c] opening A gives [A, b, c].
        var entries = recent.Where(k => !string.Equals(k, key, StringComparison.OrdinalIgnoreCase)).ToList();
        entries.Insert(0, key);
        // Trimming after the insert drops the oldest entry; with max 6 and six entries, the
        // seventh opened pushes the last one out. A max of zero or less returns an empty list.
        return entries.Take(max).ToList();
    }

    /// <summary>Favorites with <paramref name="key"/> added as the newest, or removed.</summary>
    public static List<string> WithFavorite(IEnumerable<string> favorites, string key, bool favorite)
    {
        // Favorites have no bound, and unfavoriting a key that is absent returns the list
        // unchanged.
        var entries = favorites.Where(k => !string.Equals(k, key, StringComparison.OrdinalIgnoreCase)).ToList();
        if (favorite)
        {
            // Re-favoriting moves the key to the front, so the newest favorite comes first.
            entries.Insert(0, key);
        }

        return entries;
    }

    /// <summary>The Recently opened row, parsed from its pipe-joined form.</summary>
    public static List<string> ParseRecent(string? stored)
        => string.IsNullOrWhiteSpace(stored)
            ? new List<string>()
            : stored.Split('|', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries).Take(RecentMax).ToList();

    /// <summary>The Recently opened row back in its pipe-joined form.</summary>
    public static string FormatRecent(IEnumerable<string> keys)
        => string.Join('|', keys.Take(RecentMax));
}
