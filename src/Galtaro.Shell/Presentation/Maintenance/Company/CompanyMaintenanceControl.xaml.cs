/*
 * A master-detail editor for companies. The list loads when the control is loaded, and selecting a
 * row fetches that company and fills the editor fields. Edits are compared against a signature
 * taken at load time, which drives the action bar's dirty flag. Save copies the fields into
 * `_current`, upserts it, then refreshes the list and reselects the saved row, which reloads the
 * editor through the selection handler. The logo is fetched as raw bytes and decoded separately,
 * can be replaced through a file picker, and a confirm-then-run InfoBar bulk-optimizes all logos.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.Extensions.DependencyInjection;
using Uno.Extensions.Navigation.UI;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Companies;
using Galtaro.Data.Dto.Entities;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.Company;

public sealed partial class CompanyMaintenanceControl : UserControl, IClosableControl
{
	private readonly IGaltaroClient _client;
	/// <summary>
	/// The company being edited. It is replaced by the DTO returned from load, upload or save, and
	/// it stays null until a load succeeds, which makes save, cancel and logo change return early.
	/// </summary>
	private CompanyMaintenanceDto? _current;
	/// <summary>
	/// The linked entity is held here rather than in `_current` until save, so choosing an entity
	/// changes only these fields and the signature.
	/// </summary>
	private int _entityId;
	private string _entityFileAs = string.Empty;
	/// <summary>
	/// Set while `PopulateEditor` fills the boxes, so the change events those writes raise do not
	/// recompute the dirty flag.
	/// </summary>
	private bool _loading;
	/// <summary>
	/// Set while `ItemsSource` is swapped, so the selection handler ignores any selection change
	/// the swap raises.
	/// </summary>
	private bool _suppressSelection;
	private string _baselineSignature = string.Empty;

	public event EventHandler? CloseRequested;

	public CompanyMaintenanceControl()
	{
		InitializeComponent();

		// Falls back to the global locator when the control has no provider attached.
		// `GetRequiredService` throws if the client is not registered.
		_client = (this.GetServiceProvider() ?? ServiceLocator.ServiceProvider)!
			.GetRequiredService<IGaltaroClient>();

		MasterDetail.CloseRequested += (_, _) => CloseRequested?.Invoke(this, EventArgs.Empty);
		// Clearing the selection loads nothing, because the selection handler returns on a null
		// item.
		MasterDetail.BackToMasterRequested += (_, _) => CompanyList.SelectedItem = null;

		EntityLink.EntityChosen += OnEntityChosen;

		Loaded += OnLoaded;
	}

	private async void OnLoaded(object sender, RoutedEventArgs e)
		=> await RefreshListAsync(null);

	private async Task RefreshListAsync(int? selectId)
	{
		ListSpinner.IsActive = true;
		try
		{
			List<CompanyMaintenanceListDto> rows = await _client.GaltaroTenant.Company.ListForMaintenanceAsync()
				?? new List<CompanyMaintenanceListDto>();

			// The flag is cleared before the reselect below, so that selecting the match still
			// triggers a load.
			_suppressSelection = true;
			CompanyList.ItemsSource = rows;
			_suppressSelection = false;

			// For example, after saving company 7 the row with Id 7 is selected, and
			// `LoadCompanyAsync(7)` runs through `CompanyList_SelectionChanged`. If no row
			// matches, nothing is selected.
			if (selectId.HasValue)
			{
				CompanyMaintenanceListDto? match = rows.FirstOrDefault(c => c.Id == selectId.Value);
				if (match is not null)
				{
					CompanyList.SelectedItem = match;
				}
			}
		}
		catch (Exception ex)
		{
			ShowError(ex.Message);
		}
		finally
		{
			ListSpinner.IsActive = false;
		}
	}

	private async void CompanyList_SelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		if (_suppressSelection)
		{
			return;
		}
		if (CompanyList.SelectedItem is not CompanyMaintenanceListDto item)
		{
			return;
		}
		await LoadCompanyAsync(item.Id);
	}

	private async Task LoadCompanyAsync(int id)
	{
		MasterDetail.SetBusy(true);
		try
		{
			_current = await _client.GaltaroTenant.Company.GetForMaintenanceAsync(id);
			// On a null result `_current` is now null, so save, cancel and logo change do nothing
			// until another load succeeds.
			if (_current is null)
			{
				ShowError("That company could not be loaded.");
				return;
			}
			PopulateEditor();
		}
		catch (Exception ex)
		{
			ShowError(ex.Message);
		}
		finally
		{
			MasterDetail.SetBusy(false);
		}
	}

	private void PopulateEditor()
	{
		if (_current is null)
		{
			return;
		}
		_loading = true;

		_entityId = _current.EntityId;
		_entityFileAs = _current.EntityFileAs;
		GoToEntityButton.EntityId = _entityId;
		EntityLink.SetInitialSearch(_current.EntityFileAs);

		ShortNameBox.Text = _current.ShortName;
		InvoiceAddressBox.Text = _current.InvoiceAddress ?? string.Empty;
		InvoiceFooterBox.Text = _current.ThankYou ?? string.Empty;

		// Logo loads async from the authenticated API route.
		_ = LoadLogoAsync(_current.Id, _current.HasLogo);

		// The baseline is taken after the fields are filled, so only later edits make the
		// signature differ.
		_baselineSignature = CurrentSignature();
		ActionBar.IsDirty = false;
		MasterDetail.ShowDetail(true);
		MasterDetail.SetHasSelection(true);
		_loading = false;
	}

	/// <summary>
	/// Only the local entity fields and the navigation button change here. `_current` is updated at
	/// save time.
	/// </summary>
	private void OnEntityChosen(object? sender, EntitySearchResultDto dto)
	{
		_entityId = dto.Id;
		_entityFileAs = dto.FileAs;
		GoToEntityButton.EntityId = _entityId;
		MarkDirty();
	}

	/// <summary>
	/// For example, entity 12, short name " Ab ", address "X" and footer "" give "12|Ab|X|". Only
	/// the short name is trimmed, so spaces added around it do not count as a change, while changes
	/// to the address or footer do.
	/// </summary>
	private string CurrentSignature()
		=> $"{_entityId}|{ShortNameBox.Text.Trim()}|{InvoiceAddressBox.Text}|{InvoiceFooterBox.Text}";

	// ---------------------------------------------------------------- logo

	private async Task LoadLogoAsync(int companyId, bool hasLogo)
	{
		// Resets to the placeholder first, so a previous company's logo is not shown while the
		// fetch runs or when there is no logo.
		LogoImage.Source = null;
		LogoImage.Visibility = Visibility.Collapsed;
		LogoPlaceholder.Visibility = Visibility.Visible;

		if (!hasLogo)
		{
			return;
		}

		LogoSpinner.IsActive = true;
		try
		{
			byte[]? bytes = await FetchLogoBytesAsync(companyId);
			// A null or empty payload skips decoding, and a failed decode returns null. Either way
			// the placeholder stays visible.
			BitmapImage? bitmap = (bytes is { Length: > 0 }) ? await ToBitmapImageAsync(bytes) : null;
			if (bitmap is not null)
			{
				LogoImage.Source = bitmap;
				LogoImage.Visibility = Visibility.Visible;
				LogoPlaceholder.Visibility = Visibility.Collapsed;
			}
		}
		catch
		{
			// Keep the placeholder on any failure.
		}
		finally
		{
			LogoSpinner.IsActive = false;
		}
	}

	/// <summary>Pulls the raw logo bytes from the API. Returns null on a 404 / no logo.</summary>
	private async Task<byte[]?> FetchLogoBytesAsync(int companyId)
	{
		try
		{
			var response = await _client.ExecuteWithAuthAsync<object>(
				new RestSharp.RestRequest($"companies/{companyId}/logo", RestSharp.Method.Get));
			// The logo is taken from the raw response bytes, not from any deserialized body.
			if (response?.IsSuccessful == true && response.RawBytes is { Length: > 0 })
			{
				return response.RawBytes;
			}
		}
		catch
		{
			// 404 (no logo) and transport errors both fall back to the placeholder.
		}
		return null;
	}

	private static async Task<BitmapImage?> ToBitmapImageAsync(byte[] bytes)
	{
		try
		{
			using var ms = new MemoryStream(bytes);
			var bitmap = new BitmapImage();
			await bitmap.SetSourceAsync(ms.AsRandomAccessStream());
			return bitmap;
		}
		catch
		{
			return null;
		}
	}

	private async void ChangeLogo_Click(object sender, RoutedEventArgs e)
	{
		// An upload needs a loaded company with a positive id.
		if (_current is null || _current.Id <= 0)
		{
			return;
		}

		(byte[] data, string fileName, string contentType)? picked = await PickImageAsync();
		if (picked is null)
		{
			return;
		}

		LogoSpinner.IsActive = true;
		ErrorBar.IsOpen = false;
		try
		{
			CompanyMaintenanceDto? dto = await _client.GaltaroTenant.Company.UploadLogoAsync(
				_current.Id, picked.Value.data, picked.Value.fileName, picked.Value.contentType);
			if (dto is not null)
			{
				// Only `_current` and the logo are refreshed. The text boxes and the baseline
				// signature are left as they were.
				_current = dto;
				await LoadLogoAsync(_current.Id, _current.HasLogo);
			}
		}
		catch (Exception ex)
		{
			ShowError(ex.Message);
		}
		finally
		{
			LogoSpinner.IsActive = false;
		}
	}

	/// <summary>Opens a file picker and returns the chosen image bytes.</summary>
	private async Task<(byte[] data, string fileName, string contentType)?> PickImageAsync()
	{
		var picker = new Windows.Storage.Pickers.FileOpenPicker();
		picker.FileTypeFilter.Add(".png");
		picker.FileTypeFilter.Add(".jpg");
		picker.FileTypeFilter.Add(".jpeg");
		picker.FileTypeFilter.Add(".gif");
		picker.FileTypeFilter.Add(".bmp");

		// The picker is tied to a window handle: `Window.Current` if set, otherwise the handle
		// resolved from the XamlRoot's app window id.
		if (this.XamlRoot is not null)
		{
			// The picker needs the hosting window handle.
			IntPtr hwnd = Window.Current is not null
				? WinRT.Interop.WindowNative.GetWindowHandle(Window.Current)
				: Microsoft.UI.Win32Interop.GetWindowFromWindowId(this.XamlRoot.ContentIslandEnvironment.AppWindowId);
			WinRT.Interop.InitializeWithWindow.Initialize(picker, hwnd);
		}

		Windows.Storage.StorageFile? file = await picker.PickSingleFileAsync();
		if (file is null)
		{
			return null;
		}

		using Stream stream = await file.OpenStreamForReadAsync();
		using var ms = new MemoryStream();
		await stream.CopyToAsync(ms);

		// Falls back to a generic binary type when the file reports none.
		string contentType = string.IsNullOrEmpty(file.ContentType) ? "application/octet-stream" : file.ContentType;
		return (ms.ToArray(), file.Name, contentType);
	}

	// ---------------------------------------------------------- save/cancel

	private async void OnSaveRequested(object? sender, EventArgs e)
	{
		if (_current is null)
		{
			return;
		}

		// The trimmed name is both validated and saved, so a name of only spaces is rejected.
		string shortName = ShortNameBox.Text.Trim();
		if (string.IsNullOrWhiteSpace(shortName))
		{
			ShowError("Enter a short name before saving.");
			return;
		}
		if (_entityId <= 0)
		{
			ShowError("Choose a linked entity before saving.");
			return;
		}

		_current.EntityId = _entityId;
		_current.EntityFileAs = _entityFileAs;
		_current.ShortName = shortName;
		// A blank or whitespace-only address or footer is stored as null, not as an empty string.
		_current.InvoiceAddress = string.IsNullOrWhiteSpace(InvoiceAddressBox.Text) ? null : InvoiceAddressBox.Text;
		_current.ThankYou = string.IsNullOrWhiteSpace(InvoiceFooterBox.Text) ? null : InvoiceFooterBox.Text;

		MasterDetail.SetBusy(true);
		ErrorBar.IsOpen = false;
		try
		{
			CompanyMaintenanceDto? dto = await _client.GaltaroTenant.Company.UpsertAsync(_current);
			if (dto is not null)
			{
				_current = dto;
				// Reselecting the saved row reloads it from the server through the selection
				// handler, which also resets the baseline and clears the dirty flag.
				await RefreshListAsync(dto.Id);
			}
			else
			{
				ShowError("Save did not return the company.");
			}
		}
		catch (Exception ex)
		{
			ShowError(ex.Message);
		}
		finally
		{
			MasterDetail.SetBusy(false);
		}
	}

	private async void OnCancelRequested(object? sender, EventArgs e)
	{
		// Cancel discards edits by reloading the stored company from the server. A missing company
		// or an id of 0 leaves the editor untouched.
		if (_current is null || _current.Id == 0)
		{
			return;
		}
		await LoadCompanyAsync(_current.Id);
	}

	private void OnFieldChanged(object sender, RoutedEventArgs e)
		=> MarkDirty();

	private void MarkDirty()
	{
		if (_loading)
		{
			return;
		}
		// This is an equality check, not a latch, so undoing an edit back to the loaded values
		// clears the dirty flag again.
		ActionBar.IsDirty = CurrentSignature() != _baselineSignature;
	}

	private void ShowError(string message)
	{
		ErrorBar.Message = message;
		ErrorBar.IsOpen = true;
	}

	// ---------------------------------------------------------- optimize

	private void Optimize_Click(object sender, RoutedEventArgs e)
	{
		OptimizeBar.Severity = InfoBarSeverity.Warning;
		OptimizeBar.Title = "Optimize logos";
		OptimizeBar.Message = "Re-encode oversized company logos to compact JPEGs? " +
			"Originals are backed up to a dated table first, and this can be re-run safely.";

		// A new Proceed button replaces any earlier one each time the bar is shown.
		var proceed = new Button { Content = "Proceed" };
		proceed.Click += async (_, _) => await RunOptimizeAsync();
		OptimizeBar.ActionButton = proceed;
		OptimizeBar.IsOpen = true;
	}

	private async Task RunOptimizeAsync()
	{
		OptimizeBar.IsOpen = false;
		OptimizeButton.IsEnabled = false;
		MasterDetail.SetBusy(true);
		try
		{
			var result = await _client.GaltaroTenant.Company.OptimizeLogosAsync();
			if (result is not null)
			{
				// For example, BytesBefore 3,145,728 and BytesAfter 1,048,576 give 2,097,152 /
				// 1024 = 2048, which the N0 format shows as "2,048" in a culture that uses commas
				// for grouping.
				double savedKb = (result.BytesBefore - result.BytesAfter) / 1024.0;
				OptimizeBar.ActionButton = null;
				OptimizeBar.Severity = InfoBarSeverity.Success;
				OptimizeBar.Title = "Logos optimized";
				OptimizeBar.Message = result.Optimized > 0
					? $"Optimized {result.Optimized} of {result.Scanned} (skipped {result.Skipped}, failed {result.Failed}). " +
						$"Saved {savedKb:N0} KB. Backup: {result.BackupTable}."
					: $"Nothing to optimize — all {result.Scanned} logos are already compact JPEGs.";
				OptimizeBar.IsOpen = true;

				// Reload the visible logo.
				if (_current is not null)
				{
					await LoadLogoAsync(_current.Id, _current.HasLogo);
				}
			}
		}
		catch (Exception ex)
		{
			ShowError(ex.Message);
		}
		finally
		{
			// These run in `finally`, so the button is re-enabled and the busy state cleared even
			// when the call throws.
			OptimizeButton.IsEnabled = true;
			MasterDetail.SetBusy(false);
		}
	}
}
