/*
 * Lets a user browse, add and edit postal codes, and manage the locations under each saved code.
 * Loading fetches the company picker list and runs an unfiltered search. Typing in the search box
 * waits briefly and then searches again. Picking a row fetches the full record, and Populate
 * copies it into the form and stores a signature of the fields. Field edits compare against that
 * signature to decide whether Save is enabled. Saving upserts the record, then searches again with
 * the saved id so that the new selection reloads it; location edits go through a dialog and then
 * reload the locations from the server.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Navigation.UI;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Maintenance;
using Galtaro.Data.Dto.Shared;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Presentation.Maintenance.Lookups;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.PostalCodes
{
    public sealed partial class PostalCodesControl : UserControl, IClosableControl
    {
        /// <summary>
        /// Resolved from the navigation region's provider when the control has one, otherwise from
        /// the global service locator.
        /// </summary>
        private readonly IGaltaroClient _client;
        /// <summary>
        /// After loading, the entry at index 0 is always the Unassigned sentinel, so a company id
        /// of 0 maps to a real combo item.
        /// </summary>
        private List<NamedLookupDto> _companies = new();
        /// <summary>
        /// Null means no detail is shown; an Id of 0 means a new record that has not been saved
        /// yet.
        /// </summary>
        private PostalCodeAdminDto? _current;
        /// <summary>
        /// Each keystroke replaces this source and cancels the previous one, so only the latest
        /// pending search survives.
        /// </summary>
        private CancellationTokenSource? _searchCts;
        /// <summary>
        /// Pipe-joined snapshot of the form, taken at the end of Populate and compared by
        /// MarkDirty.
        /// </summary>
        private string _baselineSignature = string.Empty;
        /// <summary>
        /// True while Populate writes the fields, so the change events those writes raise do not
        /// mark the form dirty.
        /// </summary>
        private bool _loading;
        /// <summary>
        /// True while code replaces the list's items or clears its selection, so SelectionChanged
        /// does not start a load.
        /// </summary>
        private bool _suppressSelection;

        public event EventHandler? CloseRequested;

        public PostalCodesControl()
        {
            this.InitializeComponent();
            _client = (Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider)
                .GetRequiredService<IGaltaroClient>();
            // Forwards the panel's close request to whoever hosts this control through
            // IClosableControl.
            MasterDetail.CloseRequested += (_, _) => CloseRequested?.Invoke(this, EventArgs.Empty);
            // Going back clears the selection; SelectionChanged ignores a null item, so nothing is
            // loaded.
            MasterDetail.BackToMasterRequested += (_, _) => CodeList.SelectedItem = null;
            Loaded += OnLoaded;
        }

        private async void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribed at once because Loaded can fire again when the control re-enters the
            // visual tree.
            Loaded -= OnLoaded;
            MasterDetail.ShowDetail(false);
            try
            {
                // If this call fails, the error is shown but the initial search below still runs.
                _companies = [Unassigned, .. await _client.GaltaroTenant.LookupAdmin.ListCompaniesForPickerAsync()];
                CompanyCombo.ItemsSource = _companies;
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }

            await SearchAsync(null, null);
        }

        private async void SearchBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // The local copy lets this call await its own token even after a later keystroke
            // replaces the field.
            _searchCts?.Cancel();
            var cts = _searchCts = new CancellationTokenSource();
            try
            {
                // Debounce to-key typing; 300 ms reads as responsive and keeps server round-trips down.
                await System.Threading.Tasks.Task.Delay(300, cts.Token);
            }
            catch (System.Threading.Tasks.TaskCanceledException)
            {
                return;
            }
            // Reads the box at the moment of searching, so the latest text is used.
            await SearchAsync(SearchBox.Text, null);
        }

        /// <summary>
        /// selectId, when given, reselects that record after the list is refreshed, as happens
        /// after a save.
        /// </summary>
        private async System.Threading.Tasks.Task SearchAsync(string? search, int? selectId)
        {
            ListSpinner.IsActive = true;
            try
            {
                var results = await _client.GaltaroTenant.LookupAdmin.SearchPostalCodesAsync(search)
                              ?? new List<PostalCodeAdminDto>();
                // Replacing ItemsSource can raise SelectionChanged, which would otherwise trigger
                // a load.
                _suppressSelection = true;
                CodeList.ItemsSource = results;
                _suppressSelection = false;
                // 300 or more results show a hint to narrow the search; for example, 12 results
                // show "12 postal code(s)".
                CountText.Text = results.Count >= 300
                    ? "Showing the first 300. Type more to narrow it."
                    : $"{results.Count} postal code(s)";
                if (selectId != null)
                {
                    // Selecting here is outside the suppression, so SelectionChanged fires and
                    // LoadAsync fetches the full record.
                    var match = results.FirstOrDefault(c => c.Id == selectId.Value);
                    if (match != null)
                        CodeList.SelectedItem = match;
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

        private async void CodeList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_suppressSelection)
                return;
            if (CodeList.SelectedItem is not PostalCodeAdminDto selected)
                return;
            await LoadAsync(selected.Id);
        }

        private async System.Threading.Tasks.Task LoadAsync(int id)
        {
            MasterDetail.SetBusy(true);
            try
            {
                // Fetches by id rather than reusing the list row, so the editor works from the
                // server's full record.
                _current = await _client.GaltaroTenant.LookupAdmin.GetPostalCodeAsync(id);
                if (_current == null)
                {
                    // _current is now null, so Save and Cancel return early until another record
                    // is loaded.
                    ShowError("That postal code could not be loaded.");
                    return;
                }
                Populate();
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

        private void Add_Click(object sender, RoutedEventArgs e)
        {
            // Clears the list selection without triggering a load of the old row.
            _suppressSelection = true;
            CodeList.SelectedItem = null;
            _suppressSelection = false;
            // An Id of 0 is what every later check treats as "new".
            _current = new PostalCodeAdminDto();
            Populate();
            CodeBox.Focus(FocusState.Programmatic);
        }

        private void Populate()
        {
            if (_current == null)
                return;

            _loading = true;
            CodeBox.Text = _current.Name;
            StateBox.Text = _current.State ?? string.Empty;
            TerritoryBox.Text = _current.Territory ?? string.Empty;
            // Falls back to Unassigned when the company id matches no list entry, including 0.
            CompanyCombo.SelectedItem = _companies.FirstOrDefault(c => c.Id == _current.CompanyId)
                                        ?? Unassigned;
            // The short date format is used; a new record shows nothing, and a saved record that
            // was never refreshed shows a note.
            LastRefreshText.Text = _current.LastRefresh is { } refreshed
                ? $"Tax rates last refreshed {refreshed:d}"
                : _current.Id == 0 ? string.Empty : "Tax rates not refreshed yet";

            var hasRecord = _current.Id > 0;
            LocationsList.ItemsSource = _current.Locations;
            // Locations need a saved parent id, so adding one is disabled until the code is saved.
            AddLocationButton.IsEnabled = hasRecord;
            LocationsNote.Text = !hasRecord
                ? "Save the postal code to add locations."
                : _current.Locations.Count == 0 ? "No locations." : string.Empty;
            LocationsNote.Visibility = LocationsNote.Text.Length > 0
                ? Visibility.Visible : Visibility.Collapsed;

            // Taken after all fields are set, so the baseline matches exactly what the user sees.
            _baselineSignature = Signature();
            ActionBar.IsDirty = false;
            // New record: Cancel discards it — always allowed.
            ActionBar.AlwaysEnableCancel = !hasRecord;
            MasterDetail.ShowDetail(true);
            MasterDetail.SetHasSelection(true);
            _loading = false;

            // Runs after _loading is cleared; the code box starts blank, so Save turns on only
            // once a code is typed.
            if (!hasRecord)
                MarkDirty();
        }

        /// <summary>
        /// Trimming means whitespace-only edits do not count as changes; for example, "90210",
        /// "CA", blank, no company gives "90210|CA||0".
        /// </summary>
        private string Signature() =>
            string.Join("|",
                CodeBox.Text.Trim(),
                StateBox.Text.Trim(),
                TerritoryBox.Text.Trim(),
                (CompanyCombo.SelectedItem as NamedLookupDto)?.Id ?? 0);

        private void OnFieldChanged(object sender, Microsoft.UI.Xaml.RoutedEventArgs e) => MarkDirty();

        private void MarkDirty()
        {
            if (_loading || _current == null)
                return;
            // The code is the only required field.
            var valid = CodeBox.Text.Trim().Length > 0;
            // A new record counts as dirty whenever it is valid; a saved one only when its
            // signature differs from the baseline.
            ActionBar.IsDirty = valid && (_current.Id == 0 || Signature() != _baselineSignature);
        }

        private async void OnSaveRequested(object sender, EventArgs e)
        {
            if (_current == null)
                return;

            // A fresh DTO is sent without Locations; only Name is trimmed, while State and
            // Territory go as typed.
            var dto = new PostalCodeAdminDto
            {
                Id = _current.Id,
                Name = CodeBox.Text.Trim(),
                State = StateBox.Text,
                Territory = TerritoryBox.Text,
                CompanyId = (CompanyCombo.SelectedItem as NamedLookupDto)?.Id ?? 0,
            };

            MasterDetail.SetBusy(true);
            ErrorBar.IsOpen = false;
            try
            {
                var saved = await _client.GaltaroTenant.LookupAdmin.UpsertPostalCodeAsync(dto);
                // The handler is detached so setting the text does not start a second, debounced
                // search.
                SearchBox.TextChanged -= SearchBox_TextChanged;
                SearchBox.Text = saved.Name;
                SearchBox.TextChanged += SearchBox_TextChanged;
                // Searching by the saved name and id selects the saved row, which reloads it
                // through SelectionChanged.
                await SearchAsync(saved.Name, saved.Id);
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

        private async void OnCancelRequested(object sender, EventArgs e)
        {
            if (_current == null)
                return;
            if (_current.Id == 0)
            {
                // An unsaved new record is simply dropped and the detail hidden.
                _current = null;
                MasterDetail.ShowDetail(false);
                return;
            }
            // Reloading from the server discards the unsaved edits and resets the baseline.
            await LoadAsync(_current.Id);
        }

        // ---- Locations ----

        private static IReadOnlyList<LookupField> LocationFields(LookupAdminAreaPickers pickers) => new[]
        {
            new LookupField { Label = "City", MaxLength = 50,
                GetValue = o => ((PostalCodeLocationAdminDto)o).City,
                SetValue = (o, v) => ((PostalCodeLocationAdminDto)o).City = v as string },
            new LookupField { Label = "County", MaxLength = 50,
                GetValue = o => ((PostalCodeLocationAdminDto)o).County,
                SetValue = (o, v) => ((PostalCodeLocationAdminDto)o).County = v as string },
            new LookupField { Label = "Tax Code", Kind = LookupFieldKind.Picker, Required = true,
                PickerItemsAsync = pickers.UserTaxCodesAsync,
                GetValue = o => { var id = ((PostalCodeLocationAdminDto)o).TaxCodeId; return id > 0 ? id : null; },
                SetValue = (o, v) =>
                {
                    var loc = (PostalCodeLocationAdminDto)o;
                    // Any value that is not an int, such as no selection, is stored as 0; GetValue
                    // maps 0 back to null so the picker shows empty.
                    loc.TaxCodeId = v is int id ? id : 0;
                } },
        };

        /// <summary>
        /// Supplies the tax-code picker items for location rows.
        /// </summary>
        private sealed class LookupAdminAreaPickers
        {
            private readonly IGaltaroClient _client;

            public LookupAdminAreaPickers(IGaltaroClient client) => _client = client;

            public async System.Threading.Tasks.Task<List<LookupPickerItem>> UserTaxCodesAsync()
            {
                var result = await _client.GaltaroTenant.LookupAdmin.ListUserTaxCodesForPickerAsync();
                // Each tax code becomes a picker item of id and name.
                return result.Select(t => new LookupPickerItem(t.Id, t.Name)).ToList();
            }
        }

        private async void AddLocation_Click(object sender, RoutedEventArgs e)
        {
            // Locations can only be added under a saved postal code.
            if (_current is not { Id: > 0 })
                return;
            await EditLocationAsync(new PostalCodeLocationAdminDto { PostalCodeId = _current.Id }, isNew: true);
        }

        private async void EditLocation_Click(object sender, RoutedEventArgs e)
        {
            if (sender is not FrameworkElement element
                || element.Tag is not PostalCodeLocationAdminDto location)
                return;
            // Edits a copy, so cancelling the dialog leaves the row shown in the list unchanged.
            await EditLocationAsync(new PostalCodeLocationAdminDto
            {
                Id = location.Id,
                PostalCodeId = location.PostalCodeId,
                City = location.City,
                County = location.County,
                TaxCodeId = location.TaxCodeId
            }, isNew: false);
        }

        private async System.Threading.Tasks.Task EditLocationAsync(PostalCodeLocationAdminDto working, bool isNew)
        {
            var pickers = new LookupAdminAreaPickers(_client);
            var dialog = new LookupEditorDialog(
                isNew ? "Add Location" : "Edit Location",
                LocationFields(pickers),
                working)
            {
                XamlRoot = this.XamlRoot,
                IsNewItem = isNew
            };
            // Nothing is saved when the dialog is dismissed or no record is loaded.
            if (await dialog.ShowAsync() != ContentDialogResult.Primary || _current == null)
                return;

            try
            {
                // ApplyTo returns an object, so the result is cast back to the location type the
                // dialog was given.
                var prepared = (PostalCodeLocationAdminDto)dialog.ApplyTo();
                await _client.GaltaroTenant.LookupAdmin.UpsertPostalCodeLocationAsync(prepared);
                // Reloads from the server rather than patching the list locally, so ids and
                // ordering come from the saved state.
                await ReloadLocationsAsync();
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
        }

        private async void DeleteLocation_Click(object sender, RoutedEventArgs e)
        {
            if (sender is not FrameworkElement element
                || element.Tag is not PostalCodeLocationAdminDto location)
                return;

            var dialog = new ContentDialog
            {
                Title = "Confirm Deletion",
                Content = $"Delete the location {location.City ?? location.County ?? "(blank)"}?",
                PrimaryButtonText = "Delete",
                CloseButtonText = "Cancel",
                DefaultButton = ContentDialogButton.Close,
                XamlRoot = this.XamlRoot
            };
            ContentDialogStyleHelper.ApplyDefaultStyle(dialog);

            if (await dialog.ShowAsync() != ContentDialogResult.Primary)
                return;
            try
            {
                await _client.GaltaroTenant.LookupAdmin.DeletePostalCodeLocationAsync(location.Id);
                await ReloadLocationsAsync();
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
        }

        private async System.Threading.Tasks.Task ReloadLocationsAsync()
        {
            if (_current is not { Id: > 0 })
                return;
            // Only Locations is copied into _current, so unsaved form edits and the dirty baseline
            // are untouched.
            var full = await _client.GaltaroTenant.LookupAdmin.GetPostalCodeAsync(_current.Id);
            _current.Locations = full.Locations;
            LocationsList.ItemsSource = _current.Locations;
            // Saved records only reach here, so the "save first" note never applies.
            LocationsNote.Text = _current.Locations.Count == 0 ? "No locations." : string.Empty;
            LocationsNote.Visibility = LocationsNote.Text.Length > 0
                ? Visibility.Visible : Visibility.Collapsed;
        }

        private void ShowError(string message)
        {
            ErrorBar.Message = message;
            // Opening the bar shows the message; Save closes it again before its next attempt.
            ErrorBar.IsOpen = true;
        }

        /// <summary>
        /// Shared sentinel whose Id of 0 stands for "no company" in Signature and in the saved DTO.
        /// </summary>
        private static readonly NamedLookupDto Unassigned = new() { Id = 0, Name = "(unassigned)" };
    }
}
