using Microsoft.Extensions.Configuration;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Support;

/// <summary>
/// Links to the website — Knowledge Base pages and plain site pages — resolved against the
/// WebsiteBaseUrl setting rather than hardcoded.
/// </summary>
public static class SupportArticleFeed
{
    // Used only when WebsiteBaseUrl isn't configured.
    private const string DefaultWebsiteBaseUrl = "https://www.website.example/";

    /// <summary>
    /// The URL with an <c>embed</c> query parameter appended, or null when it isn't absolute.
    /// </summary>
    public static Uri? EmbedUri(string url) =>
        Uri.TryCreate(url, UriKind.Absolute, out var uri)
            ? new UriBuilder(uri) { Query = string.IsNullOrEmpty(uri.Query) ? "embed" : uri.Query.TrimStart('?') + "&embed" }.Uri
            : null;

    /// <summary>
    /// A Knowledge Base page as the website serves it (<c>docs/{slug}</c>).
    /// </summary>
    public static Uri DocUri(string slug) =>
        new(WebsiteBaseUri(), "docs/" + slug);

    /// <summary>
    /// A plain page on the site at the given path.
    /// </summary>
    public static Uri SiteUri(string path) =>
        new(WebsiteBaseUri(), path.TrimStart('/'));

    /// <summary>
    /// True when <paramref name="uri"/> has the website's scheme and host.
    /// </summary>
    public static bool IsWebsite(Uri uri) =>
        Uri.Compare(uri, WebsiteBaseUri(), UriComponents.SchemeAndServer, UriFormat.Unescaped, StringComparison.OrdinalIgnoreCase) == 0;

    /// <summary>
    /// The WebsiteBaseUrl setting, trimmed of surrounding space and normalized to a path's trailing
    /// <c>/</c>, falling back to <see cref="DefaultWebsiteBaseUrl"/> when unconfigured.
    /// </summary>
    private static Uri WebsiteBaseUri()
    {
        var configured = (ServiceLocator.ServiceProvider?.GetService(typeof(IConfiguration)) as IConfiguration)?["WebsiteBaseUrl"];
        var trimmed = string.IsNullOrWhiteSpace(configured) ? DefaultWebsiteBaseUrl : configured.Trim();
        // The trailing "/" makes relative paths resolve beneath the base path rather than next to
        // it.
        return new Uri(trimmed.EndsWith('/') ? trimmed : trimmed + '/');
    }
}
