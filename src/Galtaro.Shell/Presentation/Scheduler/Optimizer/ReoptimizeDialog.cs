/*
 * Builds a modal ContentDialog that asks the tenant scheduler API for cheaper-driving moves on one
 * calendar, lists the returned moves as checkboxes, and sends the checked ones back to be applied.
 * ShowAsync builds every control locally. The Find handler fills the shared rows list,
 * RefreshPrimary keeps the Apply button and note in step with the checked rows, and the
 * PrimaryButtonClick handler reads rows and sets the moved list that ShowAsync returns once the
 * dialog closes. Apply stays disabled until a Find run has produced at least one move.
 */
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using System.Linq;
using Windows.Foundation;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Scheduler;
using Galtaro.Shell.Helpers;

namespace Galtaro.Shell.Presentation.Scheduler.Optimizer;

/// <summary>
/// Asks a tenant what several days of a calendar could be made to cost less driving with, shows the
/// moves it found one by one, and applies whichever ones the office signed off on. The optimizer lives
/// behind the tenant's API; the client only shows its answer.
/// </summary>
public static class ReoptimizeDialog
{
	/// <summary>
	/// Opens the dialog. The result is the events that were actually moved — empty when the office
	/// backed out, cancelled, or when nothing was moving to be done in the first place.
	/// </summary>
	public static async Task<IReadOnlyList<int>> ShowAsync(XamlRoot? xamlRoot, IGaltaroClient? client, Scope scope)
	{
		// Without a scheduler API or a XamlRoot, no dialog is shown and an empty list is returned.
		var api = client?.GaltaroTenant?.Scheduler;
		if (api is null || xamlRoot is null)
		{
			return Array.Empty<int>();
		}

		// Captured by the apply handler and replaced only on a successful apply, so it stays empty
		// after Close, a failed apply or a dialog that never opened.
		IReadOnlyList<int> moved = Array.Empty<int>();
		// Pairs each move checkbox with the move it stands for. Written by the Find handler and
		// read by RefreshPrimary and the apply handler.
		var rows = new List<(CheckBox Check, ReoptimizeMoveDto Move)>();

		var intro = new TextBlock
		{
			Text = "Finds appointments on " + scope.CalendarName + " that cost less driving with another tech who holds the skills their Event Type requires, or at another time, within each appointment's Flexibility. Nothing changes until you apply.",
			TextWrapping = TextWrapping.Wrap,
			Opacity = 0.8,
		};

		// A past scope day is raised to today so the start date matches MinDate. For example, a
		// scope day of yesterday opens on today.
		var date = new CalendarDatePicker
		{
			Header = "Starting",
			Date = new DateTimeOffset(scope.Day.Date < DateTime.Today ? DateTime.Today : scope.Day.Date),
			MinDate = new DateTimeOffset(DateTime.Today),
		};
		AutomationProperties.SetAutomationId(date, "ReoptimizeStartDate");

		var days = new NumberBox
		{
			Header = "Days",
			Value = 1,
			Minimum = 1,
			Maximum = 7,
			SmallChange = 1,
			SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Compact,
			MinWidth = 90,
		};
		AutomationProperties.SetAutomationId(days, "ReoptimizeDays");

		var minSaving = new NumberBox
		{
			Header = "Minimum saving (min)",
			Value = 5,
			Minimum = 0,
			Maximum = 120,
			SmallChange = 1,
			SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Compact,
			MinWidth = 150,
		};
		AutomationProperties.SetAutomationId(minSaving, "ReoptimizeMinSaving");

		var find = new Button
		{
			Content = "Find savings",
			VerticalAlignment = VerticalAlignment.Bottom,
		};
		AutomationProperties.SetAutomationId(find, "ReoptimizeFindButton");

		// Shown and pre-checked only when the scope carries at least one checked resource id. A
		// null or empty collection hides it.
		var checkedOnly = new CheckBox
		{
			Content = "Only the resources checked on the scheduler",
			IsChecked = scope.CheckedResourceIds is { Count: > 0 },
			Visibility = scope.CheckedResourceIds is { Count: > 0 } ? Visibility.Visible : Visibility.Collapsed,
		};

		var busy = new ProgressRing { IsActive = false, Width = 24, Height = 24, HorizontalAlignment = HorizontalAlignment.Left };
		var status = new TextBlock { TextWrapping = TextWrapping.Wrap };
		AutomationProperties.SetAutomationId(status, "ReoptimizeStatus");
		var summary = new TextBlock { TextWrapping = TextWrapping.Wrap, FontWeight = FontWeights.SemiBold };
		AutomationProperties.SetAutomationId(summary, "ReoptimizeSummary");
		var list = new StackPanel { Spacing = 6 };
		AutomationProperties.SetAutomationId(list, "ReoptimizeMoves");
		var scroller = new ScrollViewer
		{
			Content = list,
			MaxHeight = 420,
			VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
			Visibility = Visibility.Collapsed,
		};

		var criteria = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 12 };
		criteria.Children.Add(date);
		criteria.Children.Add(days);
		criteria.Children.Add(minSaving);
		criteria.Children.Add(find);

		var panel = new StackPanel { Spacing = 12, MinWidth = 640 };
		panel.Children.Add(intro);
		panel.Children.Add(criteria);
		panel.Children.Add(checkedOnly);
		panel.Children.Add(busy);
		panel.Children.Add(status);
		panel.Children.Add(summary);
		panel.Children.Add(scroller);

		var dialog = new ContentDialog
		{
			Title = "Re-optimize the schedule",
			Content = panel,
			PrimaryButtonText = "Apply",
			IsPrimaryButtonEnabled = false,
			CloseButtonText = "Close",
			DefaultButton = ContentDialogButton.Close,
			XamlRoot = xamlRoot,
		};
		ContentDialogStyleHelper.ApplyDefaultStyle(dialog);
		// Raises the dialog's maximum width so the 640-wide panel and the move list fit.
		dialog.Resources["ContentDialogMaxWidth"] = 900.0;

		var partialNote = new TextBlock
		{
			Text = "The totals above assume every move. Each move was found on the schedule as changed by the ones above it, so leaving one out can make a later one no longer fit; Apply checks and says which.",
			TextWrapping = TextWrapping.Wrap,
			Opacity = 0.8,
			FontSize = 12,
			Visibility = Visibility.Collapsed,
		};
		AutomationProperties.SetAutomationId(partialNote, "ReoptimizePartialNote");
		// Puts the note directly above the move list, below the summary.
		panel.Children.Insert(panel.Children.IndexOf(scroller), partialNote);

		// Counts the checked rows. With 3 rows and 2 checked, the button reads "Apply 2 moves", is
		// enabled, and the partial note shows. With all 3 checked the note hides. With none
		// checked the button is disabled.
		void RefreshPrimary()
		{
			var chosen = rows.Count(r => r.Check.IsChecked == true);
			dialog.IsPrimaryButtonEnabled = chosen > 0;
			dialog.PrimaryButtonText = chosen == 1 ? "Apply 1 move" : $"Apply {chosen} moves";
			partialNote.Visibility = chosen > 0 && chosen < rows.Count ? Visibility.Visible : Visibility.Collapsed;
		}

		find.Click += async (_, _) =>
		{
			// Disables Find during a run and clears the previous moves first, so a stale list
			// can't be applied while a new search runs.
			find.IsEnabled = false;
			busy.IsActive = true;
			status.Text = "Working out the drives…";
			summary.Text = string.Empty;
			list.Children.Clear();
			rows.Clear();
			scroller.Visibility = Visibility.Collapsed;
			RefreshPrimary();

			try
			{
				// A cleared NumberBox yields NaN, which falls back to 1 day or 5 minutes. Other
				// values are truncated by the int cast. ResourceIds is left null unless the filter
				// box is checked and the scope has ids.
				var request = new ReoptimizeRequestDto
				{
					CalendarId = scope.CalendarId,
					StartDate = DateOnly.FromDateTime((date.Date ?? DateTimeOffset.Now).Date),
					Days = double.IsNaN(days.Value) ? 1 : (int)days.Value,
					MinimumSavingMinutes = double.IsNaN(minSaving.Value) ? 5 : (int)minSaving.Value,
					ResourceIds = checkedOnly.IsChecked == true && scope.CheckedResourceIds is not null
						? scope.CheckedResourceIds.ToList() : null,
				};

				var result = await api.ReoptimizeAsync(request);
				// With no response the list stays empty, so Apply remains disabled.
				if (result is null)
				{
					status.Text = "The optimizer returned no response.";
					return;
				}

				status.Text = Describe(result);
				if (result.Moves.Count == 0)
				{
					return;
				}

				// The saving is before minus after. For example, 180 → 150 minutes shows "saves
				// 30".
				summary.Text =
					$"Driving {result.DriveMinutesBefore} → {result.DriveMinutesAfter} min " +
					$"(saves {result.DriveMinutesBefore - result.DriveMinutesAfter}), " +
					$"{result.MilesBefore:0.#} → {result.MilesAfter:0.#} mi, if every move below is applied.";

				// Every move starts checked, and each click re-runs RefreshPrimary to update the
				// button and note.
				foreach (var move in result.Moves)
				{
					var check = new CheckBox
					{
						IsChecked = true,
						Content = MoveContent(move),
						MinWidth = 0,
					};
					AutomationProperties.SetAutomationId(check, $"ReoptimizeMove_{move.EventId}");
					check.Click += (_, _) => RefreshPrimary();
					rows.Add((check, move));
					list.Children.Add(check);
				}

				scroller.Visibility = Visibility.Visible;
				RefreshPrimary();
			}
			catch (Exception ex)
			{
				// Any failure is reported in the status line. The finally block still stops the
				// ring and re-enables Find.
				status.Text = "Couldn't re-optimize: " + ex.Message;
			}
			finally
			{
				busy.IsActive = false;
				find.IsEnabled = true;
			}
		};

		dialog.PrimaryButtonClick += async (_, args) =>
		{
			// The deferral holds the dialog open while the apply call is awaited. Completing it in
			// finally ends the wait on every path.
			var deferral = args.GetDeferral();
			try
			{
				var chosen = rows.Where(r => r.Check.IsChecked == true).Select(r => r.Move).ToList();
				// Cancel keeps the dialog open. Normally this can't happen, because the button is
				// disabled when nothing is checked.
				if (chosen.Count == 0)
				{
					args.Cancel = true;
					return;
				}

				busy.IsActive = true;
				status.Text = chosen.Count == 1 ? "Moving 1 appointment…" : $"Moving {chosen.Count} appointments…";

				var result = await api.ApplyReoptimizeAsync(new ReoptimizeApplyRequestDto
				{
					CalendarId = scope.CalendarId,
					Moves = chosen,
				});

				// Only a successful result records the moved ids and lets the dialog close.
				if (result is not null && result.Success)
				{
					moved = result.MovedEventIds;
					return;
				}

				// On failure the dialog stays open with the server's message or a default one.
				args.Cancel = true;
				status.Text = (result?.Message ?? "The moves couldn't be applied.") + " Nothing was changed.";
			}
			catch (Exception ex)
			{
				args.Cancel = true;
				status.Text = "Couldn't apply the moves: " + ex.Message + " Nothing was changed.";
			}
			finally
			{
				busy.IsActive = false;
				deferral.Complete();
			}
		};

		try
		{
			// A failure to show is swallowed, so the caller simply gets the empty list.
			await dialog.ShowAsync();
		}
		catch
		{
			// Nothing to report from a dialog that couldn't be shown.
		}

		return moved;
	}

	private static string Describe(ReoptimizeResponseDto result)
	{
		// A one-day search reads like "Mon 3/4", and a longer one as a range like "Mon 3/4 – Wed
		// 3/6".
		var window = result.SearchedFrom == result.SearchedThrough
			? $"{result.SearchedFrom:ddd M/d}"
			: $"{result.SearchedFrom:ddd M/d} – {result.SearchedThrough:ddd M/d}";

		// With no moves, the server's message replaces the default text. With moves, it is
		// appended after the count.
		var text = result.Moves.Count switch
		{
			0 => result.Message ?? $"No move saves enough driving on {window}.",
			1 => $"1 move found on {window} ({result.AppointmentsConsidered} appointments looked at).",
			_ => $"{result.Moves.Count} moves found on {window} ({result.AppointmentsConsidered} appointments looked at).",
		};

		if (result.Moves.Count > 0 && !string.IsNullOrWhiteSpace(result.Message))
		{
			text += " " + result.Message;
		}

		// The lookup-limit note takes precedence, so at most one estimate note is added.
		if (result.LookupCapReached)
		{
			text += " The Google lookup limit for one run was reached, so some drives are straight-line estimates.";
		}
		else if (result.RoutingDegraded)
		{
			text += " Some drives are straight-line estimates (routing didn't answer).";
		}

		return text;
	}

	private static StackPanel MoveContent(ReoptimizeMoveDto move)
	{
		// The destination leaves out the resource name when the tech is unchanged and the date
		// when the day is unchanged. A same-tech, same-day move shows only the new time, such as
		// "2:30 PM".
		var sameResource = move.FromResourceId == move.ToResourceId;
		var sameDay = move.FromStart.Date == move.ToStart.Date;
		var to = (sameResource ? string.Empty : move.ToResourceName + ", ")
			+ (sameDay ? $"{move.ToStart:h:mm tt}" : $"{move.ToStart:ddd M/d h:mm tt}");

		var panel = new StackPanel { Spacing = 1 };
		panel.Children.Add(new TextBlock { Text = move.EventName, FontWeight = FontWeights.SemiBold, TextWrapping = TextWrapping.Wrap });
		panel.Children.Add(new TextBlock
		{
			Text = $"{move.FromResourceName}, {move.FromStart:ddd M/d h:mm tt}  →  {to}",
			TextWrapping = TextWrapping.Wrap,
		});
		panel.Children.Add(new TextBlock
		{
			Text = $"Saves {move.SavedDriveMinutes} min, {move.SavedMiles:0.#} mi  ·  Flexibility: {FlexibilityOptimizerRules.Label(move.Rule)}",
			Opacity = 0.7,
			FontSize = 12,
			TextWrapping = TextWrapping.Wrap,
		});
		return panel;
	}

	/// <summary>
	/// Carries the calendar, the day the scheduler was showing, and the resource ids checked there.
	/// A null or empty CheckedResourceIds hides the filter checkbox.
	/// </summary>
	public sealed record Scope(int CalendarId, string CalendarName, DateTime Day, IReadOnlyCollection<int>? CheckedResourceIds);
}
