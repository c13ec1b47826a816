using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtaro.Components.Cards;

/// <summary>
/// Input for the tab-header fit calculation: one entry per tab in the strip.
/// </summary>
/// <remarks>
/// For each candidate letter count (longest first) the solver sums the widths of all tab headers
/// and picks the largest count whose total fits in <c>available</c> pixels.
/// Each header is the text from <c>LabelAbbreviation.Abbreviate</c>, kept at one letter or more
/// when the tab has no icon; a tab with an icon may drop to icon only.
/// </remarks>
internal readonly record struct TabHeaderFitEntry(
	string Header,
	bool HasIcon,
	double TextChrome,
	double IconOnlyWidth);

internal static class TabHeaderFitSolver
{
	public static int LargestFittingLetters(
		IReadOnlyList<TabHeaderFitEntry> tabs,
		Func<string, double> measureText,
		double available)
	{
		if (tabs.Count == 0)
			return 0;

		// The loop starts from the longest header, so the first count tried leaves every label at
		// its full length when HeaderAt keeps full text at that count.
		var max = tabs.Max(t => t.Header.Length);

		// The count falls one at a time, and each step measures every tab again. With 6 tabs and a
		// longest label of 20 letters, that is up to 120 measure calls.
		for (var letters = max; letters > 0; letters--)
		{
			if (TotalWidth(tabs, measureText, letters) <= available)
				return letters;
		}

		// A zero return means no letter count fits. HeaderAt still keeps one letter on tabs
		// without an icon, so the strip can stay wider than available.
		return 0;
	}

	public static string HeaderAt(TabHeaderFitEntry tab, int letters) =>
		LabelAbbreviation.Abbreviate(tab.Header, tab.HasIcon ? letters : Math.Max(letters, 1));

	public static double TotalWidth(
		IReadOnlyList<TabHeaderFitEntry> tabs,
		Func<string, double> measureText,
		int letters)
	{
		double sum = 0;

		foreach (var item in tabs)
		{
			var text = HeaderAt(item, letters);
			// An empty header marks an icon-only tab, which uses its fixed IconOnlyWidth and skips
			// text measurement and TextChrome.
			sum += text.Length == 0
				? item.IconOnlyWidth
				: item.TextChrome + measureText(text);
		}

		return sum;
	}
}
