using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Galtaro.Components.Docking.Controls;

/// <summary>A window's outer bounds in physical screen pixels.</summary>
internal readonly record struct DockWindowBounds(int X, int Y, int Width, int Height);

/// <summary>One item's saved placement in a layout document. Properties left null keep the
/// item's current value when the document is applied.</summary>
internal sealed record DockLayoutRecord(string DockId)
{
	/// <summary>Format version of the document the record was read from.</summary>
	[JsonIgnore]
	public int Version { get; init; } = DockLayoutDocument.CurrentVersion;

	public DockEdge? Edge { get; init; }

	public double? Length { get; init; }

	public bool IsOpen { get; init; } = true;

	public string? TabGroup { get; init; }

	public bool? IsPinned { get; init; }

	public double? SlotWeight { get; init; }

	public DockBand? Band { get; init; }

	public string? LayerGroup { get; init; }

	public bool IsFloating { get; init; }

	public DockWindowBounds? FloatBounds { get; init; }

	public bool IsSelectedTab { get; init; }

	public double? ColumnWeight { get; init; }
}

/// <summary>
/// The serialized layout that <see cref="IDockPersistence"/> stores: a JSON object holding the
/// format version and the items' records in their order.
/// </summary>
internal static class DockLayoutDocument
{
	/// <summary>Version 2 added tab groups and pinning, version 5 layer groups.</summary>
	public const int CurrentVersion = 5;

	private static readonly JsonSerializerOptions Options = new()
	{
		DefaultIgnoreCondition = JsonIgnoreCondition.WhenWritingNull,
		Converters = { new JsonStringEnumConverter() },
	};

	private sealed record Document(int Version, List<DockLayoutRecord> Items);

	public static string Serialize(IEnumerable<DockLayoutRecord> records) =>
		JsonSerializer.Serialize(new Document(CurrentVersion, records.ToList()), Options);

	/// <summary>Each record carries the document's version.</summary>
	public static IReadOnlyList<DockLayoutRecord> Parse(string document)
	{
		var parsed = JsonSerializer.Deserialize<Document>(document, Options);
		if (parsed?.Items is null)
		{
			return Array.Empty<DockLayoutRecord>();
		}

		return parsed.Items
			.Where(r => !string.IsNullOrWhiteSpace(r.DockId))
			.Select(r => r with { Version = parsed.Version })
			.ToList();
	}
}
