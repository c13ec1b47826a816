using System.Text;

namespace Galtaro.Data.Dto.MessageTemplates;

/// <summary>
/// Backslash escapes in template text: \n is a line break, \t a tab and \\ a backslash.
/// Any other backslash is kept as written.
/// </summary>
public static class TemplateEscapes
{
    public static string Unescape(string text)
    {
        if (text.IndexOf('\\') < 0) return text;
        var sb = new StringBuilder(text.Length);
        for (var i = 0; i < text.Length; i++)
        {
            var c = text[i];
            if (c == '\\' && i + 1 < text.Length)
            {
                var next = text[i + 1];
                var replacement = next switch { 'n' => "\n", 't' => "\t", '\\' => "\\", _ => null };
                if (replacement is not null)
                {
                    sb.Append(replacement);
                    i++;
                    continue;
                }
            }
            sb.Append(c);
        }
        return sb.ToString();
    }
}
