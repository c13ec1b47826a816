/*
 * Builds the control's visual tree in code and sets it as Content: a header with a close button,
 * an error bar, the key row, test progress, test results and a four-column usage table, stacked in
 * a vertically scrolling view.
 */
using System.Collections.Immutable;
using System.Net.Http;
using System.Text.Json;
using Galtaro.Shell.Services.CustomControl;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;

namespace Galtaro.Shell.Presentation.Maintenance.Settings;

/// <summary>
/// Shows the saved Google Maps API key, lets the user replace it and test it against the Google APIs
/// in use, and lists this month's usage.
/// </summary>
public sealed partial class GoogleMapsKeyControl : UserControl, IClosableControl
{
    /// <summary>
    /// Each field is assigned only in InitializeComponent, so that method must run before other
    /// members read them.
    /// </summary>
    private HyperlinkButton SetupArticleLink = null!;
    private InfoBar ErrorBar = null!;
    private TextBox MaskedKeyBox = null!;
    private TextBlock ApiKeyHeader = null!;
    private TextBox ApiKeyBox = null!;
    private Button ReplaceButton = null!;
    private Button TestButton = null!;
    private ProgressRing TestSpinner = null!;
    private TextBlock TestingText = null!;
    private InfoBar SummaryBar = null!;
    private StackPanel ApiList = null!;
    private StackPanel ResultsPanel = null!;
    private TextBlock UsageMonthText = null!;
    private StackPanel UsageRows = null!;
    private StackPanel UsagePanel = null!;

    private void InitializeComponent()
    {
        HorizontalAlignment = HorizontalAlignment.Stretch;
        VerticalAlignment = VerticalAlignment.Stretch;

        // Header: title and close button.
        var titleText = new TextBlock { Style = FindStyle("GaltaroDialogTitleTextStyle") };

        var closeButton = new Button { Style = FindStyle("CloseButtonStyle") };
        AutomationProperties.SetAutomationId(closeButton, "GoogleMapsKeyCloseButton");
        Grid.SetColumn(closeButton, 1);
        ToolTipService.SetToolTip(closeButton, "Close");
        closeButton.Click += OnCloseClick;

        var headerGrid = new Grid();
        headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        headerGrid.Children.Add(titleText);
        headerGrid.Children.Add(closeButton);

        var introText = new TextBlock { Style = FindStyle("GaltaroSupportingTextStyle") };

        SetupArticleLink = new HyperlinkButton();
        ToolTipService.SetToolTip(SetupArticleLink, "Step-by-step guide: billing, the APIs to enable, creating and restricting the key.");

        ErrorBar = new InfoBar();

        var keySectionHeader = new TextBlock { Style = FindStyle("GaltaroSectionHeaderTextStyle") };

        // Key row: saved key, new key, replace and test buttons.
        var savedKeyLabel = new TextBlock { Style = FindStyle("GaltaroFieldLabelStyle") };

        MaskedKeyBox = new TextBox { Style = FindStyle("GaltaroFieldReadOnlyTextBoxStyle") };
        AutomationProperties.SetName(MaskedKeyBox, "Saved API key");

        ApiKeyHeader = new TextBlock { Style = FindStyle("GaltaroFieldLabelStyle") };

        var keyLabels = new StackPanel();
        keyLabels.Children.Add(savedKeyLabel);
        keyLabels.Children.Add(MaskedKeyBox);
        keyLabels.Children.Add(ApiKeyHeader);

        ApiKeyBox = new TextBox { Style = FindStyle("GaltaroFieldTextBoxStyle") };
        ApiKeyBox.TextChanged += OnApiKeyTextChanged;
        AutomationProperties.SetName(ApiKeyBox, "New API key");

        ReplaceButton = new Button();
        Grid.SetColumn(ReplaceButton, 1);
        ReplaceButton.Click += OnReplaceClick;
        ToolTipService.SetToolTip(ReplaceButton, "Paste a different key. The saved key stays until you save the new one.");

        var testIcon = new FontIcon();
        if (Application.Current.Resources.TryGetValue("SymbolThemeFontFamily", out var symbolFont) && symbolFont is FontFamily symbolFontFamily)
        {
            testIcon.FontFamily = symbolFontFamily;
        }

        TestButton = new Button { Content = testIcon };
        Grid.SetColumn(TestButton, 2);
        TestButton.Click += OnTestClick;
        ToolTipService.SetToolTip(TestButton, "Make one call to each Google API Galtaro uses with this key and show what Google says.");

        var keyGrid = new Grid();
        keyGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        keyGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        keyGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        keyGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        keyGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        Grid.SetRow(ApiKeyBox, 1);
        keyGrid.Children.Add(keyLabels);
        keyGrid.Children.Add(ApiKeyBox);
        keyGrid.Children.Add(ReplaceButton);
        keyGrid.Children.Add(TestButton);

        // Test progress.
        TestSpinner = new ProgressRing();

        TestingText = new TextBlock { Style = FindStyle("GaltaroSupportingTextStyle") };
        Grid.SetColumn(TestingText, 1);

        var testStatusGrid = new Grid();
        testStatusGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        testStatusGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        testStatusGrid.Children.Add(TestSpinner);
        testStatusGrid.Children.Add(TestingText);

        // Test results.
        SummaryBar = new InfoBar();
        ApiList = new StackPanel();

        ResultsPanel = new StackPanel();
        ResultsPanel.Children.Add(SummaryBar);
        ResultsPanel.Children.Add(ApiList);

        // Monthly usage.
        var usageSectionHeader = new TextBlock { Style = FindStyle("GaltaroSectionHeaderTextStyle") };

        UsageMonthText = new TextBlock { Style = FindStyle("GaltaroSupportingTextStyle") };
        AutomationProperties.SetAutomationId(UsageMonthText, "GoogleUsageMonthText");

        var usageNote = new TextBlock { Style = FindStyle("GaltaroSubtleTextStyle") };

        var usageHeaderGrid = new Grid();
        for (var column = 0; column < 4; column++)
        {
            usageHeaderGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            var columnHeader = new TextBlock { Style = FindStyle("GaltaroListHeaderTextStyle") };
            Grid.SetColumn(columnHeader, column);
            usageHeaderGrid.Children.Add(columnHeader);
        }

        var usageHeaderBorder = new Border
        {
            Style = FindStyle("GaltaroListHeaderStyle"),
            Child = usageHeaderGrid,
        };

        UsageRows = new StackPanel();
        AutomationProperties.SetAutomationId(UsageRows, "GoogleUsageRows");

        UsagePanel = new StackPanel();
        UsagePanel.Children.Add(usageSectionHeader);
        UsagePanel.Children.Add(UsageMonthText);
        UsagePanel.Children.Add(usageNote);
        UsagePanel.Children.Add(usageHeaderBorder);
        UsagePanel.Children.Add(UsageRows);

        var body = new StackPanel();
        body.Children.Add(headerGrid);
        body.Children.Add(introText);
        body.Children.Add(SetupArticleLink);
        body.Children.Add(ErrorBar);
        body.Children.Add(keySectionHeader);
        body.Children.Add(keyGrid);
        body.Children.Add(testStatusGrid);
        body.Children.Add(ResultsPanel);
        body.Children.Add(UsagePanel);

        var scrollViewer = new ScrollViewer { Content = body };
        Grid.SetRow(scrollViewer, 0);
        ScrollViewer.SetVerticalScrollBarVisibility(scrollViewer, ScrollBarVisibility.Auto);
        ScrollViewer.SetHorizontalScrollBarVisibility(scrollViewer, ScrollBarVisibility.Disabled);

        var root = new Grid();
        root.Children.Add(scrollViewer);

        Content = root;
    }

    /// <summary>
    /// Returns null when the key is absent or the resource is not a Style.
    /// </summary>
    private static Style FindStyle(string key) =>
        Application.Current.Resources.TryGetValue(key, out var value) ? value as Style : null;
}
