/*
 * Backs the opportunity dialog. It builds the move buttons, the stage history and the
 * attached-item rows from server DTO lists. It enables the primary button by comparing a signature
 * of the edit fields with _baseline, and it sends save, move and delete requests through the
 * tenant client. _busy, set through SetBusy, blocks re-entry while a request runs. _loading stops
 * load-time selections from counting as edits. A successful move replaces _opp, calls ApplyStage,
 * then awaits LoadSectionsAsync. Changed records that the server state was altered, and
 * _goToEntityId records a requested jump to the customer.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Pipelines;

namespace Galtaro.Shell.Presentation.Opportunities;

/// <summary>
/// The opportunity card: edit the fields, move the pipeline stage, read what
/// happened, see what's attached.
/// </summary>
public sealed partial class OpportunityEditorDialog : ContentDialog
{
	/// <summary>
	/// Rebuilds the move panel from nothing on each call. The list is kept in _moveOptions so
	/// MoveAsync can look up the clicked target's cancel reasons. A move with missing fields still
	/// gets a row, but its button is disabled and the row explains what is missing.
	/// </summary>
	private void BuildMoves(List<OpportunityMoveOptionDto> options)
	{
		MovePanel.Children.Clear();
		// An empty list shows the "no moves" text, and because Any is false on an empty list, the
		// note box is hidden as well.
		NoMovesText.Visibility = options.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
		// Transition notes are only meaningful on a menu that has moves.
		MoveNoteBox.Visibility = options.Any(o => o.MissingFields.Count == 0)
			? Visibility.Visible : Visibility.Collapsed;
		_moveOptions = options;

		// A target that collects a cancel reason shows one shared reason box,
		// labelled for the first such available move.
		var reasonLeg = options.FirstOrDefault(o => o.CancelReasons.Count > 0
			&& o.MissingFields.Count == 0);
		// Only the first available move that collects reasons supplies the list and the label. Any
		// later such target shares this same box.
		CancelReasonBox.Visibility = reasonLeg == null ? Visibility.Collapsed : Visibility.Visible;
		CancelReasonBox.ItemsSource = reasonLeg?.CancelReasons;
		// Clearing the selection keeps a reason picked for an earlier menu from being sent with
		// the next move.
		CancelReasonBox.SelectedItem = null;
		if (reasonLeg != null)
		{
			CancelReasonLabel.Text = $"{OpportunityUi.ProviderWords(reasonLeg.CancelProvider)} reason (for {reasonLeg.StageName})";
		}

		foreach (var option in options)
		{
			var missing = option.MissingFields.Count > 0;
			var moveButton = new Button
			{
				Content = OpportunityUi.MoveLabel(option, _opp.PipelineName),
				IsEnabled = !missing,
				MinWidth = 140,
				HorizontalContentAlignment = HorizontalAlignment.Left
			};
			// One automation id per move button, keyed by the target stage.
			AutomationProperties.SetAutomationId(moveButton, $"OppDialogMove_{option.ToStageId}");
			var toStageId = option.ToStageId;
			// The handler captures only the target stage id. MoveAsync returns at once while _busy
			// is set, so clicks during a running request do nothing.
			moveButton.Click += async (_, _) => await MoveAsync(toStageId);

			var row = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
			row.Children.Add(moveButton);
			if (missing)
			{
				var missingText = OpportunityUi.MissingText(option);
				// The explanation appears twice, as a tooltip on the whole row and as a wrapped
				// caption beside the disabled button.
				ToolTipService.SetToolTip(row, missingText);
				row.Children.Add(new TextBlock
				{
					Text = missingText,
					Style = OpportunityUi.Res<Style>("GaltaroCaptionTextStyle"),
					VerticalAlignment = VerticalAlignment.Center,
					TextWrapping = TextWrapping.Wrap,
					MaxWidth = 240
				});
			}
			else if (!string.IsNullOrWhiteSpace(option.TransitionName))
			{
				ToolTipService.SetToolTip(moveButton, option.TransitionName);
			}
			MovePanel.Children.Add(row);
		}
	}

	/// <summary>
	/// Shows a placeholder line when the list is empty. Otherwise it lists entries newest first,
	/// and entries with the same CreateTime are ordered by the higher Id first.
	/// </summary>
	private void BuildHistory(List<OpportunityStageHistoryDto> history)
	{
		HistoryPanel.Children.Clear();
		if (history.Count == 0)
		{
			HistoryPanel.Children.Add(new TextBlock
			{
				Text = "No history yet.",
				Style = OpportunityUi.Res<Style>("GaltaroSubtleTextStyle")
			});
			return;
		}

		foreach (var entry in history.OrderByDescending(h => h.CreateTime).ThenByDescending(h => h.Id))
		{
			var name = FormatStage(entry.ToPipelineName, entry.ToStageName);
			// A null FromStageId marks the first entry, which shows only the stage it reached.
			var from = entry.FromStageId == null ? null : FormatStage(entry.FromPipelineName, entry.FromStageName);
			// Equal from and to stages count as a pause. For example, stage 5 to stage 5 shows
			// just the stage name and "Pause" in place of the trigger words.
			var isPause = entry.FromStageId == entry.ToStageId;
			var detail = new List<string> { isPause ? "Pause" : OpportunityUi.TriggerWords(entry.TriggerType) };
			if (!string.IsNullOrWhiteSpace(entry.TransitionName)) detail.Add(entry.TransitionName);
			if (!string.IsNullOrWhiteSpace(entry.UserName)) detail.Add(entry.UserName);
			// Detail parts are joined with " · ", and blank transition or user names are skipped.
			// The time uses the current culture's short date and time.
			detail.Add(entry.CreateTime.ToString("g", CultureInfo.CurrentCulture));

			var line = new StackPanel { Spacing = 1 };
			line.Children.Add(new TextBlock
			{
				Text = from == null || isPause ? name : from + " → " + name,
				Style = OpportunityUi.Res<Style>("GaltaroBodyTextStyle"),
				FontWeight = FontWeights.SemiBold,
				TextWrapping = TextWrapping.Wrap
			});
			line.Children.Add(new TextBlock
			{
				Text = string.Join(" · ", detail),
				Style = OpportunityUi.Res<Style>("GaltaroCaptionTextStyle"),
				TextWrapping = TextWrapping.Wrap
			});
			if (!string.IsNullOrWhiteSpace(entry.Note))
			{
				line.Children.Add(new TextBlock
				{
					Text = entry.Note,
					Style = OpportunityUi.Res<Style>("GaltaroSupportingTextStyle"),
					TextWrapping = TextWrapping.Wrap
				});
			}
			HistoryPanel.Children.Add(new Border
			{
				Style = OpportunityUi.Res<Style>("GaltaroListRowBorderStyle"),
				Child = line
			});
		}
	}

	private void BuildLinks(List<OpportunityLinkDto> links)
	{
		LinksPanel.Children.Clear();
		var hasLinks = links.Count > 0;
		// The header and the panel collapse together when there are no links.
		LinksHeader.Visibility = hasLinks ? Visibility.Visible : Visibility.Collapsed;
		LinksPanel.Visibility = hasLinks ? Visibility.Visible : Visibility.Collapsed;
		foreach (var link in links)
		{
			// A checklist reads as its title; other attached items use the generic
			// "Kind: subject" line. The date, when there is one, sits at the right edge.
			var grid = new Grid { ColumnSpacing = 8 };
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
			var what = new TextBlock
			{
				Text = link.LinkType is OpportunityLinkTypeEnum.Checklist or OpportunityLinkTypeEnum.ChecklistItem
					&& !string.IsNullOrWhiteSpace(link.Title)
					? link.Title
					: string.IsNullOrWhiteSpace(link.Title)
						? $"{link.LinkType} {link.SourceId}"
						: $"{link.LinkType}: {link.Title}",
				Style = OpportunityUi.Res<Style>("GaltaroBodyTextStyle"),
				TextTrimming = TextTrimming.CharacterEllipsis
			};
			grid.Children.Add(what);
			if (link.Date is { } start)
			{
				var when = new TextBlock
				{
					Text = start.ToString("d", CultureInfo.CurrentCulture),
					Style = OpportunityUi.Res<Style>("GaltaroCaptionTextStyle"),
					VerticalAlignment = VerticalAlignment.Center
				};
				// The date goes in the auto-width column 1, and column 0 takes the remaining width
				// and trims long text with an ellipsis.
				Grid.SetColumn(when, 1);
				grid.Children.Add(when);
			}
			LinksPanel.Children.Add(new Border
			{
				Style = OpportunityUi.Res<Style>("GaltaroListRowBorderStyle"),
				Child = grid
			});
		}
	}

	private decimal? CurrentValue()
	{
		// An empty NumberBox sits at NaN, which means "no value".
		if (double.IsNaN(ValueBox.Value)) return null;
		// Rounds to two places with decimal.Round's default to-even rule, so 12.345 becomes 12.34
		// and 12.355 becomes 12.36.
		return decimal.Round((decimal)ValueBox.Value, 2);
	}

	/// <summary>
	/// Only the date part of the picked value is kept.
	/// </summary>
	private DateOnly? CurrentCloseDate()
		=> CloseDatePicker.Date is { } d ? DateOnly.FromDateTime(d.Date) : null;

	/// <summary>
	/// Trimmed field values are joined with "|" and compared with _baseline, so added leading or
	/// trailing spaces do not count as an edit. A value of 1500 and no close date gives
	/// "Name|1500||Source|Notes".
	/// </summary>
	private string CurrentSignature()
		=> string.Join("|",
			NameBox.Text.Trim(),
			CurrentValue()?.ToString(CultureInfo.InvariantCulture) ?? string.Empty,
			CurrentCloseDate()?.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) ?? string.Empty,
			SourceBox.Text.Trim(),
			NotesBox.Text.Trim());

	private void RecomputePrimary()
	{
		if (_loading) return; // SetInitial's selections are load artifacts, not edits
		var hasName = !string.IsNullOrWhiteSpace(NameBox.Text);
		// Any busy state or blank name disables the button. On create, a selected pipeline is also
		// required; on edit, the signature must differ from the baseline.
		IsPrimaryButtonEnabled = !_busy
			&& hasName
			&& (_isCreate
				? PipelineCombo.SelectedItem is PipelineDto
				// An edit lights the button only for actual changes.
				: CurrentSignature() != _baseline);
	}

	private void Field_TextChanged(object sender, TextChangedEventArgs e) => RecomputePrimary();
	private void Field_SelectionChanged(object sender, SelectionChangedEventArgs e) => RecomputePrimary();
	private void ValueBox_ValueChanged(NumberBox sender, NumberBoxValueChangedEventArgs args) => RecomputePrimary();
	private void CloseDatePicker_DateChanged(CalendarDatePicker sender, CalendarDatePickerDateChangedEventArgs args) => RecomputePrimary();

	private async void ContentDialog_PrimaryButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
	{
		// The deferral holds the dialog open until the save finishes. Setting Cancel on failure
		// keeps it open so the error can be read and the save retried.
		var deferral = args.GetDeferral();
		try
		{
			if (!await SaveCoreAsync()) args.Cancel = true;
		}
		finally
		{
			deferral.Complete();
		}
	}

	/// <summary>
	/// The link to the customer: with unsaved edits, a flyout asks whether to save
	/// first or go without saving; otherwise it goes straight.
	/// </summary>
	private void GoToCustomer_Click(object sender, RoutedEventArgs e)
	{
		if (_busy) return;
		// The flyout appears only when editing with real changes. In create mode, or with no
		// changes, it goes straight without saving.
		if (!_isCreate && !_loading && CurrentSignature() != _baseline)
		{
			FlyoutBase.ShowAttachedFlyout(GoToCustomerButton);
			return;
		}
		GoToCustomer();
	}

	/// <summary>
	/// Flyout "Go without saving": discard pending edits and go straight.
	/// </summary>
	private void GoToCustomerDiscard_Click(object sender, RoutedEventArgs e)
	{
		GoToCustomerFlyout.Hide();
		GoToCustomer();
	}

	/// <summary>
	/// Flyout "Save and go": save first — a failed save shows inline (SaveCoreAsync
	/// sets the ErrorBar) and keeps the dialog open to retry — then go.
	/// </summary>
	private async void GoToCustomerSave_Click(object sender, RoutedEventArgs e)
	{
		GoToCustomerFlyout.Hide();
		if (_busy) return;
		// This repeats the name rule from RecomputePrimary, because this path does not go through
		// the primary button.
		if (string.IsNullOrWhiteSpace(NameBox.Text))
		{
			ShowError("Give the opportunity a name before saving.");
			return;
		}
		SetBusy(true);
		try
		{
			if (await SaveCoreAsync()) GoToCustomer();
		}
		finally
		{
			SetBusy(false);
		}
	}

	/// <summary>
	/// Remember the opportunity's entity to go to, then close.
	/// </summary>
	private void GoToCustomer()
	{
		// Hide closes the dialog, and _goToEntityId keeps the customer to go to.
		_goToEntityId = _opp.EntityId;
		Hide();
	}

	/// <summary>Returns false on failure so the dialog stays open.</summary>
	private async Task<bool> SaveCoreAsync()
	{
		try
		{
			ErrorBar.IsOpen = false;

			var dto = new OpportunityDto
			{
				Id = _opp.Id,
				EntityId = _opp.EntityId,
				PipelineId = _isCreate ? ((PipelineDto)PipelineCombo.SelectedItem).Id : _opp.PipelineId,
				PipelineStageId = _isCreate ? 0 : _opp.PipelineStageId, // stage moves go through Move, not save
				Name = NameBox.Text.Trim(),
				Value = CurrentValue(),
				OwnerUserId = _opp.OwnerUserId, // carried, not editable here
				Source = NullIfBlank(SourceBox.Text),
				ExpectedCloseDate = CurrentCloseDate(),
				Notes = NullIfBlank(NotesBox.Text)
			};
			// Changed is set only after the call returns. Any exception's message goes to the
			// ErrorBar and the method returns false.
			await _client.GaltaroTenant.Opportunities.SaveAsync(dto);
			Changed = true;
			return true;
		}
		catch (Exception ex)
		{
			ShowError(ex.Message);
			return false;
		}
	}

	private async Task MoveAsync(int toStageId)
	{
		if (_busy) return;
		// A move whose target collects a cancel reason needs one chosen first.
		var leg = _moveOptions.FirstOrDefault(o => o.ToStageId == toStageId);
		string cancelReason = null;
		if (leg is { CancelReasons: { Count: > 0 } })
		{
			cancelReason = CancelReasonBox.SelectedItem as string;
			if (cancelReason == null)
			{
				ShowError($"Choose the {OpportunityUi.ProviderWords(leg.CancelProvider)} reason before moving to {leg.StageName}.");
				CancelReasonBox.Focus(FocusState.Programmatic);
				return;
			}
		}
		SetBusy(true);
		try
		{
			ErrorBar.IsOpen = false;
			var moved = await _client.GaltaroTenant.Opportunities.MoveAsync(_opp.Id,
				new OpportunityMoveRequestDto
				{
					ToStageId = toStageId,
					Note = NullIfBlank(MoveNoteBox.Text),
					ProviderCancelReason = cancelReason
				});
			Changed = true;
			// The note is cleared only after success, so a failed move keeps the typed note for a
			// retry.
			MoveNoteBox.Text = string.Empty;
			// A null reply keeps the old _opp, but the stage is still reapplied and the sections
			// reloaded inside the busy window.
			if (moved is not null) _opp = moved;
			ApplyStage();
			await LoadSectionsAsync();
		}
		catch (Exception ex)
		{
			ShowError(ex.Message);
		}
		finally
		{
			SetBusy(false);
		}
	}

	private async void DeleteConfirm_Click(object sender, RoutedEventArgs e)
	{
		DeleteFlyout.Hide();
		if (_busy) return;
		SetBusy(true);
		try
		{
			ErrorBar.IsOpen = false;
			await _client.GaltaroTenant.Opportunities.DeleteAsync(_opp.Id);
			Changed = true;
			// The dialog closes only after the delete succeeds. A failure leaves it open with the
			// error shown.
			Hide();
		}
		catch (Exception ex)
		{
			ShowError(ex.Message);
		}
		finally
		{
			SetBusy(false);
		}
	}

	private void SetBusy(bool busy)
	{
		_busy = busy;
		Spinner.IsActive = busy;
		// Turning off hit testing on the move panel blocks every move button at once, and
		// RecomputePrimary then disables the primary button.
		MovePanel.IsHitTestVisible = !busy;
		DeleteButton.IsEnabled = !busy;
		RecomputePrimary();
	}

	private void ShowError(string message)
	{
		ErrorBar.Message = message;
		ErrorBar.IsOpen = true;
	}

	/// <summary>
	/// A value of "  " becomes null and " x " becomes "x".
	/// </summary>
	private static string NullIfBlank(string text)
		=> string.IsNullOrWhiteSpace(text) ? null : text.Trim();
}
