using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace Galtaro.Data.Dto.Products;

/// <summary>
/// Classifies the single-term product search query and precomputes the forms every
/// query layer (parameterized SQL, EF, in-memory) needs.
/// <para>
/// <c>*</c> is the wildcard. With no <c>*</c> the term keeps the existing behaviour.
/// Any <c>*</c> switches to a whole-value pattern with an implied trailing <c>*</c>,
/// so a leading <c>*</c> gives contains-anywhere.
/// A price-shaped term additionally matches <c>Price</c> — '300' is either
/// "a 300 in the name" or "$300.00"; match both and let ranking work it out.
/// </para>
/// </summary>
public sealed class ProductSearchTerm
{
    /// <summary>
    /// SQL <c>LIKE</c> escape character (<c>ESCAPE '\'</c>). <see cref="LikePattern"/>
    /// escapes its metacharacters with it, so the pattern must be used with this clause.
    /// </summary>
    public const string LikeEscape = "\\";

    /// <summary>
    /// Null for a bare term, and MatchesText then falls back to a plain contains.
    /// </summary>
    private readonly Regex? _wildcard;

    private ProductSearchTerm(string text)
    {
        Text = text;
        HasWildcard = text.Contains('*');
        if (HasWildcard)
        {
            // Postfix star, always: "Expr*" lists the family but "Expr*15XT" (no
            // trailing star) would then fail to find the full SKU it came from.
            var star = text.EndsWith('*') ? text : text + "*";
            LikePattern = ToLikePattern(star);
            // For example "Expr*15XT" becomes "Expr*15XT*", giving the regex ^Expr.*15XT.*$ and
            // the LIKE pattern Expr%15XT%. Singleline lets .* cross newlines the way % does.
            _wildcard = new Regex(
                "^" + string.Join(".*", star.Split('*').Select(Regex.Escape)) + "$",
                RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
        }
        // Parsed from the full text whether or not it has a star; ParsePrice itself returns null
        // for wildcard forms.
        Price = ParsePrice(text);
    }

    /// <summary>The trimmed term as typed — matched case-insensitively.</summary>
    public string Text { get; }

    public bool IsEmpty => Text.Length == 0;

    public bool HasWildcard { get; }

    /// <summary>
    /// The term rebuilt as a complete <c>LIKE</c> pattern: an implied trailing <c>*</c>,
    /// each <c>*</c> as <c>%</c>, and <c>%</c>, <c>_</c>, <c>[</c> and <c>\</c> escaped
    /// with <see cref="LikeEscape"/>.
    /// Optional callers wrap it ({"{param} IS NULL OR expr LIKE {param}"}).
    /// Only meaningful when <see cref="HasWildcard"/> — the bare path keeps its old
    /// resolver and never comes through here.
    /// </summary>
    public string LikePattern { get; }

    /// <summary>
    /// The exact value when the term is price-shaped (an optional leading <c>$</c>, digits,
    /// thousands separators and a decimal point), else null. Wildcard forms are excluded —
    /// they stay textual.
    /// </summary>
    public decimal? Price { get; }

    /// <summary>
    /// Null and whitespace-only input both become an empty term.
    /// </summary>
    public static ProductSearchTerm Parse(string? raw) => new((raw ?? string.Empty).Trim());

    /// <summary>
    /// Evaluates the term against one value: a bare term is a case-insensitive contains;
    /// a wildcard term matches the whole string case-insensitively, as <c>LIKE LikePattern</c> does.
    /// </summary>
    public bool MatchesText(string? value)
    {
        if (value is null) return false;
        // An empty bare term matches every non-null value, because Contains of an empty string is
        // true.
        if (_wildcard is null) return value.Contains(Text, StringComparison.OrdinalIgnoreCase);
        return _wildcard.IsMatch(value);
    }

    private static string ToLikePattern(string text)
    {
        var sb = new StringBuilder(text.Length + 8);
        foreach (var c in text)
        {
            switch (c)
            {
                case '*':
                    sb.Append('%');
                    break;
                // A literal %, _, [ or \ is escaped, so the only unescaped % comes from '*'. For
                // example "A_B*" gives "A\_B%".
                case '%' or '_' or '[' or '\\':
                    sb.Append('\\').Append(c);
                    break;
                default:
                    sb.Append(c);
                    break;
            }
        }
        return sb.ToString();
    }

    /// <summary>
    /// Signs, exponents and currency symbols other than the leading $ fail the parse, so "-5" stays
    /// textual. "1,299.50" parses to 1299.50, and "$ 300" to 300.
    /// </summary>
    private static decimal? ParsePrice(string text)
    {
        // Leading $ is the one currency affordance — a pasted "$299.99" is price.
        var stripped = text.StartsWith('$') ? text[1..].Trim() : text;
        // A lone "$" or any starred term is not a price.
        if (stripped.Length == 0 || stripped.Contains('*')) return null;

        // Invariant culture: '.' is the decimal point and ',' the thousands separator;
        // anything else fails the parse and the term stays textual.
        return decimal.TryParse(
            stripped,
            NumberStyles.AllowDecimalPoint | NumberStyles.AllowThousands,
            CultureInfo.InvariantCulture,
            out var value)
            ? value
            : null;
    }
}
