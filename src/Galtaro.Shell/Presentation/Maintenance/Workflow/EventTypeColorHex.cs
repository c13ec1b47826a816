namespace Galtaro.Shell.Presentation.Maintenance.Workflow;

/// <summary>
/// Converts between RGB hex strings (6 chars, optional '#' and alpha prefix)
/// and opaque ARGB ints.
/// </summary>
internal static class EventTypeColorHex
{
	public static int? ToArgb(string hex)
	{
		if (string.IsNullOrWhiteSpace(hex)) return null;
		hex = hex.TrimStart('#');
		// An eight-digit value is treated as AARRGGBB; its leading alpha pair is dropped.
		if (hex.Length == 8) hex = hex[2..];
		if (!int.TryParse(hex, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out var rgb))
			return null;
		// Alpha is always forced to FF, so "80FF0000" gives 0xFFFF0000 (-65536).
		return unchecked((int)0xFF000000 | (rgb & 0xFFFFFF));
	}

	/// <summary>
	/// Alpha is discarded on output; null yields the fallback D3D3D3.
	/// </summary>
	public static string ToHex(int? argb)
		=> argb.HasValue
			? (argb.Value & 0xFFFFFF).ToString("X6", System.Globalization.CultureInfo.InvariantCulture)
			: "D3D3D3";
}
