using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Uno.Extensions.Navigation.UI;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Components.Primitives;
using Galtaro.Data.Dto.Geography;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.CustomControl;
using Galtaro.Shell.Services.Geography;

namespace Galtaro.Shell.Presentation.Maintenance.Settings;

/// <summary>
/// The "Google Maps" panel that lives in Settings: the tenant's Google Maps
/// API key, the Google account it belongs to, its Cloud project number, and
/// a button that checks the key against the Google services the product uses.
/// </summary>
public sealed partial class GoogleMapsKeyControl : UserControl, IClosableControl
{
    public event EventHandler CloseRequested;

    private readonly IGaltaroClient _client;
    private readonly IGoogleKeyStatusService _keyStatus;
    private readonly IGoogleUsageService _usage;
    private readonly DispatcherQueue _dispatcher;
    private bool _usageSubscribed;

    private GoogleMapsKeySettingsDto _saved = new();
    private GoogleKeyTestResultDto _lastTest;
    private bool _loading;
    private string _autoFilledProject;

    public GoogleMapsKeyControl()
    {
        InitializeComponent();
        // The region's service provider is preferred, with the global locator as a fallback.
        var services = Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider;
        _client = services.GetRequiredService<IGaltaroClient>();
        // These two services are optional. Every use below checks for null, so the panel still
        // works without them.
        _keyStatus = services.GetService<IGoogleKeyStatusService>();
        _usage = services.GetService<IGoogleUsageService>();
        _dispatcher = DispatcherQueue.GetForCurrentThread();
        Loaded += OnLoaded;
        // Loaded can fire more than once, for example after the panel is re-attached. The
        // _usageSubscribed flag keeps this to a single handler, and Unloaded removes it so the
        // service does not hold on to a detached panel.
        Loaded += (_, _) => SubscribeUsage();
        Unloaded += (_, _) => UnsubscribeUsage();
        // Row brushes are looked up when the rows are built, so the usage rows are rebuilt to pick
        // up the new theme's colours.
        ActualThemeChanged += (_, _) => RenderUsage();
    }

    private void Close_Click(object sender, RoutedEventArgs e) => CloseRequested?.Invoke(this, EventArgs.Empty);

#region Load

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        await LoadAsync();
    }

    private async Task LoadAsync()
    {
        ErrorBar.IsOpen = false;
        try
        {
            // A null reply counts as empty settings. If the load fails, the previous _saved stays
            // in place and the form is still filled from it.
            _saved = await _client.GaltaroTenant.Geography.GetKeySettingsAsync() ?? new GoogleMapsKeySettingsDto();
        }
        catch (Exception ex)
        {
            ShowError($"Couldn't load the Google Maps settings: {ex.Message}");
        }

        Populate(_saved);
    }

    /// <summary>
    /// Writes the saved settings onto the form. A saved key shows masked and
    /// read-only behind a "Replace key" button; with no key yet the box is
    /// open for entering one. Either way the box starts empty - leaving it
    /// blank simply keeps what's saved.
    /// </summary>
    private void Populate(GoogleMapsKeySettingsDto settings)
    {
        // Setting the boxes below raises TextChanged, and this flag stops OnFieldChanged from
        // treating the load as a user edit and marking the form dirty.
        _loading = true;
        ApiKeyBox.Text = string.Empty;
        OwnerBox.Text = settings.AccountEmail;
        ProjectBox.Text = settings.ProjectNumber;
        _loading = false;
        // This is cleared after the boxes are filled, because a project number loaded from the
        // saved settings was not filled in by a test.
        _autoFilledProject = null;

        SetReplacing(!settings.HasApiKey);

        // The form now matches what is saved, so there is nothing to save or cancel.
        ActionBar.IsDirty = false;
        RefreshDerived();
    }

    private void SetReplacing(bool replacing)
    {
        // The masked text is filled even while replacing, so that returning to the saved key shows
        // it straight away.
        MaskedKeyBox.Text = _saved.HasApiKey ? _saved.ApiKeyMasked : string.Empty;
        MaskedKeyBox.Visibility = replacing ? Visibility.Collapsed : Visibility.Visible;
        ApiKeyBox.Visibility = replacing ? Visibility.Visible : Visibility.Collapsed;

        ApiKeyHeader.Text = _saved.HasApiKey ? $"New API key (replaces {_saved.ApiKeyMasked})" : "API key";
        ReplaceButton.Visibility = _saved.HasApiKey ? Visibility.Visible : Visibility.Collapsed;
        ReplaceButton.Content = replacing ? "Keep saved key" : "Replace key";
    }

    /// <summary>There's no saved key yet, or one is being replaced - either way
    /// the box beneath the header is open for a value.</summary>
    private bool Replacing => ApiKeyBox.Visibility == Visibility.Visible;

    private void Replace_Click(object sender, RoutedEventArgs e)
    {
        if (Replacing)
        {
            // Back to the saved key. Putting the project number back too
            // (where it was one the test had filled in) keeps the page from
            // reading as half-reverted.
            ApiKeyBox.Text = string.Empty;
            // The saved project number is put back only while the box still holds exactly what the
            // test filled in. A number the user typed or edited afterwards is kept.
            if (_autoFilledProject is not null && ProjectBox.Text.Trim() == _autoFilledProject)
                ProjectBox.Text = _saved.ProjectNumber;
            _autoFilledProject = null;
            SetReplacing(false);
        }
        else
        {
            SetReplacing(true);
            ApiKeyBox.Focus(FocusState.Programmatic);
        }

        ClearTestResult();
        RefreshDerived();
    }

#endregion

#region Editing

    /// <summary>The key to use from here on: what the box holds while
    /// replacing, otherwise empty - which keeps what's saved.</summary>
    private string NewKey => Replacing ? ApiKeyBox.Text.Trim() : string.Empty;

    private GoogleMapsKeySettingsDto Current() => new()
    {
        ApiKey = NewKey,
        AccountEmail = OwnerBox.Text.Trim(),
        ProjectNumber = ProjectBox.Text.Trim()
    };

    private void OnFieldChanged(object sender, TextChangedEventArgs e)
    {
        if (_loading) return;

        // Any typed key counts as a change, because a blank box means "keep the saved key". The
        // other two fields are compared trimmed against what is saved.
        ActionBar.IsDirty = NewKey.Length > 0
            || OwnerBox.Text.Trim() != _saved.AccountEmail.Trim()
            || ProjectBox.Text.Trim() != _saved.ProjectNumber.Trim();

        if (sender == ApiKeyBox)
            ClearTestResult();
        RefreshDerived();
    }

    /// <summary>Tested results describe the key that was tested, so the
    /// moment the field changes they describe nothing and are taken down.</summary>
    private void ClearTestResult()
    {
        if (_lastTest is null) return;

        _lastTest = null;
        ResultsPanel.Visibility = Visibility.Collapsed;
    }

    /// <summary>
    /// A test needs either a typed key, or a saved key while it is not being replaced. With the
    /// replace box open and empty, there is nothing to test.
    /// </summary>
    private bool CanTest => NewKey.Length > 0 || (!Replacing && _saved.HasApiKey);

    private void RefreshDerived()
    {
        TestButton.IsEnabled = CanTest;
        BuildChecklist();
    }

#endregion

#region Save / Cancel

    private async void OnSaveRequested(object sender, EventArgs e)
    {
        ErrorBar.IsOpen = false;
        ActionBar.IsEnabled = false;
        try
        {
            // This is captured before the save, because Populate clears the key box and NewKey
            // would then read empty.
            var keyChanged = NewKey.Length > 0;
            _saved = await _client.GaltaroTenant.Geography.SaveKeySettingsAsync(Current());
            Populate(_saved);

            // The status refresh is started but not awaited, so the save finishes without waiting
            // on it.
            if (keyChanged)
                _keyStatus?.RefreshAsync();
        }
        catch (GaltaroClientException ex) when (ex.StatusCode == 400 && !string.IsNullOrWhiteSpace(ex.ResponseContent))
        {
            ShowError(ServerMessage(ex.ResponseContent));
        }
        catch (Exception ex)
        {
            ShowError($"Couldn't save: {ex.Message}");
        }
        finally
        {
            ActionBar.IsEnabled = true;
        }
    }

    private void OnCancelRequested(object sender, EventArgs e)
    {
        ErrorBar.IsOpen = false;
        ClearTestResult();
        Populate(_saved);
    }

#endregion

#region Test

    private async void Test_Click(object sender, RoutedEventArgs e)
    {
        // This rechecks the rule, because the button's enabled state may not have caught up with
        // the fields.
        if (!CanTest) return;

        // Testing while replacing tests what was typed; leaving the box
        // blank tests what's saved.
        var key = NewKey;
        var testingSaved = key.Length == 0;

        ErrorBar.IsOpen = false;
        TestButton.IsEnabled = false;
        ResultsPanel.Visibility = Visibility.Visible;
        TestSpinner.IsActive = true;
        TestSpinner.Visibility = Visibility.Visible;
        TestingText.Visibility = Visibility.Visible;
        SummaryBar.IsOpen = false;
        // Rows from an earlier test are removed before the new result adds its own.
        ApiList.Children.Clear();

        try
        {
            var result = await _client.GaltaroTenant.Geography.TestKeyAsync(key);

            // A different key was typed while this one was out on the wire:
            // theirs isn't the key in the box any more, so theirs doesn't get
            // to describe it.
            if (NewKey != key) return;

            _lastTest = result;
            ShowTestResult(result);

            // The project number is known the moment the test answers, so the
            // field doesn't wait on a save.
            if (!string.IsNullOrEmpty(result.ProjectNumber) && ProjectBox.Text.Trim().Length == 0)
            {
                ProjectBox.Text = result.ProjectNumber;
                _autoFilledProject = result.ProjectNumber;
            }

            // Only the saved key's status is refreshed. A typed key is not saved yet, so it says
            // nothing about the stored key.
            if (testingSaved)
                _keyStatus?.RefreshAsync();
            _usage?.RequestRefresh();
        }
        catch (Exception ex)
        {
            ResultsPanel.Visibility = Visibility.Collapsed;
            ShowError($"The test didn't run: {ex.Message}");
        }
        finally
        {
            TestSpinner.IsActive = false;
            TestSpinner.Visibility = Visibility.Collapsed;
            TestingText.Visibility = Visibility.Collapsed;
            // The key box may have changed during the call, so whether a test is possible is
            // worked out again instead of simply turning the button back on.
            TestButton.IsEnabled = CanTest;
            BuildChecklist();
        }
    }

    private void ShowTestResult(GoogleKeyTestResultDto result)
    {
        // A failure the API couldn't attribute to any of its checks has no API
        // rows to carry it; shown as an InfoBar the panel can't miss.
        if (!string.IsNullOrEmpty(result.Message))
        {
            SummaryBar.Severity = InfoBarSeverity.Informational;
            SummaryBar.Title = string.Empty;
            SummaryBar.Message = result.Message;
            SummaryBar.IsOpen = true;
            // A summary message replaces the per-API rows, so none are added.
            return;
        }

        SummaryBar.Severity = result.AllWorking ? InfoBarSeverity.Success : InfoBarSeverity.Warning;
        SummaryBar.Title = result.AllWorking ? "The key works" : "The key needs attention";
        SummaryBar.Message = result.AllWorking
            ? "Places API (New), Geocoding API and Routes API all answered."
            : "Fix the items marked below in the Google Cloud console, then test again. Changes can take a few minutes to reach Google's servers.";
        SummaryBar.IsOpen = true;

        foreach (var api in result.Apis)
            ApiList.Children.Add(BuildApiRow(api));
    }

    private UIElement BuildApiRow(GoogleApiTestDto api)
    {
        // Any state not listed here, including one the client doesn't know, is shown as critical.
        var (glyph, brushKey) = api.State switch
        {
            "Ok" => ("\uE73E", "SystemFillColorSuccessBrush"),
            "NotNeeded" => ("\uE738", "TextFillColorSecondaryBrush"),
            "OverQuota" or "Unreachable" => ("\uE7BA", "SystemFillColorCautionBrush"),
            _ => ("\uE711", "SystemFillColorCriticalBrush"),
        };

        var grid = new Grid { ColumnSpacing = 10, Padding = new Thickness(0, 6, 0, 6) };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });

        var icon = new FontIcon
        {
            Glyph = glyph,
            FontSize = 16,
            FontFamily = (FontFamily)Application.Current.Resources["SymbolThemeFontFamily"],
            Foreground = ThemeBrush(brushKey),
            VerticalAlignment = VerticalAlignment.Top,
            Margin = new Thickness(0, 2, 0, 0)
        };
        // Colour alone says the state badly, so the badge carries the state
        // as its name for screen readers.
        AutomationProperties.SetName(icon, api.State);
        grid.Children.Add(icon);

        var panel = new StackPanel { Spacing = 2 };
        panel.Children.Add(new TextBlock { Text = api.Name, Style = (Style)Application.Current.Resources["GaltaroTitleTextStyle"] });
        panel.Children.Add(new TextBlock { Text = api.UsedFor, Style = (Style)Application.Current.Resources["GaltaroSubtleTextStyle"] });
        panel.Children.Add(new TextBlock { Text = api.Message, Style = (Style)Application.Current.Resources["GaltaroBodyTextStyle"], TextWrapping = TextWrapping.Wrap });

        if (!string.IsNullOrWhiteSpace(api.GoogleDetail))
            panel.Children.Add(new TextBlock { Text = $"Google: {api.GoogleDetail}", TextWrapping = TextWrapping.Wrap, IsTextSelectionEnabled = true, Style = (Style)Application.Current.Resources["GaltaroSubtleTextStyle"] });

        Grid.SetColumn(panel, 1);
        grid.Children.Add(panel);
        return grid;
    }

#endregion

#region Usage

    private void SubscribeUsage()
    {
        if (_usageSubscribed || _usage is null) return;
        _usageSubscribed = true;

        _usage.Changed += OnUsageChanged;
        RenderUsage();
        // The cached figures are shown first, then a refresh is requested. Its result arrives
        // through Changed.
        _usage.EnsureFresh();
    }

    private void UnsubscribeUsage()
    {
        if (!_usageSubscribed || _usage is null) return;
        _usageSubscribed = false;
        _usage.Changed -= OnUsageChanged;
    }

    /// <summary>
    /// Changed may be raised off the UI thread, so rendering is queued onto the dispatcher captured
    /// at construction.
    /// </summary>
    private void OnUsageChanged(object sender, EventArgs e) =>
        _dispatcher.TryEnqueue(RenderUsage);

    /// <summary>
    /// Composes the usage section from the service's cached figures, one row
    /// per feature.
    /// </summary>
    private void RenderUsage()
    {
        var usage = _usage?.Current;
        UsageRows.Children.Clear();

        // With no figures at all, the whole usage section is hidden rather than shown empty.
        if (usage is null || usage.Items.Count == 0)
        {
            UsagePanel.Visibility = Visibility.Collapsed;
            return;
        }

        // The percentage is shown with no decimals, so 42.6 appears as "43%".
        UsageMonthText.Text = $"{usage.MonthName}: {usage.MonthElapsedPercent:0}% of the month gone by";

        foreach (var item in usage.Items)
        {
            // The label is null when no feature entry matches the item's key.
            var label = usage.Features.FirstOrDefault(f => f.Key == item.Feature)?.Label;
            UsageRows.Children.Add(BuildUsageRow(item, label));
        }

        UsagePanel.Visibility = Visibility.Visible;
    }

#endregion
}
