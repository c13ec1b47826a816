using System.Globalization;

namespace Galtaro.Shell.Presentation.Support;

/// <summary>
/// One published support article or blog post: an entry of the published
/// knowledge-base index or revision archive. <c>Text</c> is the body.
/// </summary>
public sealed record SupportArticleRow(
    string Title, string Description, string Url, DateTimeOffset? Date)
{
    /// <summary>
    /// A missing date yields an empty string, which the tooltip then leaves out.
    /// </summary>
    public string DateText => Date?.ToString("MMM d, yyyy", CultureInfo.CurrentCulture) ?? string.Empty;

    public IReadOnlyList<string> Tags { get; init; } = Array.Empty<string>();

    /// <summary>
    /// Top-level subject area (e.g. <c>Billing</c>, <c>Tasks</c>).
    /// </summary>
    public string Section { get; init; } = string.Empty;

    /// <summary>Section for display, or "General" for articles without one.</summary>
    public string SectionName => string.IsNullOrWhiteSpace(Section) ? "General" : Section;

    /// <summary>Description, tags, and date — the row tooltip body.</summary>
    public string ToolTipText => string.Join('\n', new[] { Description, TagText, DateText }
        .Where(s => !string.IsNullOrWhiteSpace(s)));

    /// <summary>Tag list joined for display.</summary>
    public string TagText => string.Join(" · ", Tags);

    /// <summary>
    /// Markdown body — the search-blob for the knowledge-base search. Default
    /// empty.
    /// </summary>
    public string Text { get; init; } = string.Empty;

    /// <summary>
    /// Source path of the article, when known.
    /// </summary>
    public string Path { get; init; } = string.Empty;

    /// <summary>Knowledge-base article slug.</summary>
    public string KbSlug { get; init; }

    /// <summary>Blog post slug.</summary>
    public string BlogSlug { get; init; }

    /// <summary>Whether this is a public knowledge-base page. Default true.</summary>
    public bool IsPublicPage { get; init; } = true;

    /// <summary>
    /// Matches a free-text query (every word must appear in title, description,
    /// tags, or body) AND a required tag filter (every required tag must be on
    /// the article).
    /// </summary>
    public bool Matches(IReadOnlyCollection<string> words, IReadOnlyCollection<string> requiredTags)
    {
        // Tags must match whole and ignore case ordinally, so "bill" does not satisfy "Billing".
        // This check runs first and can reject an article before any text is searched.
        if (requiredTags.Count > 0 && !requiredTags.All(t => Tags.Contains(t, StringComparer.OrdinalIgnoreCase)))
        {
            return false;
        }

        // With no words, only the tag filter decides, so an empty query with no tags matches every
        // article.
        if (words.Count == 0)
        {
            return true;
        }

        var haystack = $"{Title}\n{Description}\n{string.Join('\n', Tags)}\n{Text}";
        // Each word must appear somewhere in the joined text, not all in one field. Splitting
        // fields with newlines keeps a word from matching across two fields. Matching ignores case
        // using the current culture, unlike the ordinal tag check.
        return words.All(w => haystack.Contains(w, StringComparison.CurrentCultureIgnoreCase));
    }
}
