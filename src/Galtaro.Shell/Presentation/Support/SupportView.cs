/*
 * Declares a source-generated JSON context for strings, plus knowledge-base records: a category
 * whose Glyph derives from its Icon, and a category grouped with its article rows.
 */
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace Galtaro.Shell.Presentation.Support;

// A source-generated serializer context for string payloads.
[JsonSerializable(typeof(string))]
internal sealed partial class SupportGuideFragmentJsonContext : JsonSerializerContext;

public sealed record SupportKbCategory(string Name, string Icon, string Description)
{
	/// <summary>
	/// Recomputed from Icon on every read; nothing is cached.
	/// </summary>
	public string Glyph => SupportKbCategories.Glyph(Icon);
}

public sealed record SupportKbCategoryGroup(
	SupportKbCategory Category,
	IReadOnlyList<SupportArticleRow> Rows);
