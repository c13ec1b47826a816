using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.ProspectSignup;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.ProspectSignup
{
    /// <summary>
    /// Edit Links &amp; Signup Forms. A tenant admin's workspace for the public signup forms a lead fills in, and the shared link each form is reached through.
    /// </summary>
    public sealed partial class ProspectSignupSettingsControl : UserControl, IClosableControl
    {
        private async void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Raised again whenever the page comes back into view (re-showing a cached dashboard, Back, tab switches) - we already hold all the data, don't reload and blank the grid.
            Loaded -= OnLoaded;

            // Default to the grid on a phone, not a detail page - this can otherwise open into the editor with no form open and nothing to look at.
            MasterDetail.ShowDetail(false);

            ListSpinner.IsActive = true;
            try
            {
                // Both requests are started before either is awaited so they run concurrently; a
                // failure in either one lands in the catch below.
                var optionsTask = _client.GaltaroTenant.ProspectSignup.GetOptionsAsync();
                var settingsTask = _client.GaltaroTenant.ProspectSignup.GetSettingsAsync();

                var options = await optionsTask;
                // A null options reply becomes empty lists, so the pickers bind to empty
                // collections instead of null.
                _options = options ?? new ProspectSignupAdminOptionsDto();

                var settings = await settingsTask;

                // The 'None' rows are materialised into the items up front.
                CompanyCombo.ItemsSource = WithNone(_options.Companies, "(the default company)");
                PromotionList.ItemsSource = _options.Promotions;
                TagList.ItemsSource = _options.Tags;

                _customFieldChoices = WithNone(_options.EntityCustomFields, "(add to the contact's notes)");

                // A null settings reply falls back to a default settings object rather than
                // leaving the screen unset.
                Apply(settings ?? new ProspectSignupAdminSettingsDto(), false);
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
            finally
            {
                // Runs on success and on failure, so the spinner never stays on after a failed
                // load.
                ListSpinner.IsActive = false;
            }
        }

        private async void OnRegenerateClicked(object sender, RoutedEventArgs e)
        {
            // Nothing to regenerate until a form is selected.
            if (_current == null)
            {
                return;
            }

            // Blocked while there are unsaved edits, because the returned settings are applied
            // over the editor and would replace them.
            if (ActionBar.IsDirty)
            {
                ShowError("Save or cancel your changes before regenerating the shared link.");
                return;
            }

            var dialog = new ContentDialog
            {
                Title = "Regenerate shared link?",
                Content = $"Every copy of the current link for \"{_current.Form.Name}\", including on your website, social posts and QR codes, stops working immediately. Your other forms' links don't change. This can't be undone.",
                PrimaryButtonText = "Regenerate",
                CloseButtonText = "Cancel",
                DefaultButton = ContentDialogButton.Close,
                XamlRoot = XamlRoot
            };
            // The dialog keeps its built-in look when the app defines no style under this key.
            if (Application.Current.Resources.TryGetValue("DefaultContentDialogStyle", out var dialogStyle) && dialogStyle is Style dialogStyleStyle)
            {
                dialog.Style = dialogStyleStyle;
            }

            ContentDialogResult result;
            try
            {
                result = await dialog.ShowAsync();
            }
            catch
            {
                // If the dialog cannot be shown, nothing is regenerated and no error is raised.
                return;
            }

            if (result != ContentDialogResult.Primary)
            {
                return;
            }

            MasterDetail.SetBusy(true);
            ErrorBar.IsOpen = false;
            try
            {
                var settings = await _client.GaltaroTenant.ProspectSignup.RegenerateSharedLinkAsync(_current.Form.Id);
                // When the call returns null, the screen is left as it was and no status is shown.
                if (settings != null)
                {
                    Apply(settings, true);
                    ShowStatus("A new shared link was issued. The old one no longer works.");
                }
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
            }
            finally
            {
                // Cleared whether or not the call succeeded, so the detail pane is usable again.
                MasterDetail.SetBusy(false);
            }
        }
    }
}
