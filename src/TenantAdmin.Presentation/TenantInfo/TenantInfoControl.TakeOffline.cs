/*
 * Takes a tenant offline from this control after a guarded confirmation. The click handler reads
 * tenant info through the view model found in DataContext and builds a dialog whose confirm button
 * turns on only when the typed name matches and a password is entered. It then calls the model's
 * TakeOfflineAsync and turns any exception into a result carrying a warning. The outcome is
 * reported through ShowOutcomeAsync, and ShowAsync offers a plain one-button message dialog.
 */
using System;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Galtaro.Data.Dto.TenantAdmin;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Services.CustomControl;

namespace TenantAdmin.Presentation.TenantInfo;

public sealed partial class TenantInfoControl : UserControl, IClosableControl
{
    /// <summary>
    /// Null when DataContext holds anything other than a TenantInfoViewModel, which makes the click
    /// handler do nothing.
    /// </summary>
    private TenantInfoViewModel? ViewModel => DataContext as TenantInfoViewModel;

    /// <summary>
    /// XamlRoot ties the dialog to this control's window, which WinUI ContentDialog needs before it
    /// can be shown.
    /// </summary>
    private async Task ShowAsync(string title, string body)
    {
        var dialog = new ContentDialog
        {
            Title = title,
            Content = body,
            CloseButtonText = "OK",
            XamlRoot = XamlRoot,
        };
        ContentDialogStyleHelper.ApplyDefaultStyle(dialog);
        await dialog.ShowAsync();
    }

    private async void OnTakeOfflineClick(object sender, RoutedEventArgs e)
    {
        // Read the latest tenant info out of the loaded model so we can show
        // the database name + name in the confirmation dialog.
        var viewModel = ViewModel;
        if (viewModel is null) return;

        // A null result ends the handler silently, with no dialog shown.
        var info = await viewModel.Model.TenantInfo;

        if (info is null) return;

        // Two-step confirm: the admin must type the tenant name AND re-enter
        // their own password before the offline button is enabled.
        var nameBox = new TextBox
        {
            PlaceholderText = "Type the tenant name to confirm",
            AcceptsReturn = false,
        };
        var passwordBox = new PasswordBox { PlaceholderText = "Re-enter your password" };
        var hint = new TextBlock
        {
            Foreground = new SolidColorBrush(Microsoft.UI.Colors.Crimson),
        };

        // DefaultButton is Close, so pressing Enter cancels instead of confirming.
        var dlg = new ContentDialog
        {
            Title = "Take tenant offline?",
            PrimaryButtonText = "Take Offline",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Close,
            Content = new StackPanel
            {
                Spacing = 8,
                Children =
                {
                    new TextBlock
                    {
                        TextWrapping = Microsoft.UI.Xaml.TextWrapping.Wrap,
                        Text = $"This will soft-delete the EnvironmentCompany link and take the database '{info.DatabaseName}' OFFLINE on '{info.DatabaseServer}'.\n\nTo confirm, type the tenant name (\"{info.Name}\") and re-enter your password.",
                    },
                    nameBox,
                    passwordBox,
                    hint,
                },
            },
            XamlRoot = XamlRoot,
        };
        ContentDialogStyleHelper.ApplyDefaultStyle(dlg);
        // The button starts disabled because neither change handler has fired yet.
        dlg.IsPrimaryButtonEnabled = false;

        // Both handlers apply the same rule because either field may be edited last. The
        // comparison is ordinal, so for a tenant named "Acme", typing "acme" or "Acme " keeps the
        // button disabled.
        nameBox.TextChanged += (_, _) =>
            dlg.IsPrimaryButtonEnabled = string.Equals(nameBox.Text, info.Name, StringComparison.Ordinal)
                                          && !string.IsNullOrEmpty(passwordBox.Password);
        passwordBox.PasswordChanged += (_, _) =>
            dlg.IsPrimaryButtonEnabled = string.Equals(nameBox.Text, info.Name, StringComparison.Ordinal)
                                          && !string.IsNullOrEmpty(passwordBox.Password);

        var res = await dlg.ShowAsync();
        // Cancel, Escape or any other non-primary result leaves the tenant untouched.
        if (res != ContentDialogResult.Primary) return;

        TenantLifecycleResultDto result;
        try
        {
            result = await viewModel.Model.TakeOfflineAsync(nameBox.Text, passwordBox.Password);
        }
        catch (Exception ex)
        {
            // The exception message becomes the warning, so the failure shows in the same outcome
            // dialog.
            result = new TenantLifecycleResultDto { Warning = ex.Message };
        }

        // A non-null Warning replaces the default body even when Success is true.
        await ShowOutcomeAsync(
            result.Success,
            result.Success ? "Tenant taken offline" : "Take Offline failed",
            result.Warning ?? "Database is offline and the link is soft-deleted.");
    }
}
