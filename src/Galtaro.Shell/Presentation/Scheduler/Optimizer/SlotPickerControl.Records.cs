/*
 * Holds the slot picker's fixed ghost colour and two private types: a record pairing a slot
 * request with a calendar id, and an immutable option holding an id and a name.
 */
using Galtaro.Shell.Services.Scheduler.Optimizer;

namespace Galtaro.Shell.Presentation.Scheduler.Optimizer;

// The slot picker's ghost colour and two small types.
public sealed partial class SlotPickerControl
{
	private static readonly global::Windows.UI.Color GhostGreen = global::Windows.UI.Color.FromArgb((byte)255, (byte)46, (byte)125, (byte)50);

	private sealed record ResultContext(SlotPickerRequest Request, int CalendarId);

	private sealed class TechOption
	{
		public TechOption(int id, string name)
		{
			Id = id;
			Name = name;
		}
		public int Id { get; }
		public string Name { get; }
	}
}
