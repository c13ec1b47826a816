/*
 * Builds the Google Maps key panel in code: a scrolling form above a save/cancel bar, with control
 * events wired to handlers.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Galtaro.Components.Primitives;

namespace Galtaro.Shell.Presentation.Maintenance.Settings
{
    public sealed partial class GoogleMapsKeyControl : global::Microsoft.UI.Xaml.Controls.UserControl, global::Galtaro.Shell.Services.CustomControl.IClosableControl
    {
        /// <summary>
        /// Styles are looked up by key in application resources; the new-key box and the results
        /// and usage panels start collapsed.
        /// </summary>
        private void InitializeComponent()
        {
            Style StyleOf(string key) => (Style)Application.Current.Resources[key];
            FontFamily SymbolFont() => (FontFamily)Application.Current.Resources["SymbolThemeFontFamily"];

            HorizontalAlignment = HorizontalAlignment.Stretch;
            VerticalAlignment = VerticalAlignment.Stretch;

            var root = new Grid();
            root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });

            var scroller = new ScrollViewer { Padding = new Thickness(20, 16, 20, 16) };
            Grid.SetRow(scroller, 0);
            ScrollViewer.SetVerticalScrollBarVisibility(scroller, ScrollBarVisibility.Auto);
            ScrollViewer.SetHorizontalScrollBarVisibility(scroller, ScrollBarVisibility.Disabled);

            Form = new StackPanel { Name = "Form", Spacing = 14, MaxWidth = 720, HorizontalAlignment = HorizontalAlignment.Left };

            // Title row
            var titleGrid = new Grid { ColumnSpacing = 12 };
            titleGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            titleGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            titleGrid.Children.Add(new TextBlock { Text = "Google Maps", VerticalAlignment = VerticalAlignment.Center, Style = StyleOf("GaltaroDialogTitleTextStyle") });
            var closeButton = new Button { Style = StyleOf("CloseButtonStyle") };
            AutomationProperties.SetAutomationId(closeButton, "GoogleMapsKeyCloseButton");
            Grid.SetColumn(closeButton, 1);
            closeButton.Click += Close;
            ToolTipService.SetToolTip(closeButton, "Close");
            titleGrid.Children.Add(closeButton);
            Form.Children.Add(titleGrid);

            Form.Children.Add(new TextBlock
            {
                TextWrapping = TextWrapping.Wrap,
                Text = "Address suggestions, map locations, directions and drive times use this company's own Google Maps key. Google bills the account that owns the key's project, so record it here: it's the account to sign in as when the key needs changing.",
                Style = StyleOf("GaltaroSupportingTextStyle")
            });

            SetupArticleLink = new HyperlinkButton
            {
                Name = "SetupArticleLink",
                Content = "How to set up the key",
                Padding = new Thickness(0),
                Margin = new Thickness(0, -6, 0, 0),
                NavigateUri = new System.Uri("https://help.example/docs/set-up-your-google-maps-key", System.UriKind.RelativeOrAbsolute)
            };
            ToolTipService.SetToolTip(SetupArticleLink, "Step-by-step guide: billing, the APIs to enable, creating and restricting the key.");
            Form.Children.Add(SetupArticleLink);

            ErrorBar = new InfoBar { Name = "ErrorBar", Severity = InfoBarSeverity.Error, IsClosable = true, IsOpen = false };
            Form.Children.Add(ErrorBar);

            // Key
            Form.Children.Add(new TextBlock { Text = "Key", Style = StyleOf("GaltaroSectionHeaderTextStyle") });

            var keyGrid = new Grid { ColumnSpacing = 8 };
            keyGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            keyGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            keyGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });

            MaskedKeyBox = new TextBox
            {
                Name = "MaskedKeyBox",
                Header = new TextBlock { Text = "API key", Style = StyleOf("GaltaroFieldLabelStyle") },
                Style = StyleOf("GaltaroFieldReadOnlyTextBoxStyle")
            };
            AutomationProperties.SetName(MaskedKeyBox, "Saved API key");
            keyGrid.Children.Add(MaskedKeyBox);

            ApiKeyHeader = new TextBlock { Name = "ApiKeyHeader", Text = "New API key", Style = StyleOf("GaltaroFieldLabelStyle") };
            ApiKeyBox = new TextBox
            {
                Name = "ApiKeyBox",
                Visibility = Visibility.Collapsed,
                PlaceholderText = "Paste the new key from APIs & Services → Credentials",
                Header = ApiKeyHeader,
                Style = StyleOf("GaltaroFieldTextBoxStyle")
            };
            ApiKeyBox.TextChanged += ApiKeyBox_TextChanged;
            AutomationProperties.SetName(ApiKeyBox, "New API key");
            keyGrid.Children.Add(ApiKeyBox);

            ReplaceButton = new Button { Name = "ReplaceButton", VerticalAlignment = VerticalAlignment.Bottom, Content = "Replace key" };
            Grid.SetColumn(ReplaceButton, 1);
            ReplaceButton.Click += Replace;
            ToolTipService.SetToolTip(ReplaceButton, "Paste a different key. The saved key stays until you save the new one.");
            keyGrid.Children.Add(ReplaceButton);

            var testContent = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
            testContent.Children.Add(new FontIcon { Glyph = "\uE9D5", FontSize = 14, FontFamily = SymbolFont() });
            testContent.Children.Add(new TextBlock { Text = "Test key" });
            TestButton = new Button { Name = "TestButton", VerticalAlignment = VerticalAlignment.Bottom, Content = testContent };
            Grid.SetColumn(TestButton, 2);
            TestButton.Click += TestKey;
            ToolTipService.SetToolTip(TestButton, "Make one call to each Google API Galtaro uses with this key and show what Google says.");
            keyGrid.Children.Add(TestButton);
            Form.Children.Add(keyGrid);

            // Test results
            ResultsPanel = new StackPanel { Name = "ResultsPanel", Spacing = 8, Visibility = Visibility.Collapsed };
            var testingGrid = new Grid { ColumnSpacing = 8 };
            testingGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            testingGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            TestSpinner = new ProgressRing { Name = "TestSpinner", Width = 18, Height = 18, IsActive = false };
            testingGrid.Children.Add(TestSpinner);
            TestingText = new TextBlock { Name = "TestingText", Text = "Asking Google…", VerticalAlignment = VerticalAlignment.Center, Style = StyleOf("GaltaroSupportingTextStyle") };
            Grid.SetColumn(TestingText, 1);
            testingGrid.Children.Add(TestingText);
            ResultsPanel.Children.Add(testingGrid);
            SummaryBar = new InfoBar { Name = "SummaryBar", IsClosable = false, IsOpen = false };
            ResultsPanel.Children.Add(SummaryBar);
            ApiList = new StackPanel { Name = "ApiList", Spacing = 2 };
            ResultsPanel.Children.Add(ApiList);
            Form.Children.Add(ResultsPanel);

            // Usage
            UsagePanel = new StackPanel { Name = "UsagePanel", Spacing = 6, Margin = new Thickness(0, 6, 0, 0), Visibility = Visibility.Collapsed };
            UsagePanel.Children.Add(new TextBlock { Text = "Usage this month", Style = StyleOf("GaltaroSectionHeaderTextStyle") });
            UsageMonthText = new TextBlock { Name = "UsageMonthText", TextWrapping = TextWrapping.Wrap, Style = StyleOf("GaltaroSupportingTextStyle") };
            AutomationProperties.SetAutomationId(UsageMonthText, "GoogleUsageMonthText");
            UsagePanel.Children.Add(UsageMonthText);
            UsagePanel.Children.Add(new TextBlock
            {
                TextWrapping = TextWrapping.Wrap,
                Text = "An estimate from GaltaroCRM's own count of the Google calls made with this key, by GaltaroCRM and the Legacy app, as a share of Google's free monthly allowance for each product. A red figure has used at least as much of its allowance as the month has gone by, so it's on pace to pass it. Google's own figure is in the project's billing in the Google Cloud console.",
                Style = StyleOf("GaltaroSubtleTextStyle")
            });

            var usageTable = new StackPanel { Spacing = 0, Margin = new Thickness(0, 4, 0, 0) };
            var usageHeaderGrid = new Grid { ColumnSpacing = 12 };
            usageHeaderGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            usageHeaderGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(80, GridUnitType.Pixel) });
            usageHeaderGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(80, GridUnitType.Pixel) });
            usageHeaderGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(110, GridUnitType.Pixel) });
            usageHeaderGrid.Children.Add(new TextBlock { Text = "Google API", Style = StyleOf("GaltaroListHeaderTextStyle") });
            var crmHeader = new TextBlock { Text = "GaltaroCRM", HorizontalAlignment = HorizontalAlignment.Right, Style = StyleOf("GaltaroListHeaderTextStyle") };
            Grid.SetColumn(crmHeader, 1);
            usageHeaderGrid.Children.Add(crmHeader);
            var legacyHeader = new TextBlock { Text = "Legacy", HorizontalAlignment = HorizontalAlignment.Right, Style = StyleOf("GaltaroListHeaderTextStyle") };
            Grid.SetColumn(legacyHeader, 2);
            usageHeaderGrid.Children.Add(legacyHeader);
            var allowanceHeader = new TextBlock { Text = "Free allowance used", HorizontalAlignment = HorizontalAlignment.Right, Style = StyleOf("GaltaroListHeaderTextStyle") };
            Grid.SetColumn(allowanceHeader, 3);
            usageHeaderGrid.Children.Add(allowanceHeader);
            usageTable.Children.Add(new Border { Child = usageHeaderGrid, Style = StyleOf("GaltaroListHeaderStyle") });
            UsageRows = new StackPanel { Name = "UsageRows" };
            AutomationProperties.SetAutomationId(UsageRows, "GoogleUsageRows");
            usageTable.Children.Add(UsageRows);
            UsagePanel.Children.Add(usageTable);
            Form.Children.Add(UsagePanel);

            // Google account
            Form.Children.Add(new TextBlock { Text = "Google account", Margin = new Thickness(0, 6, 0, 0), Style = StyleOf("GaltaroSectionHeaderTextStyle") });

            OwnerBox = new TextBox
            {
                Name = "OwnerBox",
                PlaceholderText = "dealer@gmail.com",
                InputScope = new InputScope { Names = { new InputScopeName { NameValue = InputScopeNameValue.EmailSmtpAddress } } },
                Header = new TextBlock { Text = "Account that owns the project", Style = StyleOf("GaltaroFieldLabelStyle") },
                Style = StyleOf("GaltaroFieldTextBoxStyle")
            };
            OwnerBox.TextChanged += RefreshConsoleLink;
            AutomationProperties.SetName(OwnerBox, "Account that owns the project");
            Form.Children.Add(OwnerBox);

            var projectGrid = new Grid { ColumnSpacing = 8 };
            projectGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(220, GridUnitType.Pixel) });
            projectGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            ProjectBox = new TextBox
            {
                Name = "ProjectBox",
                PlaceholderText = "Digits only",
                InputScope = new InputScope { Names = { new InputScopeName { NameValue = InputScopeNameValue.Number } } },
                Header = new TextBlock { Text = "Project number", Style = StyleOf("GaltaroFieldLabelStyle") },
                Style = StyleOf("GaltaroFieldTextBoxStyle")
            };
            ProjectBox.TextChanged += RefreshConsoleLink;
            AutomationProperties.SetName(ProjectBox, "Project number");
            projectGrid.Children.Add(ProjectBox);

            var consoleContent = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
            consoleContent.Children.Add(new FontIcon { Glyph = "\uE8A7", FontSize = 14, FontFamily = SymbolFont() });
            consoleContent.Children.Add(new TextBlock { Text = "Open Google Cloud console" });
            ConsoleButton = new Button { Name = "ConsoleButton", VerticalAlignment = VerticalAlignment.Bottom, Content = consoleContent };
            Grid.SetColumn(ConsoleButton, 1);
            ConsoleButton.Click += OpenConsole;
            ToolTipService.SetToolTip(ConsoleButton, "Open the project in the Google Cloud console, signed in as the account that owns it.");
            projectGrid.Children.Add(ConsoleButton);
            Form.Children.Add(projectGrid);

            ProjectHint = new TextBlock
            {
                Name = "ProjectHint",
                TextWrapping = TextWrapping.Wrap,
                Text = "Shown on the project's dashboard in the Google Cloud console. Test key fills it in when Google names it.",
                Style = StyleOf("GaltaroSubtleTextStyle")
            };
            Form.Children.Add(ProjectHint);

            // Setup checklist
            var checklistHeader = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 12, Margin = new Thickness(0, 6, 0, 0) };
            checklistHeader.Children.Add(new TextBlock { Text = "Setup checklist", VerticalAlignment = VerticalAlignment.Center, Style = StyleOf("GaltaroSectionHeaderTextStyle") });
            ChecklistArticleLink = new HyperlinkButton
            {
                Name = "ChecklistArticleLink",
                Content = "Full steps",
                Padding = new Thickness(0),
                VerticalAlignment = VerticalAlignment.Center,
                NavigateUri = new System.Uri("https://help.example/docs/set-up-your-google-maps-key", System.UriKind.RelativeOrAbsolute)
            };
            AutomationProperties.SetName(ChecklistArticleLink, "Full setup steps");
            checklistHeader.Children.Add(ChecklistArticleLink);
            Form.Children.Add(checklistHeader);

            Form.Children.Add(new TextBlock
            {
                TextWrapping = TextWrapping.Wrap,
                Text = "Done in the Google Cloud console, signed in as the account that owns the project. Test key ticks off what Google can confirm.",
                Style = StyleOf("GaltaroSubtleTextStyle")
            });

            ChecklistPanel = new StackPanel { Name = "ChecklistPanel", Spacing = 6 };
            Form.Children.Add(ChecklistPanel);

            scroller.Content = Form;
            root.Children.Add(scroller);

            ActionBar = new EditorActionBar { Name = "ActionBar", Margin = new Thickness(20, 8, 20, 12), ShowDelete = false };
            Grid.SetRow(ActionBar, 1);
            ActionBar.SaveRequested += Save;
            ActionBar.CancelRequested += Cancel;
            root.Children.Add(ActionBar);

            Content = root;
        }
    }
}
