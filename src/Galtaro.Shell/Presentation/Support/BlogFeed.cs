using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Blog;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Support;

/// <summary>
/// Blog posts for Help and Support: read from the connected tenant server through the SDK.
/// </summary>
public static class BlogFeed
{
    /// <summary>
    /// Every post, as rows for the "Blog posts" section and the "Blog" sidebar filter.
    /// </summary>
    public static async Task<List<SupportArticleRow>> LoadAsync()
    {
        try
        {
            // Resolved inside the try, so a missing client registration is treated like an
            // unreachable tenant and gives no posts.
            var client = ServiceLocator.GetRequiredService<IGaltaroClient>();
            // A null response is treated as an empty list rather than failing the section.
            var posts = await client.GaltaroTenant.Blog.GetPostsAsync() ?? [];
            return posts.Select(ToRow).ToList();
        }
        catch (Exception ex)
        {
            // A tenant without the Blog capability, or one that cannot be reached, simply has no
            // posts to show.
            Console.WriteLine("Support: loading the Blog failed (ignored): " + ex.Message);
            // Every failure, whatever its cause, ends as an empty list, so the section shows
            // nothing rather than an error.
            return [];
        }
    }

    /// <summary>
    /// The full post. Null when the tenant cannot provide one, which leaves the reader on the page
    /// they were already reading rather than on a broken one.
    /// </summary>
    public static async Task<string?> LoadPageAsync(string slug)
    {
        try
        {
            var client = ServiceLocator.GetRequiredService<IGaltaroClient>();
            // A null post or a post without HTML both yield null, the same as a failed call.
            var post = await client.GaltaroTenant.Blog.GetPostAsync(slug);
            return post?.Html;
        }
        catch (Exception ex)
        {
            Console.WriteLine($"Support: loading blog post {slug} failed: {ex.Message}");
            return null;
        }
    }

    /// <summary>
    /// The Support shell's own path for a post.
    /// </summary>
    public static string PostPath(string slug) => "/blog/" + slug;

    internal static SupportArticleRow ToRow(BlogPostSummaryDto post)
    {
        // Copied before adding "Draft", so the post's own tag list is left unchanged.
        var tags = post.Tags.ToList();
        if (!post.IsPublished)
        {
            // Added so unpublished posts can be picked out under a "Draft" tag.
            tags.Add("Draft");
        }

        // The date is read as UTC with no zone conversion, so a post updated at 23:30 keeps that
        // clock time at offset zero; the update date wins over the publish date when present.
        return new SupportArticleRow(
            Title: post.Title,
            Description: post.Description,
            Url: SupportArticleFeed.SiteUri(PostPath(post.Slug)).AbsoluteUri,
            Date: new DateTimeOffset(DateTime.SpecifyKind(post.UpdatedDate ?? post.PublishedDate, DateTimeKind.Unspecified), TimeSpan.Zero))
        {
            // Duplicates are removed ignoring case, so a post already tagged "draft" does not also
            // show "Draft".
            Tags = tags.Distinct(StringComparer.OrdinalIgnoreCase).ToList(),
            Text = post.Text,
            Path = PostPath(post.Slug),
            BlogSlug = post.Slug,

            // A draft is not a public page, so its row must not offer a public Help Book link.
            IsPublicPage = post.IsPublished,
        };
    }
}
