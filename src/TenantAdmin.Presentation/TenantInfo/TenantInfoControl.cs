/*
 * Builds the tenant info control's lifecycle buttons and sandbox card in code, and handles the
 * Bring Online and Copy to Local clicks. The builder methods store the named controls in fields of
 * the partial class and attach click handlers to them. Both handlers shown here follow the same
 * path: read the view model from DataContext, await the tenant info, confirm with a styled
 * ContentDialog, then act. Bring Online calls the model and reports the outcome. Copy to Local
 * passes the current entity id to a service resolved from the navigation region.
 */
using System;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Uno.Extensions.Navigation.UI;
using Uno.Extensions.Reactive;
using Galtaro.Data.Dto.TenantAdmin;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.CustomControl;

namespace TenantAdmin.Presentation.TenantInfo;

public sealed partial class TenantInfoControl : UserControl, IClosableControl
{
    /// <summary>
    /// The two state buttons use the same binding path and converter, and only Take Offline passes
    /// "invert". This lets one IsInactive value drive opposite visibility on the pair. The path is
    /// resolved against the control's DataContext.
    /// </summary>
    private StackPanel BuildLifecycleActionsPanel()
    {
        TakeOfflineButton = new Button { Name = "TakeOfflineButton" };
        TakeOfflineButton.Click += OnTakeOfflineClick;
        TakeOfflineButton.Background = ThemeBrush("SystemFillColorCriticalBrush");
        TakeOfflineButton.SetBinding(UIElement.VisibilityProperty, new Binding
        {
            Path = new PropertyPath("TenantInfo.IsInactive"),
            Converter = (IValueConverter)Application.Current.Resources["BoolToVisibilityConverter"],
            ConverterParameter = "invert",
        });

        BringOnlineButton = new Button { Name = "BringOnlineButton" };
        BringOnlineButton.Click += OnBringOnlineAsyncClick;
        BringOnlineButton.SetBinding(UIElement.VisibilityProperty, new Binding
        {
            Path = new PropertyPath("TenantInfo.IsInactive"),
            Converter = (IValueConverter)Application.Current.Resources["BoolToVisibilityConverter"],
        });

        var statePanel = new StackPanel();
        statePanel.Children.Add(TakeOfflineButton);
        statePanel.Children.Add(BringOnlineButton);

        // No visibility binding is set, so this button does not depend on the tenant's active
        // state.
        CopyToLocalButton = new Button { Name = "CopyToLocalButton" };
        CopyToLocalButton.Click += OnCopyToLocalAsyncClick;

        var panel = new StackPanel();
        panel.Children.Add(statePanel);
        panel.Children.Add(CopyToLocalButton);
        return panel;
    }

    /// <summary>
    /// Only the status text, busy ring, TTL combo and three action buttons are kept in fields. The
    /// titles, labels and hints are reachable only through the returned tree. The card is a Border
    /// whose single child is the vertical content stack.
    /// </summary>
    private Border BuildSandboxCard()
    {
        var title = new TextBlock { Style = (Style)Application.Current.Resources["BodyStrongTextBlockStyle"] };
        var description = new TextBlock { Foreground = ThemeBrush("TextFillColorSecondaryBrush") };

        var statusLabel = new TextBlock { Style = (Style)Application.Current.Resources["BodyStrongTextBlockStyle"] };
        SandboxStatusText = new TextBlock { Name = "SandboxStatusText" };
        SandboxBusyRing = new ProgressRing { Name = "SandboxBusyRing" };
        var statusRow = new StackPanel();
        statusRow.Children.Add(statusLabel);
        statusRow.Children.Add(SandboxStatusText);
        statusRow.Children.Add(SandboxBusyRing);

        var ttlLabel = new TextBlock { Style = (Style)Application.Current.Resources["BodyStrongTextBlockStyle"] };
        SandboxTtlCombo = new ComboBox { Name = "SandboxTtlCombo" };
        var ttlHint = new TextBlock { Foreground = ThemeBrush("TextFillColorSecondaryBrush") };
        var ttlRow = new StackPanel();
        ttlRow.Children.Add(ttlLabel);
        ttlRow.Children.Add(SandboxTtlCombo);
        ttlRow.Children.Add(ttlHint);

        SandboxProvisionButton = new Button { Name = "SandboxProvisionButton" };
        SandboxProvisionButton.Click += OnProvisionSandboxClicked;
        SandboxExtendButton = new Button { Name = "SandboxExtendButton" };
        SandboxExtendButton.Click += SandboxExtendButton_Click;
        SandboxDeleteButton = new Button { Name = "SandboxDeleteButton" };
        SandboxDeleteButton.Click += OnDeleteSandboxClicked;
        SandboxDeleteButton.Background = ThemeBrush("SystemFillColorCriticalBrush");
        var buttonRow = new StackPanel();
        buttonRow.Children.Add(SandboxProvisionButton);
        buttonRow.Children.Add(SandboxExtendButton);
        buttonRow.Children.Add(SandboxDeleteButton);

        var content = new StackPanel();
        content.Children.Add(title);
        content.Children.Add(description);
        content.Children.Add(statusRow);
        content.Children.Add(ttlRow);
        content.Children.Add(buttonRow);

        return new Border
        {
            BorderBrush = ThemeBrush("CardStrokeColorDefaultBrush"),
            Child = content,
        };
    }

    /// <summary>
    /// This is a direct cast, so a resource under this key that is not a Brush throws
    /// InvalidCastException.
    /// </summary>
    private static Brush ThemeBrush(string key) => (Brush)Application.Current.Resources[key];

    /// <summary>
    /// The handler is async void. It returns silently when DataContext is not a
    /// TenantInfoViewModel, when TenantInfo yields null, or when the dialog is dismissed with
    /// anything other than the primary button.
    /// </summary>
    private async void OnBringOnlineAsyncClick(object sender, RoutedEventArgs e)
    {
        if (DataContext is not TenantInfoViewModel viewModel) return;
        var info = await viewModel.Model.TenantInfo;
        if (info is null) return;

        var dialog = new ContentDialog
        {
            Title = "Bring tenant back online?",
            Content = $"This will set database '{info.DatabaseName}' ONLINE on '{info.DatabaseServer}' and clear the soft-delete on the link.",
            PrimaryButtonText = "Bring Online",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Primary,
            XamlRoot = this.XamlRoot,
        };
        // The style is applied before ShowAsync so the dialog opens already styled.
        Galtaro.Shell.Helpers.ContentDialogStyleHelper.ApplyDefaultStyle(dialog);
        var result = await dialog.ShowAsync();
        if (result != ContentDialogResult.Primary) return;

        // Any exception from BringOnlineAsync becomes a DTO carrying only its message as Warning,
        // so the user always sees an outcome dialog instead of an unhandled error.
        TenantLifecycleResultDto outcome;
        try
        {
            outcome = await viewModel.Model.BringOnlineAsync();
        }
        catch (Exception ex)
        {
            outcome = new TenantLifecycleResultDto { Warning = ex.Message };
        }

        // The title follows Success, and the message is Warning when present. For example, a
        // successful result with no warning shows "Tenant back online" with the default text.
        await ShowOutcomeAsync(
            outcome.Success,
            outcome.Success ? "Tenant back online" : "Bring Online failed",
            outcome.Warning ?? "Database is online and the link is restored.");
    }

    private async void OnCopyToLocalAsyncClick(object sender, RoutedEventArgs e)
    {
        if (DataContext is not TenantInfoViewModel viewModel) return;
        var info = await viewModel.Model.TenantInfo;
        if (info is null) return;

        // Both TenantInfo and a current entity with a positive Id are required; otherwise nothing
        // happens.
        var current = await _currentEntity.CurrentEntity;
        if (current is null || current.Id <= 0) return;

        // The instance name comes from GALTARO_LOCAL_SQL_INSTANCE, falling back to "localhost".
        // Here it appears only in the dialog text.
        var localInstance = Environment.GetEnvironmentVariable("GALTARO_LOCAL_SQL_INSTANCE") ?? "localhost";
        var dialog = new ContentDialog
        {
            Title = "Copy tenant to localhost?",
            Content = $"This will back up the tenant database to Azure Blob, download it, restore on '{localInstance}', and register it in your local Global database.\n\nThe copy runs in the background — you can keep working and watch progress in the notification bar at the top of the window.",
            PrimaryButtonText = "Copy to Local",
            CloseButtonText = "Cancel",
            DefaultButton = ContentDialogButton.Primary,
            XamlRoot = this.XamlRoot,
        };
        Galtaro.Shell.Helpers.ContentDialogStyleHelper.ApplyDefaultStyle(dialog);
        var result = await dialog.ShowAsync();
        if (result != ContentDialogResult.Primary) return;

        // If the region has no service provider, the null-conditionals skip the call. The task
        // returned by StartAsync is not awaited, so the handler returns while the copy continues,
        // as the dialog promises.
        var copyService = Region.GetServiceProvider(this)?.GetRequiredService<ICopyToLocalService>();
        copyService?.StartAsync(current.Id);
    }
}
