namespace Galtaro.Components.Cards;

/// <summary>How tab labels behave when <see cref="SectionCard"/> is too narrow for their full labels.</summary>
public enum SectionCardHeaderFit
{
	/// <summary>Keep each <see cref="SectionCardTab.Header"/> intact.
	/// Tab rows may overflow horizontally.</summary>
	Overflow,

	/// <summary>
	/// Shorten all labels to the same letter count, the largest one that lets the strip fit.
	/// Tabs without an icon keep at least one letter of their <see cref="SectionCardTab.Header"/>.
	/// </summary>
	Abbreviate,
}
