namespace Galtaro.Shell.Presentation.Support;

/// <summary>
/// The glyph shown for a knowledge-base section's icon name (one of
/// <see cref="Galtaro.Data.Dto.KnowledgeBase.KnowledgeBaseSectionDto.Icons"/>), for
/// <see cref="SupportKbCategory.Glyph"/>, in the way the report landing maps its category icons.
/// </summary>
public static class SupportKbCategories
{
    private const string DefaultGlyph = "\uE8A5";

    private static readonly Dictionary<string, string> Glyphs = new(StringComparer.OrdinalIgnoreCase)
    {
        ["start"] = "\uE7E8", ["customers"] = "\uE716", ["orders"] = "\uE7BF", ["inventory"] = "\uE7B8",
        ["scheduling"] = "\uE787", ["messaging"] = "\uE8BD", ["security"] = "\uE72E", ["billing"] = "\uE8C7",
        ["reports"] = "\uE9D2", ["settings"] = "\uE713", ["mobile"] = "\uE8EA", ["help"] = "\uE897",
        ["general"] = DefaultGlyph,
    };

    /// <summary>An unknown, null or blank icon falls back to the general glyph.</summary>
    public static string Glyph(string? icon)
        => icon != null && Glyphs.TryGetValue(icon.Trim(), out var glyph) ? glyph : DefaultGlyph;
}
