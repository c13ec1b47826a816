namespace Galtaro.Shell.Helpers;

/// <summary>
/// A link into the app: a record (entity) or an order by id, or a Knowledge Base article by slug
/// with an optional section. As text: galtaro://entity/42, galtaro://order/7,
/// galtaro://kb/some-article#section.
/// </summary>
public sealed partial record InAppLink(InAppLinkKind Kind, int Id, string Slug, string? Fragment)
{
    private const string Scheme = "galtaro";

    public static InAppLink Entity(int id) => new(InAppLinkKind.Entity, id, string.Empty, null);

    public static InAppLink Order(int id) => new(InAppLinkKind.Order, id, string.Empty, null);

    public static InAppLink Article(string slug, string? fragment = null) => new(InAppLinkKind.Article, 0, slug, fragment);

    public static bool TryParse(string? text, out InAppLink link)
    {
        link = null!;
        // Surrounding whitespace is trimmed and the scheme matches case-insensitively; null or
        // relative text fails.
        if (!Uri.TryCreate(text?.Trim(), UriKind.Absolute, out var uri)
            || !string.Equals(uri.Scheme, Scheme, StringComparison.OrdinalIgnoreCase))
            return false;

        var value = Uri.UnescapeDataString(uri.AbsolutePath.Trim('/'));
        switch (uri.Host.ToLowerInvariant())
        {
            // Zero, negative or non-numeric ids fall through to default and fail.
            case "entity" when int.TryParse(value, out var entityId) && entityId > 0:
                link = Entity(entityId);
                return true;
            case "order" when int.TryParse(value, out var orderId) && orderId > 0:
                link = Order(orderId);
                return true;
            case "kb" when value.Length > 0:
                var fragment = uri.Fragment.TrimStart('#');
                link = Article(value, fragment.Length > 0 ? Uri.UnescapeDataString(fragment) : null);
                return true;
            default:
                return false;
        }
    }

    /// <summary>
    /// Every kind other than Entity or Order is written as an article link.
    /// </summary>
    public override string ToString() => Kind switch
    {
        InAppLinkKind.Entity => $"{Scheme}://entity/{Id}",
        InAppLinkKind.Order => $"{Scheme}://order/{Id}",
        _ => $"{Scheme}://kb/{Uri.EscapeDataString(Slug)}" + (string.IsNullOrEmpty(Fragment) ? string.Empty : "#" + Uri.EscapeDataString(Fragment)),
    };
}
