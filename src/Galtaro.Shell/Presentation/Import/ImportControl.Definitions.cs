/*
 * Opens import batches and manages saved import definitions (profiles) for the import control.
 * Opening a batch fetches it from the tenant import API. A parsed batch goes to the file or
 * mapping step; any other status goes to the review step with its result counts. Picking a profile
 * on a parsed batch reparses the file with the profile's file settings, then saves the profile's
 * settings onto the batch. The _settingDefinition flag mutes the picker's selection handler while
 * code changes the picker itself. Server work runs inside BusyAsync, which shows a busy ring and
 * turns exceptions into an error status.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Toolkit.UI;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Import;
using Galtaro.Shell.Services.CustomControl;
using Windows.Storage.Pickers;
using WinRT.Interop;

namespace Galtaro.Shell.Presentation.Import;

public sealed partial class ImportControl : UserControl, IClosableControl
{
	private async Task OpenBatchAsync(int batchId, int? profileId, bool onMapStep)
	{
		// Selecting through SelectDefinition sets the flag, so the selection handler does not
		// reparse whatever batch was loaded before.
		SelectDefinition(profileId);
		await BusyAsync(async () =>
		{
			ResetBatch();
			_batch = await _client.GaltaroTenant.Import.GetBatchAsync(batchId);
			_settings = _batch.Settings;

			if (_batch.Status == ImportBatchStatusEnum.Parsed)
			{
				await ShowParsedAsync();
				// MapStep.IsEnabled is read after ShowParsedAsync, so that call's outcome decides
				// whether the mapping step can open.
				if (onMapStep && MapStep.IsEnabled)
				{
					BuildMappingUi();
					GoTo(MapStep);
					await RefreshAiButtonAsync();
				}
				else StepSelector.SelectedItem = FileStep;
				return;
			}

			// A non-parsed batch gets a preview with empty Counts, and the chips below show the
			// batch's own totals instead.
			_preview = new ImportPreviewDto { Batch = _batch, Counts = new() };

			ShowPreview();
			CountsPanel.Children.Clear();
			CountsPanel.Children.Add(Chip($"Created {_batch.CreatedCount:N0}", "GaltaroFilterChipStyle"));
			CountsPanel.Children.Add(Chip($"Updated {_batch.UpdatedCount:N0}", "GaltaroFilterChipStyle"));
			CountsPanel.Children.Add(Chip($"Skipped {_batch.SkippedCount:N0}", "GaltaroFilterChipStyle"));
			// Only a nonzero failure count gets the critical style; a count of 0 keeps the filter
			// style.
			CountsPanel.Children.Add(Chip($"Failed {_batch.FailedCount:N0}",
				_batch.FailedCount > 0 ? "GaltaroCriticalChipStyle" : "GaltaroFilterChipStyle"));
			RunStatus.Text = _batch.Status is ImportBatchStatusEnum.Importing or ImportBatchStatusEnum.Executing
				? "Running…"
				: _batch.ErrorMessage ?? string.Empty;
			// Polling starts only while the batch is still importing or executing.
			if (_batch.Status is ImportBatchStatusEnum.Importing or ImportBatchStatusEnum.Executing)
			{
				RunProgress.Visibility = Visibility.Visible;
				StartPolling();
			}

			await LoadReviewAsync(true);
			GoTo(ReviewStep);
		});
	}

	#region Import definitions

	private ImportProfileDto? SelectedProfile
		=> DefinitionPicker.SelectedItem is ImportProfileDto profile && profile.Id > 0 ? profile : null;

	private async Task LoadProfilesAsync(int? selectId)
	{
		if (_target is null || _client is null) return;
		try
		{
			_profiles = await _client.GaltaroTenant.Import.ListProfilesAsync(_target.Key);
		}
		catch (Exception ex)
		{
			// On a failed list call the picker still gets the placeholder entry, so the user can
			// continue without a definition.
			_profiles = new();
			ShowStatus(InfoBarSeverity.Error, ex.Message);
		}

		// Replacing ItemsSource can raise SelectionChanged, so the flag keeps that from triggering
		// a reparse.
		_settingDefinition = true;
		DefinitionPicker.ItemsSource = _profiles.Prepend(NoDefinition).ToList();
		_settingDefinition = false;
		SelectDefinition(selectId);
	}

	private void SelectDefinition(int? profileId)
	{
		_settingDefinition = true;
		// Falls back to NoDefinition when profileId is null or unmatched; for example, id 7 with
		// no profile 7 in the list selects the placeholder.
		DefinitionPicker.SelectedItem = (DefinitionPicker.ItemsSource as List<ImportProfileDto>)
			                                ?.FirstOrDefault(p => p.Id == profileId)
		                                ?? NoDefinition;
		_settingDefinition = false;
		UpdateDefinitionButtons();
	}

	private void UpdateDefinitionButtons()
	{
		var profile = SelectedProfile;
		RenameDefinitionButton.IsEnabled = profile is not null;
		DeleteDefinitionButton.IsEnabled = profile is not null;
		SaveDefinitionButton.IsEnabled = profile is not null;
		// Shows the description with a separator only if it is non-empty, then the creator or a
		// dash, then the modify time or else the create time as a short date.
		DefinitionInfo.Text = profile is null
			? string.Empty
			: $"{profile.Description}{(string.IsNullOrEmpty(profile.Description) ? "" : "  ·  ")}by {profile.CreateUserName ?? "—"}, {profile.ModifyTime ?? profile.CreateTime:d}";
	}

	private async void DefinitionPicker_SelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		// Buttons are refreshed before the flag check so they also follow selections made by code.
		UpdateDefinitionButtons();
		if (_settingDefinition) return;
		// Acts only for a real profile on a batch whose status is Parsed.
		if (SelectedProfile is not { } profile || _batch is not { Status: ImportBatchStatusEnum.Parsed } || _client is null) return;

		await BusyAsync(async () =>
		{
			var sheets = _batch.Sheets;
			var parsedBatch = await _client.GaltaroTenant.Import.ReparseAsync(_batch.Id, profile.Settings.File);
			_batch = parsedBatch;
			// If the reparse returns no sheets, the previous sheet list is kept.
			if (_batch.Sheets.Count == 0) _batch.Sheets = sheets;

			var settings = profile.Settings;
			// The profile's settings are applied, but with the file settings taken from the
			// reparsed batch.
			settings.File = _batch.Settings.File;
			var savedBatch = await _client.GaltaroTenant.Import.SaveSettingsAsync(_batch.Id, settings);
			_batch = savedBatch;
			_settings = _batch.Settings;

			await ShowParsedAsync();
			if (MapStep.IsEnabled) BuildMappingUi();
			ShowStatus(InfoBarSeverity.Informational, $"Using \"{profile.Name}\".");
		});
	}

	private async void SaveDefinitionButton_Click(object sender, RoutedEventArgs e)
	{
		if (SelectedProfile is { } profile)
			await SaveDefinitionAsync(new() { ProfileId = profile.Id });
	}

	private async void SaveAsDefinitionButton_Click(object sender, RoutedEventArgs e)
	{
		if (await AskNameAsync("Save as new definition", null, null) is not { } name) return;
		await SaveDefinitionAsync(new() { Name = name.Name, Description = name.Description });
	}

	private async Task SaveDefinitionAsync(ImportProfileSaveDto request)
	{
		if (_batch is null || _client is null) return;
		// Current UI choices are collected and saved to the batch before the profile is saved from
		// that batch.
		CollectSettings();

		await BusyAsync(async () =>
		{
			await _client.GaltaroTenant.Import.SaveSettingsAsync(_batch.Id, _settings);
			var profile = await _client.GaltaroTenant.Import.SaveProfileAsync(_batch.Id, request);
			// Reloads the list and selects the profile the server returned.
			await LoadProfilesAsync(profile.Id);
			ShowStatus(InfoBarSeverity.Success, $"Saved definition \"{profile.Name}\".");
		});
	}

	private async void RenameDefinitionButton_Click(object sender, RoutedEventArgs e)
	{
		if (SelectedProfile is not { } profile || _client is null) return;
		if (await AskNameAsync("Rename definition", profile.Name, profile.Description) is not { } name) return;

		await BusyAsync(async () =>
		{
			var renamed = await _client.GaltaroTenant.Import.RenameProfileAsync(profile.Id, new() { Name = name.Name, Description = name.Description });
			await LoadProfilesAsync(renamed.Id);
		});
	}

	private ContentDialog Dialog(string title, object content, string primary)
	{
		var dialog = new ContentDialog { Title = title, Content = content, PrimaryButtonText = primary, CloseButtonText = "Cancel", DefaultButton = ContentDialogButton.Primary, XamlRoot = XamlRoot };
		// Applies the app-wide dialog style when the resource exists; otherwise the default style
		// stays.
		if (Microsoft.UI.Xaml.Application.Current.Resources.TryGetValue("DefaultContentDialogStyle", out var style) && style is Microsoft.UI.Xaml.Style dialogStyle)
			dialog.Style = dialogStyle;
		return dialog;
	}

	#endregion // Import definitions

	private async Task BusyAsync(Func<Task> work)
	{
		// Only an earlier error message is closed before new work; other messages stay visible.
		if (StatusBar.Severity == InfoBarSeverity.Error) StatusBar.IsOpen = false;
		BusyRing.Visibility = Visibility.Visible;
		BusyRing.IsActive = true;
		try
		{
			await work();
		}
		catch (Exception ex)
		{
			// Exceptions stop here, so callers carry on normally after a failed operation.
			ShowStatus(InfoBarSeverity.Error, ex.Message);
		}
		finally
		{
			BusyRing.IsActive = false;
			BusyRing.Visibility = Visibility.Collapsed;
		}
	}

	private void ShowStatus(InfoBarSeverity severity, string message)
	{
		StatusBar.Severity = severity;
		StatusBar.Message = message;
		StatusBar.IsOpen = true;
	}
}
