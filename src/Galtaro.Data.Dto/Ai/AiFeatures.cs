using System.Linq;

using System;
using System.Collections.Generic;

namespace Galtaro.Data.Dto.Ai;

/// <summary>
/// The slugs for the assistant's lanes, carried on <c>AiCapabilityPayloadDto.DisabledFeatures</c>.
/// </summary>
public static class AiFeatures
{
	/// <summary>
	/// Name of the import mapping feature.
	/// </summary>
	public const string ImportMapping = "import-mapping";


	/// <summary>
	/// Name of the agent feature.
	/// </summary>
	public const string Agent = "agent";


	/// <summary>
	/// Captions, used where one is worth showing. Optional, so the slug stays the fallback — a
	/// lane added before this is maintained does not need an edit to appear.
	/// </summary>
	public static readonly IReadOnlyDictionary<string, string> Names =
		new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
		{
			[ImportMapping] = "Import mapping suggestions",
			[Agent] = "AI agent",
		};


	/// <summary>
	/// The customer's name for <paramref name="feature"/>, or the slug until one exists.
	/// </summary>
	/// <param name="feature">A slug from <see cref="AiFeatures"/>.</param>
	/// <returns>The name for <paramref name="feature"/>, or the input.</returns>
	public static string NameOf(string feature) =>
		Names.TryGetValue(feature, out var name) ? name : feature;


	/// <summary>
	/// Splits a <c>DisabledFeatures</c> value into slugs. Empty when nothing is disabled.
	/// </summary>
	/// <param name="list">The value to split.</param>
	/// <returns>The slugs, or an empty list when <paramref name="list"/> is null or whitespace.</returns>
	public static IReadOnlyList<string> Parse(string? list) =>
		string.IsNullOrWhiteSpace(list)
			? Array.Empty<string>()
			: list.Split([',', ';'], StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
}
