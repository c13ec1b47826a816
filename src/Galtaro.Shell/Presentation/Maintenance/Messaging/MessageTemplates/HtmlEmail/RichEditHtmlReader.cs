using Microsoft.UI;
using Microsoft.UI.Text;
using System.Globalization;
using System.Net;
using System.Text.RegularExpressions;
using Galtaro.Data.Dto.MessageTemplates;
using static Galtaro.Data.Dto.MessageTemplates.EmailHtml;
using Windows.UI;

namespace Galtaro.Shell.Presentation.Maintenance.Messaging.MessageTemplates.HtmlEmail;

/// <summary>Sanitised email HTML → rich text, per paragraph.</summary>
internal sealed partial class RichEditHtmlReader
{
    private readonly RichEditTextDocument _doc;
    private readonly float _defaultSize;
    private readonly Color _defaultColor;
    private readonly Func<int, Picture?> _picture;
    private int _pos;
    private readonly List<ParagraphSpec> _paragraphs = [];
    private readonly Stack<CharStyle> _styles = [];
    private readonly Stack<string> _styleTags = [];
    private readonly Stack<MarkerType> _lists = [];
    private ParagraphSpec? _current;
    private bool _currentHasContent;
    private bool _pendingSpace;
    private CharStyle? _pendingSpaceStyle;

    /// <param name="doc">The rich text surface.</param>
    /// <param name="defaultSize">The font size a run with no inline size gets — the font size chosen in the UI.</param>
    /// <param name="defaultColor">The foreground colour a run with no inline colour gets — the font colour chosen in the UI.</param>
    public RichEditHtmlReader(RichEditTextDocument doc, float defaultSize, Color defaultColor, Func<int, Picture?> picture)
    {
        _doc = doc;
        _defaultSize = defaultSize;
        _defaultColor = defaultColor;
        _picture = picture;
    }

    /// <summary>An image embedded inline — its bitmap plus the dimensions to size it at.</summary>
    public sealed partial record Picture(int Id, int Width, int Height, byte[] Bytes);

    /// <summary>Write <paramref name="html"/> into the (empty) document.</summary>
    public void Read(string html)
    {
        _doc.SetText(TextSetOptions.None, string.Empty);
        // A base style with every field unset sits at the bottom of the stack, so Top always has a
        // value. PopStyle never removes it, because only styles pushed with a tag have an entry in
        // _styleTags.
        _styles.Push(new CharStyle(default, default, default, default, default, default));
        _pos = 0;

        foreach (Token t in EmailHtml.Tokenize(EmailHtml.Sanitize(html)))
        {
            switch (t.Kind)
            {
                case TokenKind.Text:
                    AppendText(WebUtility.HtmlDecode(t.Text));
                    break;
                case TokenKind.StartTag:
                    Start(t);
                    break;
                case TokenKind.EndTag:
                    End(t.Name);
                    break;
            }
        }

        // Input with no text, image or block still gets one paragraph record at position 0, so the
        // loop below formats the document's only paragraph.
        if (_current is null)
            BeginParagraph(new ParagraphSpec());

        // Apply the structure once every paragraph is down — setting a
        // paragraph's list markers while later paragraphs are still being
        // written shifts the ranges beneath them.
        foreach (var spec in _paragraphs)
            ApplyParagraph(spec);
    }

    // -- start -------------------------------------------------------------

    private void Start(Token t)
    {
        Dictionary<string, string> css = t.Attributes.TryGetValue("style", out var raw) ? ParseCss(raw) : [];

        switch (t.Name)
        {
            case "div":
            case "p":
            case "h1":
            case "h2":
            case "h3":
                // A new — possibly empty — line, with its own styling.
                BeginParagraph(new ParagraphSpec
                {
                    List = MarkerType.None,
                    Alignment = Align(css),
                    Indent = Length(css, "margin-left") ?? 0,
                });
                if (t.Name.StartsWith('h'))
                {
                    // Headings push their style under the tag name, so the matching close tag in
                    // End pops it. The sizes are fixed point sizes and ignore the default size.
                    PushStyle(t.Name, Top with { Bold = true, Size = t.Name switch { "h1" => 20, "h2" => 16, _ => 13 } });
                }

                break;

            case "ul":
                _lists.Push(MarkerType.Bullet);
                break;
            case "ol":
                _lists.Push(MarkerType.Arabic);
                break;
            case "li":
                BeginParagraph(new ParagraphSpec
                {
                    List = _lists.Count > 0 ? _lists.Peek() : MarkerType.Bullet,
                    Alignment = Align(css),
                    Indent = Length(css, "margin-left") ?? 0,
                });
                break;

            case "br":
                // A line break always opens a new line, carrying the current
                // line's list, alignment and indent.
                if (_current is null)
                    BeginParagraph(new ParagraphSpec());
                else
                    BeginParagraph(new ParagraphSpec
                    {
                        List = _current.List,
                        Alignment = _current.Alignment,
                        Indent = _current.Indent,
                    }, force: true);
                break;

            case "strong":
            case "b":
                PushStyle(t.Name, Top with { Bold = true });
                break;

            case "em":
            case "i":
                PushStyle(t.Name, Top with { Italic = true });
                break;

            case "u":
                PushStyle(t.Name, Top with { Underline = true });
                break;

            case "a":
                PushStyle(t.Name, Top with { Link = t.Attributes.TryGetValue("href", out var href) ? href : null });
                break;

            case "span":
                PushStyle(t.Name, Top with
                {
                    Size = Length(css, "font-size") ?? Top.Size,
                    Color = css.TryGetValue("color", out var color) && ParseColor(color) is Color c ? c : Top.Color,
                    Bold = css.TryGetValue("font-weight", out var weight) ? weight is "bold" or "700" or "600" or "800" or "900" : Top.Bold,
                    Italic = css.TryGetValue("font-style", out var style) ? style == "italic" : Top.Italic,
                    Underline = css.TryGetValue("text-decoration", out var deco) ? deco.Contains("underline") : Top.Underline,
                });
                break;

            case "img":
                // Only our own `image/{id}` pictures are in the editor, so only
                // those round-trip — and one whose id we do not recognise (a
                // template whose image the database no longer has) is dropped
                // rather than failing the open.
                if (t.Attributes.TryGetValue("src", out var src)
                    && EmailHtml.TryGetImageId(src) is int id
                    && _picture(id) is Picture image)
                {
                    if (_current is null)
                        BeginParagraph(new ParagraphSpec());
                    // Width and height attributes override the picture's stored size, one at a
                    // time. A missing or invalid attribute falls back to the stored value.
                    int w = Dim(t, "width") ?? image.Width;
                    int h = Dim(t, "height") ?? image.Height;

                    var at = _doc.GetRange(_pos, _pos);
                    // The stream is disposed when this block ends, after InsertImage has returned.
                    using var stream = new MemoryStream(image.Bytes);
                    at.InsertImage(w, h, 0, VerticalCharacterAlignment.Baseline, RichEditFormats.ImageToken(id), stream.AsRandomAccessStream());
                    // An inline picture takes up exactly one character position, so _pos moves by
                    // one.
                    _pos++;
                    _currentHasContent = true;
                    // A picture cannot take a breaking-space behind it.
                    _pendingSpace = false;
                }
                break;
        }
    }

    private void End(string name)
    {
        switch (name)
        {
            case "ul":
            case "ol":
                // A close tag with no open list is ignored, so the stack never underflows.
                if (_lists.Count > 0)
                    _lists.Pop();
                break;
            case "li":
            case "div":
            case "p":
                // Closing a block drops any space still pending at its end.
                _pendingSpace = false;
                break;
            case "strong":
            case "b":
            case "em":
            case "i":
            case "u":
            case "a":
            case "span":
            case "h1" or "h2" or "h3":
                PopStyle(name);
                // After a heading closes, a pending space is dropped, the same as for other
                // blocks.
                if (name.StartsWith('h')) _pendingSpace = false;
                break;
        }
    }

    // -- text --------------------------------------------------------------

    /// <summary>Start a new block — a fresh paragraph in RichEdit, so every one takes its own line.</summary>
    /// <remarks>
    ///   A block folds into the previous one as its own empty closing line
    ///   unless it must open a line of its own — which is what <paramref name="force"/> is for.
    /// </remarks>
    private void BeginParagraph(ParagraphSpec spec, bool force = false)
    {
        // A block that is open but has no content yet is replaced rather than ended, so
        // "<div><p>x</p></div>" gives one line, not a blank line followed by "x". The new spec
        // takes over the old start and the last list entry.
        if (_current is not null && !_currentHasContent && !force)
        {
            // An empty block opening inside the previous — just `<div></div>` on
            // its own — is that block's own empty closing line: redo its
            // paragraph rather than writing a line of its own.
            spec.Start = _current.Start;
            _paragraphs[^1] = spec;
            _current = spec;
            return;
        }

        // "\r" is the paragraph separator. It goes in before each new paragraph rather than after
        // each one, so the document never ends on an extra empty paragraph.
        if (_current is not null)
            InsertRaw("\r");

        // The start is taken after the separator, so it points at the first character of the new
        // paragraph.
        spec.Start = _pos;
        _paragraphs.Add(spec);
        _current = spec;
        // The new line starts empty, and a space left pending on the previous line is dropped so
        // it is not carried across the break.
        _currentHasContent = false;
        _pendingSpace = false;
    }

    [GeneratedRegex(@"\s+")]
    private static partial Regex WhitespaceRx();

    private void AppendText(string text)
    {
        // Any run of whitespace, newlines included, becomes one space. For example "a \n\t b"
        // becomes "a b", and a text token made only of whitespace becomes " ".
        string norm = WhitespaceRx().Replace(text, " ");
        if (norm.Length == 0) return;

        // Pure whitespace — inter-block indentation above all else. It must not
        // open a block, because `<html><body>\n<div>` does not spell a blank
        // first line; it spells its indentation.
        if (norm == " ")
        {
            // A lone space only counts as a between-word space after some content.
            if (_current is not null && _currentHasContent && !_pendingSpace)
            {
                _pendingSpace = true;
                _pendingSpaceStyle = Top;
            }
            return;
        }

        if (_current is null)
            BeginParagraph(new ParagraphSpec());

        if (norm.StartsWith(' '))
        {
            // A run's leading space becomes a single pending between-word space,
            // as HTML collapses it.
            if (_currentHasContent && !_pendingSpace)
            {
                _pendingSpace = true;
                _pendingSpaceStyle = Top;
            }
            norm = norm[1..];
        }

        // A trailing space is not written yet. It is kept pending so that a block or heading
        // close, or an image, can drop it. This keeps lines from ending in a space.
        bool trailing = norm.EndsWith(' ');
        if (trailing) norm = norm[..^1];

        if (norm.Length == 0)
        {
            if (_currentHasContent && !_pendingSpace)
            {
                _pendingSpace = true;
                _pendingSpaceStyle = Top;
            }
            return;
        }

        // At most one space is ever pending, so two adjacent runs such as "a " and " b" give "a
        // b", never "a  b".
        if (_pendingSpace)
        {
            int spaceStart = _pos;
            InsertRaw(" ");
            // The breaking space goes in its own run, carrying the style that
            // was open where it was seen.
            ApplyCharStyle(spaceStart, _pos, _pendingSpaceStyle ?? Top);
        }

        int start = _pos;
        InsertRaw(norm);
        ApplyCharStyle(start, _pos, Top);
        _currentHasContent = true;
        // The trailing space takes the style open now, not the style open when the next run
        // arrives. An underline that ends on a space therefore carries on under that space.
        _pendingSpace = trailing;
        _pendingSpaceStyle = Top;
    }

    private void InsertRaw(string text)
    {
        _doc.GetRange(_pos, _pos).SetText(TextSetOptions.None, text);
        _pos += text.Length;
    }

    private void ApplyCharStyle(int start, int end, CharStyle style)
    {
        var range = _doc.GetRange(start, end);
        var format = range.CharacterFormat;
        format.Bold = style.Bold ? FormatEffect.On : FormatEffect.Off;
        format.Italic = style.Italic ? FormatEffect.On : FormatEffect.Off;
        format.Underline = style.Underline ? UnderlineType.Single : UnderlineType.None;
        // A run with no size of its own gets the font size chosen in the UI.
        format.Size = style.Size ?? _defaultSize;

        format.ForegroundColor = style.Color ?? _defaultColor;

        // `ITextRange.Link` takes the link target in quotes.
        if (!string.IsNullOrWhiteSpace(style.Link))
        {
            try
            {
                // If assigning the link throws, the text stays in place with its character
                // formatting but no link.
                range.Link = "\"" + style.Link + "\"";
            }
            catch
            {
                // An edge-case link target the engine refuses to store is
                // simply left as unstyled text.
            }
        }
    }

    private void ApplyParagraph(ParagraphSpec spec)
    {
        // A collapsed range at the paragraph's start is enough to reach that paragraph's format.
        var format = _doc.GetRange(spec.Start, spec.Start).ParagraphFormat;
        if (RichEditFormats.IsList(spec.List))
            RichEditFormats.ApplyList(format, spec.List);
        else
            RichEditFormats.ApplyPlainParagraph(format, spec.Indent);
        format.Alignment = spec.Alignment;
    }

    // -- styles ------------------------------------------------------------

    private CharStyle Top => _styles.Peek();

    private void PushStyle(string tag, CharStyle style)
    {
        _styles.Push(style);
        _styleTags.Push(tag);
    }

    /// <summary>
    ///   Pop the newest style stamped with <paramref name="tag"/> — discarding
    ///   anything opened with another tag meanwhile, so a stray close tag cannot
    ///   unbalance the stack.
    /// </summary>
    private void PopStyle(string tag)
    {
        // A close tag that was never opened leaves the stack untouched. Without this check the
        // loop below would empty the whole stack.
        if (!_styleTags.Contains(tag)) return;
        while (true)
        {
            var popped = _styleTags.Pop();
            _styles.Pop();
            if (popped == tag) break;
            // This stops the loop from popping past the last tagged entry, which also protects the
            // base style underneath.
            if (_styleTags.Count == 0) break;
        }
    }

    // -- css & colour ------------------------------------------------------

    private static Dictionary<string, string> ParseCss(string css)
    {
        var map = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        foreach (var decl in EmailHtml.SanitizeStyle(css).Split(';', StringSplitOptions.RemoveEmptyEntries))
        {
            int colon = decl.IndexOf(':');
            // A declaration with no colon, or one that starts with a colon, is skipped.
            if (colon > 0)
                map[decl[..colon].Trim()] = decl[(colon + 1)..].Trim().ToLowerInvariant();
        }
        return map;
    }

    private static ParagraphAlignment Align(Dictionary<string, string> css)
        => css.TryGetValue("text-align", out var v) ? v switch
        {
            "center" => ParagraphAlignment.Center,
            "right" => ParagraphAlignment.Right,
            "justify" => ParagraphAlignment.Justify,
            _ => ParagraphAlignment.Left,
        } : ParagraphAlignment.Left;

    /// <summary>A length in points — <c>pt</c>, <c>px</c> (0.75 pt) or <c>em</c>.</summary>
    private float? Length(Dictionary<string, string> css, string property)
    {
        if (!css.TryGetValue(property, out var v)) return null;
        static float Num(string s) => float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out var n) ? n : float.NaN;
        // Units become points. "12pt" gives 12. "16px" gives 12. With a default size of 11,
        // "1.5em" gives 16.5. A number with no unit is read as px, so "16" also gives 12.
        float pt = v.EndsWith("pt") ? Num(v[..^2])
            : v.EndsWith("px") ? Num(v[..^2]) * 0.75f
            : v.EndsWith("em") ? Num(v[..^2]) * _defaultSize
            : Num(v) * 0.75f;
        // Text that does not parse becomes NaN. NaN, or any value outside 0 to 200 points, counts
        // as no value, and the caller then falls back.
        return !float.IsNaN(pt) && pt is >= 0 and <= 200 ? pt : null;
    }

    /// <summary>A positive pixel dimension; anything else is ignored.</summary>
    private static int? Dim(Token t, string name)
        => t.Attributes.TryGetValue(name, out var s)
           && int.TryParse(s, NumberStyles.None, CultureInfo.InvariantCulture, out int n)
           && n > 0 ? n : null;

    [GeneratedRegex(@"^rgb\(\s*(\d{1,3})\s*,\s*(\d{1,3})\s*,\s*(\d{1,3})\s*\)$")]
    private static partial Regex RgbRx();

    internal static Color? ParseColor(string value)
    {
        string v = value.Trim();
        if (v.StartsWith('#'))
        {
            string hex = v[1..];
            if (hex.Length == 3)
                hex = string.Concat(hex[0], hex[0], hex[1], hex[1], hex[2], hex[2]);
            return hex.Length == 6 && uint.TryParse(hex, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out uint rgb)
                ? Color.FromArgb(0xFF, (byte)(rgb >> 16), (byte)(rgb >> 8), (byte)rgb)
                : null;
        }

        var m = RgbRx().Match(v);
        if (m.Success)
            return Color.FromArgb(0xFF,
                (byte)Math.Min(255, int.Parse(m.Groups[1].Value, CultureInfo.InvariantCulture)),
                (byte)Math.Min(255, int.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture)),
                (byte)Math.Min(255, int.Parse(m.Groups[3].Value, CultureInfo.InvariantCulture)));

        // Only these names are recognised. Any other value gives null, and the span keeps the
        // colour already in effect.
        return v switch
        {
            "black" => Color.FromArgb(0xFF, 0, 0, 0),
            "red" => Color.FromArgb(0xFF, 0xFF, 0, 0),
            "blue" => Color.FromArgb(0xFF, 0, 0, 0xFF),
            "green" => Color.FromArgb(0xFF, 0, 0x80, 0),
            "gray" or "grey" => Color.FromArgb(0xFF, 0x80, 0x80, 0x80),
            _ => null,
        };
    }

    private sealed record CharStyle(bool Bold, bool Italic, bool Underline, float? Size, Color? Color, string? Link);

    private sealed class ParagraphSpec
    {
        /// <summary>
        /// A character position in the document, set by BeginParagraph. It stays valid because
        /// paragraph formats are applied only after all text is written.
        /// </summary>
        public int Start;
        public MarkerType List = MarkerType.None;
        public ParagraphAlignment Alignment = ParagraphAlignment.Left;
        public float Indent;
    }
}
