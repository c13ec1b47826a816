namespace Galtaro.Shell.Presentation.Support;

/// <summary>
/// The Support dashboard's Knowledge Base content: one row per page, the sections as
/// categories, and the popular pages' paths.
/// </summary>
public sealed record SupportDocsFeed(
    List<SupportArticleRow> Rows,
    List<SupportKbCategory> Categories,
    List<string> Featured)
{
    /// <summary>
    /// A new instance on every read, so callers can't change a shared empty feed's lists.
    /// </summary>
    public static SupportDocsFeed Empty => new([], [], []);
}
