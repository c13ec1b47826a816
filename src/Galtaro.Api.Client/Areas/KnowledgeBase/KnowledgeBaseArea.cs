using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.KnowledgeBase;

namespace Galtaro.Api.Client.Areas.KnowledgeBase;

/// <summary>
/// The <c>/api/v1/t/kb</c> area — article discovery, editor save/photo
/// upload, and the merged (fork + overlay) list for the desk.
/// </summary>
public class KnowledgeBaseArea : GaltaroTenantAreaBase
{
	/// <summary>
	/// Slugs and file names are escaped with Uri.EscapeDataString before entering the path, so a
	/// slash inside a slug stays one segment instead of adding a route level. RemoveFavoriteAsync
	/// and DeleteAsync call base.DeleteAsync explicitly because this class declares its own
	/// DeleteAsync(string) with the same signature, and an unqualified call would recurse into
	/// itself.
	/// </summary>
	public KnowledgeBaseArea(IAuthenticatedWebClient client)
		: base(client, "kb")
	{
	}

	/// <summary>GET /api/v1/t/kb/articles</summary>
	public Task<System.Collections.Generic.List<KnowledgeBaseArticleSummaryDto>?> GetArticlesAsync()
		=> this.GetAsync<System.Collections.Generic.List<KnowledgeBaseArticleSummaryDto>>("articles");

	/// <summary>GET /api/v1/t/kb/support-guides — the Phone's "Assist With…" guides.</summary>
	public Task<System.Collections.Generic.List<KnowledgeBaseArticleSummaryDto>?> GetSupportGuidesAsync()
		=> this.GetAsync<System.Collections.Generic.List<KnowledgeBaseArticleSummaryDto>>("support-guides");

	/// <summary>GET /api/v1/t/kb/articles/{slug}</summary>
	public Task<KnowledgeBaseArticleDto?> GetArticleAsync(string slug)
		=> this.GetAsync<KnowledgeBaseArticleDto>($"articles/{Uri.EscapeDataString(slug)}");

	/// <summary>GET /api/v1/t/kb/sections</summary>
	public Task<System.Collections.Generic.List<KnowledgeBaseSectionDto>?> GetSectionsAsync()
		=> this.GetAsync<System.Collections.Generic.List<KnowledgeBaseSectionDto>>("sections");

	/// <summary>GET /api/v1/t/kb/favorites — saved article slugs for the caller.</summary>
	public Task<System.Collections.Generic.List<string>?> GetFavoritesAsync()
		=> this.GetAsync<System.Collections.Generic.List<string>>("favorites");

	/// <summary>PUT /api/v1/t/kb/favorites/{slug} — save an article.</summary>
	public Task AddFavoriteAsync(string slug)
		=> this.PutAsync($"favorites/{Uri.EscapeDataString(slug)}");

	/// <summary>DELETE /api/v1/t/kb/favorites/{slug} — remove a saved article.</summary>
	public Task RemoveFavoriteAsync(string slug)
		=> base.DeleteAsync($"favorites/{Uri.EscapeDataString(slug)}");

	/// <summary>GET /api/v1/t/kb/admin/articles/{slug} — the editor's merged source.</summary>
	public Task<KnowledgeBaseArticleEditDto?> GetForEditAsync(string slug)
		=> this.GetAsync<KnowledgeBaseArticleEditDto>($"admin/articles/{Uri.EscapeDataString(slug)}");

	/// <summary>PUT /api/v1/t/kb/admin/articles/{slug} — the customer overlay only.</summary>
	public Task<KnowledgeBaseArticleEditDto?> SaveAsync(string slug, KnowledgeBaseArticleEditDto article)
		=> this.PutAsync<KnowledgeBaseArticleEditDto>($"admin/articles/{Uri.EscapeDataString(slug)}", article);

	/// <summary>DELETE /api/v1/t/kb/admin/articles/{slug} — delete a customer article or revert an edit, back to the packaged fork.</summary>
	public Task DeleteAsync(string slug)
		=> base.DeleteAsync($"admin/articles/{Uri.EscapeDataString(slug)}");

	/// <summary>PUT /api/v1/t/kb/admin/articles/{slug}/images/{fileName} — raw image bytes.</summary>
	public Task<List<string>?> PutImageAsync(string slug, string fileName, byte[] content, string? contentType)
		=> this.PutFileAsync<List<string>>(
			$"admin/articles/{Uri.EscapeDataString(slug)}/images/{Uri.EscapeDataString(fileName)}",
			"file",
			fileName,
			content,
			contentType);
}
