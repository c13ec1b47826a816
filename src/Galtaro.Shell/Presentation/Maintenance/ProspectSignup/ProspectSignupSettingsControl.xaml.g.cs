#nullable enable
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Components.Primitives;
using Galtaro.Shell.Presentation.Shared;

namespace Galtaro.Shell.Presentation.Maintenance.ProspectSignup
{
    public sealed partial class ProspectSignupSettingsControl : UserControl, global::Galtaro.Shell.Services.CustomControl.IClosableControl
    {
        private DockBlade MasterDetail = null!;
        private Button AddFormButton = null!;
        private InfoBar StatusBar = null!;
        private InfoBar ErrorBar = null!;
        private ListView FormList = null!;
        private TextBlock EmptyText = null!;
        private ProgressRing ListSpinner = null!;
        private TextBlock NoFormText = null!;
        private StackPanel FormPanel = null!;
        private TextBox NameBox = null!;
        private ToggleSwitch ActiveToggle = null!;
        private TextBox HeadingBox = null!;
        private TextBox IntroBox = null!;
        private TextBox ThankYouBox = null!;
        private NumberBox ExpiryBox = null!;
        private ToggleSwitch SharedToggle = null!;
        private TextBox SharedUrlBox = null!;
        private Button CopyButton = null!;
        private Button RegenerateButton = null!;
        private StackPanel FieldsHost = null!;
        private ListView PromotionList = null!;
        private StackPanel QuestionsHost = null!;
        private ComboBox CompanyCombo = null!;
        private ListView TagList = null!;
        private TextBox NotifyBox = null!;
        private EditorActionBar ActionBar = null!;

        private static Style? FindStyle(string key) =>
            Application.Current.Resources.TryGetValue(key, out var value) ? value as Style : null;

        private static TextBlock CreateFieldLabel(string text) =>
            new TextBlock { Text = text, Style = FindStyle("GaltaroFieldLabelStyle") };

        private static TextBlock CreateSubtitle(string text, bool withTopMargin) =>
            new TextBlock
            {
                Text = text,
                Margin = withTopMargin ? new Thickness(0, 8, 0, 0) : new Thickness(0),
                Style = FindStyle("SubtitleTextBlockStyle")
            };

        private static TextBlock CreateHint(string text) =>
            new TextBlock { Text = text, TextWrapping = TextWrapping.Wrap, Opacity = 0.8 };

        private void InitializeComponent()
        {
            var root = new Grid();

            MasterDetail = new DockBlade
            {
                Name = "MasterDetail",
                Title = "Prospect Signup",
                IsClosable = true,
                LayoutMode = DockBladeLayoutMode.AlwaysSplit,
                PaneWidth = 300.0,
                PaneTitle = "Signup forms",
                PersistenceKey = "ProspectSignupSettings",
                Placeholder = "Add a form, or select one to edit."
            };

            // Filter area: add button and status messages
            var filterPanel = new StackPanel { Spacing = 8.0 };
            AddFormButton = new Button { Name = "AddFormButton", Content = "Add form" };
            AddFormButton.Click += AddForm_Click;
            filterPanel.Children.Add(AddFormButton);
            StatusBar = new InfoBar { Name = "StatusBar", Severity = InfoBarSeverity.Success, IsClosable = true, IsOpen = false };
            filterPanel.Children.Add(StatusBar);
            ErrorBar = new InfoBar { Name = "ErrorBar", Severity = InfoBarSeverity.Error, IsClosable = true, IsOpen = false };
            filterPanel.Children.Add(ErrorBar);
            MasterDetail.FilterContent = filterPanel;

            // Master area: list of forms
            var masterGrid = new Grid();
            FormList = new ListView
            {
                Name = "FormList",
                SelectionMode = ListViewSelectionMode.Single,
                ItemContainerStyle = FindStyle("GaltaroListViewItemStyle"),
                ItemTemplate = CreateFormItemTemplate()
            };
            FormList.SelectionChanged += FormList_SelectionChanged;
            masterGrid.Children.Add(FormList);
            EmptyText = new TextBlock
            {
                Name = "EmptyText",
                Visibility = Visibility.Collapsed,
                TextWrapping = TextWrapping.Wrap,
                Opacity = 0.7,
                Margin = new Thickness(8),
                Text = "No signup forms yet. Click Add form to build one."
            };
            masterGrid.Children.Add(EmptyText);
            ListSpinner = new ProgressRing
            {
                Name = "ListSpinner",
                Width = 40,
                Height = 40,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                IsActive = false
            };
            masterGrid.Children.Add(ListSpinner);
            MasterDetail.MasterContent = masterGrid;

            // Detail area: form editor and action bar
            var detailGrid = new Grid();
            detailGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            detailGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

            var formScroll = new ScrollViewer { Padding = new Thickness(4, 8, 16, 8) };
            Grid.SetRow(formScroll, 0);
            ScrollViewer.SetVerticalScrollBarVisibility(formScroll, ScrollBarVisibility.Visible);

            var formGrid = new Grid { MaxWidth = 720, HorizontalAlignment = HorizontalAlignment.Stretch };
            NoFormText = new TextBlock
            {
                Name = "NoFormText",
                Visibility = Visibility.Collapsed,
                TextWrapping = TextWrapping.Wrap,
                Opacity = 0.8,
                Text = "There are no forms left. Save to remove them, or Cancel to keep them."
            };
            formGrid.Children.Add(NoFormText);

            FormPanel = new StackPanel { Name = "FormPanel", Spacing = 12.0, Visibility = Visibility.Collapsed };

            FormPanel.Children.Add(CreateSubtitle("Form", false));

            NameBox = new TextBox
            {
                Name = "NameBox",
                MaxLength = 100,
                Header = CreateFieldLabel("Name (what your team sees when sending it)"),
                Style = FindStyle("GaltaroFieldTextBoxStyle")
            };
            FormPanel.Children.Add(NameBox);

            ActiveToggle = new ToggleSwitch { Name = "ActiveToggle", Header = "Active (an inactive form can't be sent, and its links stop working)" };
            FormPanel.Children.Add(ActiveToggle);

            HeadingBox = new TextBox
            {
                Name = "HeadingBox",
                MaxLength = 200,
                Header = CreateFieldLabel("Heading on the form (blank = the name)"),
                Style = FindStyle("GaltaroFieldTextBoxStyle")
            };
            FormPanel.Children.Add(HeadingBox);

            IntroBox = new TextBox
            {
                Name = "IntroBox",
                MaxLength = 2000,
                AcceptsReturn = true,
                TextWrapping = TextWrapping.Wrap,
                Height = 80,
                Header = CreateFieldLabel("Intro text (optional)"),
                Style = FindStyle("GaltaroFieldTextBoxStyle")
            };
            FormPanel.Children.Add(IntroBox);

            ThankYouBox = new TextBox
            {
                Name = "ThankYouBox",
                MaxLength = 2000,
                AcceptsReturn = true,
                TextWrapping = TextWrapping.Wrap,
                Height = 80,
                Header = CreateFieldLabel("Thank-you text after they submit (blank = a standard thank-you)"),
                Style = FindStyle("GaltaroFieldTextBoxStyle")
            };
            FormPanel.Children.Add(ThankYouBox);

            ExpiryBox = new NumberBox
            {
                Name = "ExpiryBox",
                Header = "Personal links expire after (days)",
                Minimum = 1,
                Maximum = 90,
                SpinButtonPlacementMode = NumberBoxSpinButtonPlacementMode.Compact
            };
            FormPanel.Children.Add(ExpiryBox);

            FormPanel.Children.Add(CreateSubtitle("Shared link", true));
            FormPanel.Children.Add(CreateHint("One link anyone can use: your website, Facebook, a QR code or a mass text. Each submission creates a new prospect. Someone who matches a contact you already have goes to a review list instead of changing that contact."));

            SharedToggle = new ToggleSwitch { Name = "SharedToggle", Header = "Shared link on" };
            FormPanel.Children.Add(SharedToggle);

            var sharedLinkGrid = new Grid { ColumnSpacing = 8 };
            sharedLinkGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            sharedLinkGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            sharedLinkGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            SharedUrlBox = new TextBox { Name = "SharedUrlBox", IsReadOnly = true, Style = FindStyle("GaltaroFieldTextBoxStyle") };
            Grid.SetColumn(SharedUrlBox, 0);
            sharedLinkGrid.Children.Add(SharedUrlBox);
            CopyButton = new Button { Name = "CopyButton", Content = "Copy", VerticalAlignment = VerticalAlignment.Bottom };
            Grid.SetColumn(CopyButton, 1);
            CopyButton.Click += CopyUrl_Click;
            sharedLinkGrid.Children.Add(CopyButton);
            RegenerateButton = new Button { Name = "RegenerateButton", Content = "Regenerate link…", VerticalAlignment = VerticalAlignment.Bottom };
            Grid.SetColumn(RegenerateButton, 2);
            RegenerateButton.Click += OnRegenerateClicked;
            sharedLinkGrid.Children.Add(RegenerateButton);
            FormPanel.Children.Add(sharedLinkGrid);

            FormPanel.Children.Add(CreateSubtitle("Fields", true));
            FormPanel.Children.Add(CreateHint("Choose which fields the form shows and which are required. A label left blank uses the standard wording. Show the mobile phone, the email, or both, so you have a way to reach the prospect."));

            FieldsHost = new StackPanel { Name = "FieldsHost", Spacing = 6.0 };
            FormPanel.Children.Add(FieldsHost);

            var promotionsLabel = CreateFieldLabel("How did you hear about us? choices");
            promotionsLabel.Margin = new Thickness(0, 8, 0, 0);
            FormPanel.Children.Add(promotionsLabel);
            FormPanel.Children.Add(CreateHint("Pick the promotions to offer. The prospect's choice becomes their promotion. With none picked, the question isn't asked."));

            PromotionList = new ListView
            {
                Name = "PromotionList",
                SelectionMode = ListViewSelectionMode.Multiple,
                MaxHeight = 220,
                ItemContainerStyle = FindStyle("GaltaroListViewItemStyle"),
                ItemTemplate = CreateNameItemTemplate()
            };
            FormPanel.Children.Add(PromotionList);

            FormPanel.Children.Add(CreateSubtitle("Your questions", true));
            FormPanel.Children.Add(CreateHint("Ask anything else. Choose a custom field to save the answer on the contact; with none, the answer goes into the contact's notes."));

            QuestionsHost = new StackPanel { Name = "QuestionsHost", Spacing = 8.0 };
            FormPanel.Children.Add(QuestionsHost);

            var addQuestionButton = new Button { Content = "Add question", HorizontalAlignment = HorizontalAlignment.Left };
            AutomationProperties.SetAutomationId(addQuestionButton, "ProspectSignupAddQuestionButton");
            addQuestionButton.Click += AddQuestion_Click;
            FormPanel.Children.Add(addQuestionButton);

            FormPanel.Children.Add(CreateSubtitle("New signups", true));

            CompanyCombo = new ComboBox
            {
                Name = "CompanyCombo",
                DisplayMemberPath = "Name",
                Header = CreateFieldLabel("Company"),
                Style = FindStyle("GaltaroFieldComboBoxStyle")
            };
            FormPanel.Children.Add(CompanyCombo);

            FormPanel.Children.Add(CreateFieldLabel("Tags added to every signup"));

            TagList = new ListView
            {
                Name = "TagList",
                SelectionMode = ListViewSelectionMode.Multiple,
                MaxHeight = 220,
                ItemContainerStyle = FindStyle("GaltaroListViewItemStyle"),
                ItemTemplate = CreateNameItemTemplate()
            };
            FormPanel.Children.Add(TagList);

            NotifyBox = new TextBox
            {
                Name = "NotifyBox",
                AcceptsReturn = true,
                TextWrapping = TextWrapping.Wrap,
                Height = 80,
                Header = CreateFieldLabel("Email these addresses about each signup (one per line)"),
                Style = FindStyle("GaltaroFieldTextBoxStyle")
            };
            FormPanel.Children.Add(NotifyBox);

            var removeFormButton = new Button
            {
                Content = "Remove form",
                HorizontalAlignment = HorizontalAlignment.Left,
                Margin = new Thickness(0, 8, 0, 0)
            };
            AutomationProperties.SetAutomationId(removeFormButton, "ProspectSignupRemoveFormButton");
            removeFormButton.Click += RemoveForm_Click;
            FormPanel.Children.Add(removeFormButton);

            formGrid.Children.Add(FormPanel);
            formScroll.Content = formGrid;
            detailGrid.Children.Add(formScroll);

            ActionBar = new EditorActionBar { Name = "ActionBar", Margin = new Thickness(0, 8, 0, 0) };
            Grid.SetRow(ActionBar, 1);
            ActionBar.SaveRequested += OnSaveRequested;
            ActionBar.CancelRequested += OnCancelRequested;
            detailGrid.Children.Add(ActionBar);

            MasterDetail.DetailContent = detailGrid;

            root.Children.Add(MasterDetail);
            Content = root;

            HorizontalAlignment = HorizontalAlignment.Stretch;
            VerticalAlignment = VerticalAlignment.Stretch;
        }
    }
}
