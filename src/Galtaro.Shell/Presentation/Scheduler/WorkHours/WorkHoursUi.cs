using System.Globalization;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Components.Primitives;
using Galtaro.Data.Dto.Scheduler;
using Galtaro.Data.Dto.Security;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Permissions;

namespace Galtaro.Shell.Presentation.Scheduler.WorkHours;

/// <summary>
/// Shared rules and small helpers for the Work Hours UI.
/// </summary>
internal static class WorkHoursUi
{
	/// <summary>
	/// Whether this user may edit Work Hours. False when no service provider or
	/// permission service is available.
	/// </summary>
	public static bool CanEdit()
	{
		IServiceProvider serviceProvider = ServiceLocator.ServiceProvider;
		// The "== true" turns a missing provider, missing service or null result into false rather
		// than throwing.
		return serviceProvider?.GetService<IPermissionService>()?.HasPermission(PermissionEnum.WorkHoursEdit) == true;
	}

	/// <summary>The work editor's shown time style, like 9:00 AM.</summary>
	public static string Time(TimeOnly t)
	{
		return t.ToString("t", CultureInfo.CurrentCulture);
	}

	/// <summary>A compact two-time range.</summary>
	public static string Range(TimeOnly start, TimeOnly end)
	{
		return Time(start) + "–" + Time(end);
	}

	/// <summary>Full day name for a 0=Sunday..6=Saturday day-of-week number.</summary>
	public static string DayName(int dayOfWeek)
	{
		// The cast relies on the 0=Sunday numbering matching DayOfWeek; values outside 0..6 are
		// passed through unchecked.
		return CultureInfo.CurrentCulture.DateTimeFormat.GetDayName((DayOfWeek)dayOfWeek);
	}

	/// <summary>Three-letter day name, for compact lists.</summary>
	public static string ShortDayName(int dayOfWeek)
	{
		return CultureInfo.CurrentCulture.DateTimeFormat.GetAbbreviatedDayName((DayOfWeek)dayOfWeek);
	}

	/// <summary>
	/// Compact day-of-week display, ordered from Sunday to Saturday.
	/// </summary>
	public static string Days(IEnumerable<int> days)
	{
		// Combine runs of consecutive days into en-dash ranges (Mon–Sat).
		List<int> numbers = days.Distinct().Order().ToList();
		// An empty set, or one that held only duplicates of nothing, shows a fixed text instead of
		// an empty string.
		if (numbers.Count == 0)
			return "no days";

		var runs = new List<string>();
		int start = numbers[0], end = start;
		// The int.MaxValue sentinel is never end + 1 (days are 0..6), so the last run is always
		// flushed inside the loop. For 1,2,3,5 this gives Mon–Wed, Fri.
		foreach (int d in numbers.Skip(1).Append(int.MaxValue))
		{
			// Only an exact successor extends a run; Saturday and Sunday are not joined across the
			// week boundary, so 0 and 6 stay separate runs.
			if (d == end + 1)
				end = d;
			else
			{
				runs.Add(start == end ? ShortDayName(start) : ShortDayName(start) + "–" + ShortDayName(end));
				start = end = d;
			}
		}

		return string.Join(", ", runs);
	}

	/// <summary>
	/// A TypeableTimeBox for one editor of the card: sized, aligned and
	/// automation-tagged. Committing calls back with the box's time.
	/// </summary>
	public static TypeableTimeBox TimeBox(TimeOnly? value, string automationId, string name, Action<TimeOnly?> committed)
	{
		var box = new TypeableTimeBox
		{
			Time = value,
			Width = 120,
			VerticalAlignment = VerticalAlignment.Center,
		};
		AutomationProperties.SetAutomationId(box, automationId);
		AutomationProperties.SetName(box, name);
		// The callback runs on every commit, including a null time from a cleared box.
		box.TimeCommitted += (_, t) => committed(t);
		return box;
	}

	/// <summary>
	/// A client-address ComboBox over the supplied options: one leading item for no
	/// address (nullLabel, tag null), the options next, then an orphaned saved id if
	/// the set didn't include it. Every item's tag is the entity-address id, so
	/// Selected reads the picked id straight off the box.
	/// </summary>
	public static ComboBox AddressBox(IReadOnlyList<WorkHoursAddressOptionDto> options, int? selected, string nullLabel, string automationId, string name, Action<int?> changed)
	{
		var box = new ComboBox
		{
			Width = 210,
			HorizontalAlignment = HorizontalAlignment.Stretch,
			VerticalAlignment = VerticalAlignment.Center,
		};
		AutomationProperties.SetAutomationId(box, automationId);
		AutomationProperties.SetName(box, name);

		box.Items.Add(new ComboBoxItem { Content = nullLabel, Tag = null });
		foreach (WorkHoursAddressOptionDto option in options)
		{
			// Options owned by "Tech" show only their label; others are prefixed with the owner so
			// same-named addresses stay distinguishable.
			string label = option.Owner == "Tech" ? option.Label : option.Owner + " – " + option.Label;
			if (!option.HasLocation)
				label += " (no map location)";
			var item = new ComboBoxItem { Content = label, Tag = option.EntityAddressId };
			ToolTipService.SetToolTip(item, label); // same text as the item, in case it truncates
			box.Items.Add(item);
		}

		// Keep a saved pick that isn't in the list, shown plainly rather than dropped.
		if (selected is int id && options.All(o => o.EntityAddressId != id))
			box.Items.Add(new ComboBoxItem { Content = $"Address #{id} (not found)", Tag = id });

		// Tags are boxed ints, so Equals compares values; a null selected matches the leading
		// item's null tag. The fallback to the first item covers no match.
		box.SelectedItem = box.Items.OfType<ComboBoxItem>().FirstOrDefault(i => Equals(i.Tag, selected)) ?? box.Items[0];
		// Subscribed after the initial selection so building the box does not raise a change back
		// to the caller.
		box.SelectionChanged += (_, _) => changed(Selected(box));
		return box;
	}

	/// <summary>The entity-address id a client-address box currently has picked (null for the leading "none" item).</summary>
	public static int? Selected(ComboBox box)
	{
		// The "as int?" cast yields null both for the none item and for any item whose tag is not
		// an int.
		return (box.SelectedItem as ComboBoxItem)?.Tag as int?;
	}

	/// <summary>A wrapping caption for a card row.</summary>
	public static TextBlock Label(string text, bool muted = false)
	{
		return new TextBlock
		{
			Text = text,
			VerticalAlignment = VerticalAlignment.Center,
			TextWrapping = TextWrapping.Wrap,
			Style = (Style)Microsoft.UI.Xaml.Application.Current.Resources[muted ? "GaltaroSupportingTextStyle" : "GaltaroBodyTextStyle"],
		};
	}

	/// <summary>
	/// A dismissive dialog for the card's errors, shown with the shared themed
	/// dialog style.
	/// </summary>
	public static async Task ShowMessageAsync(XamlRoot xamlRoot, string title, string message)
	{
		var dialog = new ContentDialog
		{
			Title = title,
			Content = message,
			CloseButtonText = "OK",
			XamlRoot = xamlRoot
		};
		ContentDialogStyleHelper.ApplyDefaultStyle(dialog);
		await dialog.ShowAsync();
	}
}
