using System.Text.RegularExpressions;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.KnowledgeBase;
using Galtaro.Data.Dto.Tenants.Enums;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Capabilities;

namespace Galtaro.Shell.Presentation.Support;

/// <summary>
/// Knowledge Base content as the shell's Support dashboard renders it: the API's article
/// summaries and sections shaped into rows, categories, and popular pages. Every call
/// swallows failure (returns null or empty).
/// </summary>
public static class KnowledgeBaseFeed
{
    /// <summary>
    /// The tag added to a page that isn't published.
    /// </summary>
    public const string DraftTag = "Draft";

    /// <summary>
    /// True when this session holds the Knowledge Base Manager capability. A UI convenience only.
    /// </summary>
    public static bool CanEdit =>
        ServiceLocator.GetService<ICapabilityService>()?
            .HasCapability(CapabilityEnum.KnowledgeBaseManager)
        ?? false;

    /// <summary>
    /// Loads the library and its sections: one row per page, the sections as categories, and
    /// the popular pages' paths.
    /// </summary>
    public static async Task<SupportDocsFeed> LoadDocsAsync()
    {
        // Both requests start before either is awaited, so they run side by side.
        var client = ServiceLocator.GetRequiredService<IGaltaroClient>();
        var commonTask = client.GaltaroTenant.KnowledgeBase.GetArticlesAsync();
        var sectionsTask = client.GaltaroTenant.KnowledgeBase.GetSectionsAsync();

        List<KnowledgeBaseArticleSummaryDto> articles;
        try
        {
            // Articles are required: if they fail, the whole feed is empty, even when sections
            // loaded.
            articles = await commonTask ?? [];
        }
        catch (Exception ex)
        {
            Console.WriteLine("Support: loading the Knowledge Base failed (ignored): " + ex.Message);
            return SupportDocsFeed.Empty;
        }

        // Sections are display metadata; the feed still works without them.
        List<SupportKbCategory> categories;
        try
        {
            // A failed or null sections call leaves the categories empty but keeps the rows.
            var sections = await sectionsTask ?? [];
            categories = sections
                .Select(s => new SupportKbCategory(s.Name, s.Icon, s.Description))
                .ToList();
        }
        catch (Exception ex)
        {
            Console.WriteLine("Support: loading the Knowledge Base categories failed (ignored): " + ex.Message);
            categories = [];
        }

        return new SupportDocsFeed(articles.Select(ToRow).ToList(), categories, PopularPaths(articles));
    }

    /// <summary>
    /// Loads the support guides as rows without audience tags; empty when this session can't
    /// edit the Knowledge Base.
    /// </summary>
    public static async Task<SupportDocsFeed> LoadSupportGuidesAsync()
    {
        // Callers without the capability get an empty feed and no request is made.
        if (!CanEdit) return SupportDocsFeed.Empty;

        try
        {
            var guides = await ServiceLocator.GetRequiredService<IGaltaroClient>().GaltaroTenant.KnowledgeBase.GetSupportGuidesAsync() ?? [];
            // Guides are shown without audience tags and without categories, but still feed the
            // popular list.
            return new SupportDocsFeed(guides.Select(g => ToRow(g, false)).ToList(), [], PopularPaths(guides));
        }
        catch (Exception ex)
        {
            Console.WriteLine("Support: loading the support guides failed (ignored): " + ex.Message);
            return SupportDocsFeed.Empty;
        }
    }

    /// <summary>
    /// The website paths of the pages ranked as popularly read, in the site's own order.
    /// </summary>
    private static List<string> PopularPaths(IEnumerable<KnowledgeBaseArticleSummaryDto> articles) =>
        articles
            .Where(a => a.PopularOrder is not null)
            .OrderBy(a => a.PopularOrder)
            .ThenBy(a => a.Title, StringComparer.CurrentCultureIgnoreCase)
            .Select(a => DocPath(a.Slug))
            .ToList();

    /// <summary>
    /// The signed-in user's saved slugs.
    /// </summary>
    public static async Task<List<string>> LoadFavoritesAsync()
    {
        try
        {
            return await ServiceLocator.GetRequiredService<IGaltaroClient>().GaltaroTenant.KnowledgeBase.GetFavoritesAsync() ?? [];
        }
        catch (Exception ex)
        {
            Console.WriteLine("Support: loading the Knowledge Base favorites failed (ignored): " + ex.Message);
            return [];
        }
    }


    /// <summary>
    /// Adds or removes a slug; false when the call fails.
    /// </summary>
    public static async Task<bool> SetFavoriteAsync(string slug, bool favorite)
    {
        try
        {
            var client = ServiceLocator.GetRequiredService<IGaltaroClient>();
            // True only means the add or remove call didn't throw.
            if (favorite) await client.GaltaroTenant.KnowledgeBase.AddFavoriteAsync(slug);
            else await client.GaltaroTenant.KnowledgeBase.RemoveFavoriteAsync(slug);
            return true;
        }
        catch (Exception ex)
        {
            Console.WriteLine("Support: saving a Knowledge Base favorite failed: " + ex.Message);
            return false;
        }
    }

    /// <summary>
    /// The document path for a page's slug. Must match <see cref="ToRow"/>'s Path.
    /// </summary>
    public static string DocPath(string slug) => "/docs/" + slug;

    public const string SupportGuidePrefix = "support-";

    /// <summary>
    /// How the support guide audience reads as a tag.
    /// </summary>
    public const string SupportGuideLabel = "Support Tech's Guide";

    /// <summary>
    /// The page's HTML, for the document view, or null when it can't be loaded.
    /// </summary>
    public static async Task<string?> LoadPageAsync(string slug)
    {
        try
        {
            var article = await ServiceLocator.GetRequiredService<IGaltaroClient>().GaltaroTenant.KnowledgeBase.GetArticleAsync(slug);
            // A missing article and a failed call both give null.
            return article?.Html;
        }
        catch (Exception ex)
        {
            Console.WriteLine($"Support: loading Knowledge Base article {slug} failed: {ex.Message}");
            return null;
        }
    }

    /// <summary>
    /// Each summary becomes a row, carrying its tags and the audience it's shown to.
    /// </summary>
    internal static SupportArticleRow ToRow(KnowledgeBaseArticleSummaryDto a) => ToRow(a, true);

    private static SupportArticleRow ToRow(KnowledgeBaseArticleSummaryDto a, bool includeAudience)
    {
        // Copied so that audience and draft tags don't change the DTO's own list.
        var tags = a.Tags.ToList();
        if (includeAudience)
            tags.AddRange(a.Capabilities.Select(DisplayName));
        if (!a.IsPublished)
            tags.Add(DraftTag);

        return new SupportArticleRow(
            a.Title,
            a.Description,
            SupportArticleFeed.DocUri(a.Slug).AbsoluteUri,
            new DateTimeOffset(DateTime.SpecifyKind(a.UpdatedDate, DateTimeKind.Unspecified), TimeSpan.Zero))
        {
            // Dropping case-insensitive duplicates keeps a tag that is both a tag and a capability
            // label from showing twice.
            Tags = tags.Distinct(StringComparer.OrdinalIgnoreCase).ToList(),
            Section = a.Section,
            Text = a.Text,
            Path = DocPath(a.Slug),
            KbSlug = a.Slug,

            // Visible to everyone, so the shortcut can link to the live website page rather
            // than a shell copy.
            IsPublicPage = a.IsPublished && a.Capabilities.Count == 0
        };
    }

    /// <summary>
    /// A capability flag as a person says it — "QuickBooks Online", "eSignature". A few flags
    /// carry an explicit label; the rest have their CamelCase split into words.
    /// </summary>
    public static string DisplayName(string capability) =>
        capability switch
        {
            "RainSoft" => "RainSoft",
            "QuickBooks" => "QuickBooks",
            "QuickBooksOnline" => "QuickBooks Online",
            "ESignature" => "eSignature",
            "TenantAdministration" => SupportGuideLabel,
            _ => Regex.Replace(capability, "(?<=[a-z])(?=[A-Z])", " ")
        };

    /// <summary>
    /// Recognizes a deep link to a knowledge base article: the article host followed by the
    /// page's slug, with an optional fragment.
    /// </summary>
    public static bool TryParse(string url, out string slug, out string? fragment)
    {
        // The out values are set first so they are defined even when the URL is rejected.
        slug = string.Empty;
        fragment = null;
        if (!Uri.TryCreate(url, UriKind.Absolute, out var uri) ||
            !string.Equals(uri.Host, "kb-articles.example", StringComparison.OrdinalIgnoreCase))
        {
            return false;
        }

        // Only the path counts, with outer slashes trimmed; a bare host gives an empty slug and so
        // false.
        slug = Uri.UnescapeDataString(uri.AbsolutePath.Trim('/'));
        // A lone "#" counts as no fragment.
        fragment = uri.Fragment.Length > 1 ? Uri.UnescapeDataString(uri.Fragment[1..]) : null;
        return slug.Length > 0;
    }
}
