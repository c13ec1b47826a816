/*
 * Reads blog posts through the shared authenticated client: either the list of post summaries, or
 * one full post by slug. The slug is escaped with Uri.EscapeDataString, so a '/' or '?' in it
 * stays inside a single path segment.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Blog;

namespace Galtaro.Api.Client.Areas.Blog
{
    public class BlogArea : GaltaroTenantAreaBase
    {
        public BlogArea(IAuthenticatedWebClient client)
            : base(client, "blog")
        {
        }

        // GET /api/blog/posts
        public Task<List<BlogPostSummaryDto>?> GetPostsAsync()
            => GetAsync<List<BlogPostSummaryDto>?>("posts");

        // GET /api/blog/posts/{slug}
        public Task<BlogPostDto?> GetPostAsync(string slug)
            => GetAsync<BlogPostDto?>($"posts/{System.Uri.EscapeDataString(slug)}");
    }
}
