namespace Galtaro.Shell.Presentation.Maintenance.Workflow;
/// <summary>
/// Curated palettes for the location's event colors, covering many different
/// hue families so the operator has plenty of distinct colors to pick from.
/// </summary>
public static class EventColorPalettes
{
	/// <summary>
	/// Palettes are offered in this order. Entries are six hex digits with no '#', the form
	/// EventTypeColorHex.ToArgb accepts. Most palettes hold ten colours; Prairie holds twelve, so
	/// code should not assume a fixed count per palette.
	/// </summary>
	public static IReadOnlyList<EventColorPalette> All { get; } =
	[
		// Rainbow: bright hues across the wheel.
		new EventColorPalette("Rainbow",
		[
			"E6194B", "F58231", "FFE119", "3CB44B", "4363D8",
			"911EB4", "42D4F4", "F032E6", "9A6324", "469990"
		]),

		// Pastels: soft, light tones — easy to read behind dark text.
		new EventColorPalette("Pastels",
		[
			"FFB3BA", "FFD8B1", "FFFFB5", "BFFCC6", "B5E0FF",
			"C9C0FF", "E0BBE4", "FFC9DE", "C4FAF8", "D5F4A3"
		]),

		// Sunset: warm reds, oranges, pinks and dusky purples.
		new EventColorPalette("Sunset",
		[
			"FF6B6B", "FF8E72", "FFA94D", "FFD166", "F4845F",
			"E15F8A", "C9436F", "9C4F7C", "7D5BA6", "5C4D7D"
		]),

		// Ocean: cool blues, teals and seafoam.
		new EventColorPalette("Ocean",
		[
			"05668D", "028090", "00A896", "02C39A", "4CC9F0",
			"4895EF", "4361EE", "3A0CA3", "90E0EF", "48CAE4"
		]),

		// Earth: browns, taupes and muted sage tones.
		new EventColorPalette("Earth",
		[
			"7F5539", "9C6644", "B08968", "DDB892", "6B705C",
			"A5A58D", "B7B7A4", "7C6A52", "8A817C", "A68A64"
		]),

		// Vibrant: saturated, energetic mix (magentas, oranges, electric blue).
		new EventColorPalette("Vibrant",
		[
			"FF006E", "FB5607", "FFBE0B", "8338EC", "3A86FF",
			"06D6A0", "EF476F", "118AB2", "F15BB5", "00BBF9"
		]),

		// Prairie: cornflower blues and warm earth tones for a sunlit, open-air palette.
		new EventColorPalette("Prairie",
		[
			"6495ED", "C16A43", "D2B48C", "4F7CD4", "EADBC2",
			"3A5FB0", "A8572F", "C2A878", "7D9BD1", "B49A6E",
			"A7C3F0", "DAC8A6"
		])
	];
}
