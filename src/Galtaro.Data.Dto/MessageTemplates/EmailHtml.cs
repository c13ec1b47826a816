using System.Globalization;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

namespace Galtaro.Data.Dto.MessageTemplates;

/// <summary>
/// A simple, dependency-free HTML handling layer for email templates: a forgiving tokenizer, a sanitizer that keeps ONLY a safe
/// allowlist of formatting tags and inline style properties, and small plain-text conversions. Nothing here touches a network,
/// image bytes, or any template variable - tokens such as {{Name}} inside text pass through untouched, so callers can
/// sanitize and run the template engine in either order without one interfering with the other.
/// </summary>
public static partial class EmailHtml
{
    /// <summary>
    /// The markup allowlist. p, div, br, h1/h2/h3, ul/ol/li, strong, b, em, i, u, span, a, img are kept (with a
    /// restricted attribute set); everything else is dropped, and the contents of script, style, iframe, object and embed go with it.
    /// </summary>
    public static readonly IReadOnlySet<string> AllowedTags = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
    {
        "p", "div", "br", "h1", "h2", "h3", "ul", "ol", "li", "strong", "b", "em", "i", "u", "span", "a", "img"
    };

    // Tags whose entire contents (markup and text) are discarded, not just the tag itself.
    private static readonly HashSet<string> DropWithContent = new(StringComparer.OrdinalIgnoreCase)
    {
        "script", "style", "head", "title", "iframe", "object", "embed", "noscript", "template", "svg", "math"
    };

    // Tags that never have children and so must not produce a close tag.
    private static readonly HashSet<string> VoidTags = new(StringComparer.OrdinalIgnoreCase) { "br", "img" };
    private static readonly HashSet<string> AllowedStyleProperties = new(StringComparer.OrdinalIgnoreCase)
    {
        "font-size", "color", "text-align", "margin-left", "font-weight", "font-style", "text-decoration"
    };
    private static readonly IReadOnlyDictionary<string, string> NoAttributes = new Dictionary<string, string>();
    private static readonly HashSet<string> BlockTags = new(StringComparer.OrdinalIgnoreCase) { "p", "div", "h1", "h2", "h3", "li", "ul", "ol" };

    /// <summary>
    /// Prefix of the inline-image CIDs; an image is referenced in HTML as cid:tplimg-N.
    /// </summary>
    public const string ImageCidPrefix = "tplimg-";

    /// <summary>The HTML src for a message_template_image row. Accepted back verbatim by Sanitize.</summary>
    public static string ImageSrc(int imageId) => $"cid:{ImageCidPrefix}{imageId}";

    /// <summary>The MIME Content-ID for a message_template_image row (the cid: part without the brackets).</summary>
    public static string ImageContentId(int imageId) => $"{ImageCidPrefix}{imageId}";

    public enum TokenKind { Text, StartTag, EndTag }

    public sealed record Token(TokenKind Kind, string Text, string Name, IReadOnlyDictionary<string, string> Attributes, bool SelfClosing);

    /// <summary>
    /// \G pins each match to the cursor. Groups 2, 3 and 4 hold a double-quoted, single-quoted or
    /// bare value; a name with no value gets an empty string.
    /// </summary>
    [GeneratedRegex(@"\G\s*([^\s=/>""']+)(?:\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+)))?")]
    private static partial Regex AttributeRx();

    /// <summary>
    /// Splits HTML into tokens. It is deliberately forgiving - comments, doctypes and processing instructions are skipped
    /// without emitting anything; the contents of script/style/textarea/title arrive as a single text token.
    /// </summary>
    public static List<Token> Tokenize(string html)
    {
        var tokens = new List<Token>();
        // Null or empty input yields no tokens, so Sanitize and ToPlainText return an empty string
        // for it.
        if (string.IsNullOrEmpty(html)) return tokens;
        var i = 0;
        var text = new StringBuilder();
        void FlushText() { if (text.Length > 0) { tokens.Add(new Token(TokenKind.Text, text.ToString(), string.Empty, NoAttributes, false)); text.Clear(); } }

        while (i < html.Length)
        {
            var c = html[i];
            if (c != '<') { text.Append(c); i++; continue; }

            // Comments and markup declarations (<!DOCTYPE>, <!-- -->): skip without emitting anything.
            if (string.CompareOrdinal(html, i, "<!--", 0, 4) == 0)
            {
                FlushText();
                var end = html.IndexOf("-->", i + 4, StringComparison.Ordinal);
                i = end < 0 ? html.Length : end + 3;
                continue;
            }
            // Markup that starts with "<!" or "<?" is skipped up to the next '>', and an
            // unterminated one consumes the rest of the input.
            if (i + 1 < html.Length && (html[i + 1] == '!' || html[i + 1] == '?')) { FlushText(); var end = html.IndexOf('>', i); i = end < 0 ? html.Length : end + 1; continue; }

            var isClose = i + 1 < html.Length && html[i + 1] == '/';
            var nameStart = i + (isClose ? 2 : 1);
            var nameEnd = nameStart;
            while (nameEnd < html.Length && (char.IsLetterOrDigit(html[nameEnd]) || html[nameEnd] is '-' or ':')) nameEnd++;
            // For example, in "a < b" the '<' stays in the text, and Sanitize later encodes it as
            // &lt;.
            if (nameEnd == nameStart) { text.Append(c); i++; continue; } // a "<" that starts no tag is literal text

            FlushText();
            // Names are lowercased here, so the rest of the class compares them with plain ordinal
            // equality.
            var name = html[nameStart..nameEnd].ToLowerInvariant();
            var attributes = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            var cursor = nameEnd;
            var matches = AttributeRx();
            while (cursor < html.Length)
            {
                while (cursor < html.Length && char.IsWhiteSpace(html[cursor])) cursor++;
                if (cursor >= html.Length || html[cursor] == '>' || (html[cursor] == '/' && cursor + 1 < html.Length && html[cursor + 1] == '>')) break;
                var match = matches.Match(html, cursor);
                // Skips a character no attribute can start with, such as a stray quote, '=' or
                // '/', so the loop always advances.
                if (!match.Success || match.Length == 0) { cursor++; continue; }
                var value = match.Groups[2].Success ? match.Groups[2].Value : match.Groups[3].Success ? match.Groups[3].Value : match.Groups[4].Success ? match.Groups[4].Value : string.Empty;
                // If an attribute is repeated, the first occurrence wins. Values are stored
                // decoded, so every writer must encode them again.
                attributes.TryAdd(match.Groups[1].Value.ToLowerInvariant(), WebUtility.HtmlDecode(value));
                cursor += match.Length;
            }
            // This is only self-closing when '/' sits directly before '>' once the attributes are
            // parsed.
            var selfClosing = cursor < html.Length && html[cursor] == '/';
            var tagEnd = html.IndexOf('>', cursor);
            i = tagEnd < 0 ? html.Length : tagEnd + 1;

            if (isClose) { tokens.Add(new Token(TokenKind.EndTag, string.Empty, name, NoAttributes, false)); continue; }
            tokens.Add(new Token(TokenKind.StartTag, string.Empty, name, attributes, selfClosing || VoidTags.Contains(name)));

            // Raw-text elements must be consumed whole: a partial "<script" still contains '<' and would otherwise be
            // re-tokenized as a real tag, dragging the script's contents into the output.
            if (name is "script" or "style" or "textarea" or "title")
            {
                // Sets i to the end tag rather than past it, so the next loop iteration emits that
                // end tag as a normal token. An unclosed raw-text element discards the rest of the
                // input.
                var close = html.IndexOf("</" + name, i, StringComparison.OrdinalIgnoreCase);
                if (close < 0) i = html.Length; else { if (close > i) tokens.Add(new Token(TokenKind.Text, html[i..close], string.Empty, NoAttributes, false)); i = close; }
            }
        }
        FlushText();
        return tokens;
    }

    /// <summary>
    /// Whitelist sanitizer for template HTML. Anything not on the allowlist is dropped (its text content survives; dangerous
    /// contents such as script/style/iframe/object/embed are dropped with it). Attributes are reduced to a safe subset: inline
    /// style properties from AllowedStyleProperties, an href limited to http/https/mailto, and an img src limited to a
    /// cid:tplimg-N reference - never a raw networked URL, so even a stored template cannot call out.
    /// </summary>
    public static string Sanitize(string html)
    {
        var sb = new StringBuilder();
        var open = new Stack<string>();
        // Counts only nested tags with the same name as dropTag. For example,
        // <svg><svg></svg></svg> drops everything up to the second </svg>.
        var dropDepth = 0; // > 0 while inside a dropped-with-content element
        string? dropTag = null;

        foreach (var token in Tokenize(html))
        {
            if (dropDepth > 0)
            {
                // A self-closing tag with the same name opens nothing, so it must not raise the
                // depth.
                if (token.Kind == TokenKind.StartTag && !token.SelfClosing && string.Equals(token.Name, dropTag, StringComparison.OrdinalIgnoreCase)) dropDepth++;
                else if (token.Kind == TokenKind.EndTag && string.Equals(token.Name, dropTag, StringComparison.OrdinalIgnoreCase)) dropDepth--;
                continue;
            }
            switch (token.Kind)
            {
                case TokenKind.Text:
                    // Decode first, then re-encode exactly once - without the decode, a literal "&amp;" would come back double-encoded.
                    sb.Append(WebUtility.HtmlEncode(WebUtility.HtmlDecode(token.Text)));
                    break;
                case TokenKind.StartTag:
                    if (DropWithContent.Contains(token.Name))
                    {
                        // A self-closing dropped tag such as <svg/> removes only itself, not the
                        // content that follows it.
                        if (!token.SelfClosing) { dropTag = token.Name; dropDepth = 1; }
                        break;
                    }
                    if (!AllowedTags.Contains(token.Name)) break;
                    var attrs = SanitizeAttributes(token.Name, token.Attributes);
                    if (token.Name == "img" && attrs is null) break; // an image with no usable src renders as a broken icon - drop it entirely
                    sb.Append('<').Append(token.Name).Append(attrs);
                    // Void tags are written as <br> or <img ...>, without a trailing slash,
                    // whatever the input used.
                    sb.Append(">");
                    // Only non-void tags are pushed, so the closing loops never write </br> or
                    // </img>.
                    if (!VoidTags.Contains(token.Name)) open.Push(token.Name);
                    break;
                case TokenKind.EndTag:
                    // Unbalanced markup: drop stray close tags, and close anything still open inside the element being ended
                    // (e.g. an unclosed <span> inside a closed <p>).
                    if (!open.Contains(token.Name)) break;
                    // With [p, span] open, </p> writes </span></p>.
                    while (open.Count > 0)
                    {
                        var top = open.Pop();
                        sb.Append("</").Append(top).Append('>');
                        if (top == token.Name) break;
                    }
                    break;
            }
        }
        while (open.Count > 0) sb.Append("</").Append(open.Pop()).Append('>');
        return sb.ToString();
    }

    /// <summary>
    /// Returns attributes with leading spaces (possibly empty) in a fixed order: style, href, src,
    /// width, height, alt. Null is returned only for an img without a usable src.
    /// </summary>
    private static string? SanitizeAttributes(string tag, IReadOnlyDictionary<string, string> attributes)
    {
        var sb = new StringBuilder();
        if (attributes.TryGetValue("style", out var style))
        {
            var cleanStyle = SanitizeStyle(style);
            if (cleanStyle is { Length: > 0 }) sb.Append(" style=\"").Append(WebUtility.HtmlEncode(cleanStyle)).Append('"');
        }
        if (tag == "a" && attributes.TryGetValue("href", out var href) && IsSafeHref(href))
            sb.Append(" href=\"").Append(WebUtility.HtmlEncode(href.Trim())).Append('"');
        if (tag == "img")
        {
            if (!attributes.TryGetValue("src", out var src) || TryGetImageId(src) is null) return null;
            sb.Append(" src=\"").Append(WebUtility.HtmlEncode(src.Trim())).Append('"');
            // NumberStyles.None rejects signs, spaces and decimals. "600" is kept, while "600px"
            // and "0" are dropped.
            foreach (var dimension in new[] { "width", "height" })
                if (attributes.TryGetValue(dimension, out var value) && int.TryParse(value, NumberStyles.None, CultureInfo.InvariantCulture, out var px) && px is > 0 and <= 2000)
                    sb.Append(CultureInfo.InvariantCulture, $" {dimension}=\"{px}\"");
            // alt is always written, and is empty when the source had none.
            sb.Append(" alt=\"").Append(WebUtility.HtmlEncode(attributes.TryGetValue("alt", out var alt) ? alt : string.Empty)).Append('"');
        }
        return sb.ToString();
    }

    private static bool IsSafeHref(string href)
    {
        var trimmed = href.Trim();
        return trimmed.StartsWith("http://", StringComparison.OrdinalIgnoreCase)
            || trimmed.StartsWith("https://", StringComparison.OrdinalIgnoreCase)
            || trimmed.StartsWith("mailto:", StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// The allowed character set has no quotes, colons, semicolons, slashes, backslashes or @.
    /// </summary>
    [GeneratedRegex(@"^[#a-zA-Z0-9.,%()\s-]+$")]
    private static partial Regex SafeCssValueRx();

    /// <summary>
    /// Reduce an inline style declaration list to the allowlist: a kept property with a value of at most 40 characters made only
    /// of colors, lengths, words and parentheses (no quotes, colons, slashes or @), and never containing "expression".
    /// Returns an empty string when nothing survives.
    /// </summary>
    public static string SanitizeStyle(string style)
    {
        if (string.IsNullOrWhiteSpace(style)) return string.Empty;
        var kept = new List<string>();
        foreach (var declaration in style.Split(';', StringSplitOptions.RemoveEmptyEntries))
        {
            var colon = declaration.IndexOf(':');
            // Skips declarations with no property name, such as ":red" or "bold".
            if (colon <= 0) continue;
            var property = declaration[..colon].Trim().ToLowerInvariant();
            // Everything after the first colon is the value. Because SafeCssValueRx rejects ':', a
            // value with a second colon is dropped.
            var value = declaration[(colon + 1)..].Trim();
            if (!AllowedStyleProperties.Contains(property) || value.Length == 0 || value.Length > 40
                || !SafeCssValueRx().IsMatch(value) || value.Contains("expression", StringComparison.OrdinalIgnoreCase)) continue;
            // The output is normalized. For example, "Color : red ; FONT-SIZE:12px" becomes
            // "color:red;font-size:12px".
            kept.Add($"{property}:{value}");
        }
        return string.Join(';', kept);
    }

    /// <summary>The image id behind a sanitized image src, or null when it is not one of our cid: references.</summary>
    public static int? TryGetImageId(string? src)
    {
        if (string.IsNullOrWhiteSpace(src)) return null;
        var value = src.Trim();
        const string Prefix = "cid:" + ImageCidPrefix;
        if (!value.StartsWith(Prefix, StringComparison.OrdinalIgnoreCase)) return null;
        // The prefix is matched without regard to case, and the id must be a positive plain
        // integer. "cid:tplimg-7" gives 7; "cid:tplimg-0" and "cid:tplimg--7" give null.
        return int.TryParse(value.AsSpan(Prefix.Length), NumberStyles.None, CultureInfo.InvariantCulture, out var id) && id > 0 ? id : null;
    }

    /// <summary>Image ids referenced by sanitized HTML, in first-use order.</summary>
    public static IReadOnlyList<int> ImageIds(string? html)
    {
        var ids = new List<int>();
        // Reads the raw tokens without sanitizing, so this also works on HTML that has not been
        // through Sanitize.
        foreach (var token in Tokenize(html ?? string.Empty))
        {
            if (token.Kind != TokenKind.StartTag || token.Name != "img" || !token.Attributes.TryGetValue("src", out var src)) continue;
            // Each id appears once, at the position where it is first used.
            if (TryGetImageId(src) is { } id && !ids.Contains(id)) ids.Add(id);
        }
        return ids;
    }

    /// <summary>
    /// Plain text (with escapes applied) to HTML for the email body: each line becomes a paragraph, and a blank line becomes
    /// a paragraph holding a line break so the author's spacing survives.
    /// </summary>
    public static string FromPlainText(string? text)
    {
        // Unescaping runs before encoding, so its output is HTML-encoded too. CRLF and lone CR
        // become \n, so "a\r\nb" gives two paragraphs, not three.
        var normalized = TemplateEscapes.Unescape(text ?? string.Empty).Replace("\r\n", "\n").Replace('\r', '\n');
        var sb = new StringBuilder();
        foreach (var line in normalized.Split('\n'))
            sb.Append("<p>").Append(line.Length == 0 ? "<br>" : WebUtility.HtmlEncode(line)).Append("</p>");
        return sb.ToString();
    }

    /// <summary>HTML to plain text for the email alternative part. li becomes a bullet, block ends newlines, links keep their URL.</summary>
    public static string ToPlainText(string? html)
    {
        var sb = new StringBuilder();
        var listStack = new Stack<(string Tag, int Index)>();
        string? link = null;
        foreach (var token in Tokenize(html ?? string.Empty))
        {
            switch (token.Kind)
            {
                case TokenKind.Text:
                    // Collapses every whitespace run, source newlines included, into a single
                    // space.
                    var decoded = WhitespaceRx().Replace(WebUtility.HtmlDecode(token.Text), " ");
                    // Prevents a leading space at the start of a line or a doubled space between
                    // tokens.
                    if (sb.Length == 0 || sb[^1] == '\n' || sb[^1] == ' ') decoded = decoded.TrimStart(' ');
                    sb.Append(decoded);
                    break;
                case TokenKind.StartTag:
                    // br appends a newline unconditionally, so consecutive br tags produce blank
                    // lines, unlike block ends.
                    if (token.Name == "br") { sb.Append('\n'); break; }
                    if (token.Name is "ul" or "ol") { listStack.Push((token.Name, 0)); EnsureNewLine(sb); break; }
                    if (token.Name == "li")
                    {
                        EnsureNewLine(sb);
                        if (listStack.Count > 0)
                        {
                            var (tag, index) = listStack.Pop();
                            // Replaces the top entry with an incremented counter; the third li of
                            // an ol gets "3. ". An li outside any list gets no marker.
                            listStack.Push((tag, index + 1));
                            sb.Append(tag == "ol" ? $"{index + 1}. " : "• ");
                        }
                        break;
                    }
                    // The href is kept decoded and written after the link text when the a element
                    // closes.
                    if (token.Name == "a") link = token.Attributes.TryGetValue("href", out var href) ? href : null;
                    break;
                case TokenKind.EndTag:
                    if (token.Name == "a")
                    {
                        if (!string.IsNullOrEmpty(link) && !link.StartsWith("mailto:", StringComparison.OrdinalIgnoreCase)) sb.Append(" (").Append(link).Append(')');
                        link = null;
                    }
                    else if (token.Name is "ul" or "ol") { if (listStack.Count > 0) listStack.Pop(); EnsureNewLine(sb); }
                    else if (BlockTags.Contains(token.Name)) EnsureNewLine(sb);
                    break;
            }
        }
        // Only the outer edges of the whole message are trimmed.
        return sb.ToString().Trim('\n', ' ');
    }

    [GeneratedRegex(@"\s+")]
    private static partial Regex WhitespaceRx();

    /// <summary>
    /// Drops trailing spaces and adds a newline only when one is missing, so consecutive block ends
    /// never stack blank lines.
    /// </summary>
    private static void EnsureNewLine(StringBuilder sb)
    {
        while (sb.Length > 0 && sb[^1] == ' ') sb.Length--;
        if (sb.Length > 0 && sb[^1] != '\n') sb.Append('\n');
    }
}
