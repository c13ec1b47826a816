/*
 * Builds the action-queue admin screen entirely in code as a DockBlade split into three parts: a
 * filter pane with an add button, a count and an error bar; a master list with a spinner overlay;
 * and a scrolling detail pane of queue fields, action and subscription panels, with a save, cancel
 * and delete bar pinned below. Every field edit, whether text, combo, checkbox or number, reports
 * to the same OnFieldChanged handler. List and query selection and each button go to their own
 * handlers. Styles and the list row template come from application resources and XAML text.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Documents;
using Galtaro.Components.Primitives;
using Galtaro.Shell.Presentation.Shared;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.ActionQueues
{
    public sealed partial class ActionQueuesAdminControl : UserControl, IClosableControl
    {
        /// <summary>
        /// Builds the whole tree in code, so each named field exists only after this runs. The
        /// spinner is added after the list in the same grid cell so it draws on top of it.
        /// </summary>
        private void InitializeComponent()
        {
            HorizontalAlignment = HorizontalAlignment.Stretch;
            VerticalAlignment = VerticalAlignment.Stretch;

            // Filter pane: add button, count and error bar.
            var addQueueButton = new Button
            {
                Content = "Add queue",
                HorizontalAlignment = HorizontalAlignment.Stretch
            };
            AutomationProperties.SetAutomationId(addQueueButton, "ActionQueuesAdminAddQueueButton");
            addQueueButton.Click += Add_Click;

            CountText = new TextBlock
            {
                Name = "CountText",
                Style = FindStyle("GaltaroCaptionTextStyle")
            };

            ErrorBar = new InfoBar
            {
                Name = "ErrorBar",
                Severity = InfoBarSeverity.Error,
                IsClosable = true,
                IsOpen = false
            };

            var filterPanel = new StackPanel { Spacing = 8 };
            filterPanel.Children.Add(addQueueButton);
            filterPanel.Children.Add(CountText);
            filterPanel.Children.Add(ErrorBar);

            // Master pane: the queue list and its loading spinner.
            QueueList = new ListView
            {
                Name = "QueueList",
                SelectionMode = ListViewSelectionMode.Single,
                ItemTemplate = CreateQueueItemTemplate(),
                ItemContainerStyle = FindStyle("GaltaroListViewItemStyle")
            };
            QueueList.SelectionChanged += QueueList_SelectionChanged;

            ListSpinner = new ProgressRing
            {
                Name = "ListSpinner",
                Width = 40,
                Height = 40,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                IsActive = false
            };

            var masterGrid = new Grid();
            masterGrid.Children.Add(QueueList);
            masterGrid.Children.Add(ListSpinner);

            // Detail pane: queue fields.
            var queueHeader = new TextBlock
            {
                Text = "Queue",
                Style = FindStyle("GaltaroSectionHeaderTextStyle")
            };

            NameBox = new TextBox
            {
                Name = "NameBox",
                Header = "Name",
                MaxLength = 100,
                Style = FindStyle("GaltaroFieldTextBoxStyle")
            };
            NameBox.TextChanged += OnFieldChanged;

            DescriptionBox = new TextBox
            {
                Name = "DescriptionBox",
                Header = "Description",
                MaxLength = 500,
                Style = FindStyle("GaltaroFieldTextBoxStyle")
            };
            DescriptionBox.TextChanged += OnFieldChanged;

            QueryCombo = new ComboBox
            {
                Name = "QueryCombo",
                Header = "Query",
                DisplayMemberPath = "DisplayName",
                HorizontalAlignment = HorizontalAlignment.Stretch,
                Style = FindStyle("GaltaroFieldComboBoxStyle")
            };
            QueryCombo.SelectionChanged += QueryCombo_SelectionChanged;

            QueryHint = new TextBlock
            {
                Name = "QueryHint",
                TextWrapping = TextWrapping.Wrap,
                Text = "The query's root set lists the work. Build or edit queries in Administration › Queries (the Reports Query Builder).",
                Style = FindStyle("GaltaroSupportingTextStyle")
            };

            // Two-column grid of mapping and distribution combos.
            var settingsGrid = new Grid
            {
                ColumnSpacing = 12,
                RowSpacing = 12
            };
            settingsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            settingsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            settingsGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            settingsGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            settingsGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });

            ItemTypeCombo = CreateFieldCombo("ItemTypeCombo", "Item type (record screen)");
            ItemTypeCombo.SelectionChanged += OnFieldChanged;
            settingsGrid.Children.Add(ItemTypeCombo);

            KeyColumnCombo = CreateFieldCombo("KeyColumnCombo", "Key column");
            Grid.SetColumn(KeyColumnCombo, 1);
            KeyColumnCombo.SelectionChanged += OnFieldChanged;
            settingsGrid.Children.Add(KeyColumnCombo);

            TitleColumnCombo = CreateFieldCombo("TitleColumnCombo", "Title column");
            Grid.SetRow(TitleColumnCombo, 1);
            TitleColumnCombo.SelectionChanged += OnFieldChanged;
            settingsGrid.Children.Add(TitleColumnCombo);

            SubtitleColumnCombo = CreateFieldCombo("SubtitleColumnCombo", "Subtitle column");
            Grid.SetRow(SubtitleColumnCombo, 1);
            Grid.SetColumn(SubtitleColumnCombo, 1);
            SubtitleColumnCombo.SelectionChanged += OnFieldChanged;
            settingsGrid.Children.Add(SubtitleColumnCombo);

            ModeCombo = CreateFieldCombo("ModeCombo", "Distribution");
            Grid.SetRow(ModeCombo, 2);
            ModeCombo.SelectionChanged += OnFieldChanged;
            settingsGrid.Children.Add(ModeCombo);

            CapabilityCombo = CreateFieldCombo("CapabilityCombo", "Capability gate");
            Grid.SetRow(CapabilityCombo, 2);
            Grid.SetColumn(CapabilityCombo, 1);
            CapabilityCombo.SelectionChanged += OnFieldChanged;
            settingsGrid.Children.Add(CapabilityCombo);

            ModeHint = new TextBlock
            {
                Name = "ModeHint",
                TextWrapping = TextWrapping.Wrap,
                Style = FindStyle("GaltaroSupportingTextStyle")
            };

            // Flags and sort order.
            ActiveCheck = new CheckBox { Name = "ActiveCheck", Content = "Active" };
            ActiveCheck.Click += OnFieldChanged;

            ToastCheck = new CheckBox { Name = "ToastCheck", Content = "Toast on new items" };
            ToastCheck.Click += OnFieldChanged;

            PushCheck = new CheckBox { Name = "PushCheck", Content = "Mobile push on new items" };
            PushCheck.Click += OnFieldChanged;
            ToolTipService.SetToolTip(PushCheck, "Stored now; delivery lands when push notifications ship.");

            SortBox = new NumberBox
            {
                Name = "SortBox",
                Header = "Order",
                Minimum = 0,
                Maximum = 999,
                SmallChange = 1,
                Width = 110
            };
            SortBox.ValueChanged += OnFieldChanged;

            var optionsPanel = new StackPanel
            {
                Orientation = Orientation.Horizontal,
                Spacing = 16
            };
            optionsPanel.Children.Add(ActiveCheck);
            optionsPanel.Children.Add(ToastCheck);
            optionsPanel.Children.Add(PushCheck);
            optionsPanel.Children.Add(SortBox);

            // Actions section.
            var actionsHeaderGrid = new Grid
            {
                Margin = new Thickness(0, 8, 0, 0),
                ColumnSpacing = 8
            };
            actionsHeaderGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            actionsHeaderGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            actionsHeaderGrid.Children.Add(new TextBlock
            {
                Text = "Actions",
                VerticalAlignment = VerticalAlignment.Center,
                Style = FindStyle("GaltaroSectionHeaderTextStyle")
            });

            AddActionButton = new Button { Name = "AddActionButton", Content = "Add action" };
            Grid.SetColumn(AddActionButton, 1);
            AddActionButton.Click += AddAction_Click;
            actionsHeaderGrid.Children.Add(AddActionButton);

            var actionsHint = new TextBlock
            {
                TextWrapping = TextWrapping.Wrap,
                Text = "Actions come from the code library. Relabel them, choose whether each writes to the record's history, and edit the outcome list — each outcome finishes the item, snoozes it, or leaves it in place.",
                Style = FindStyle("GaltaroSupportingTextStyle")
            };

            ActionsPanel = new StackPanel { Name = "ActionsPanel", Spacing = 8 };

            // Subscriptions section.
            var subscriptionsHeaderGrid = new Grid
            {
                Margin = new Thickness(0, 8, 0, 0),
                ColumnSpacing = 8
            };
            subscriptionsHeaderGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            subscriptionsHeaderGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            subscriptionsHeaderGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) });
            subscriptionsHeaderGrid.Children.Add(new TextBlock
            {
                Text = "Subscriptions",
                VerticalAlignment = VerticalAlignment.Center,
                Style = FindStyle("GaltaroSectionHeaderTextStyle")
            });

            var addUserButton = new Button { Content = "Add user" };
            AutomationProperties.SetAutomationId(addUserButton, "ActionQueuesAdminAddUserButton");
            Grid.SetColumn(addUserButton, 1);
            addUserButton.Click += AddUserSubscription_Click;
            subscriptionsHeaderGrid.Children.Add(addUserButton);

            var addRoleButton = new Button { Content = "Add role" };
            AutomationProperties.SetAutomationId(addRoleButton, "ActionQueuesAdminAddRoleButton");
            Grid.SetColumn(addRoleButton, 2);
            addRoleButton.Click += AddRoleSubscription_Click;
            subscriptionsHeaderGrid.Children.Add(addRoleButton);

            var subscriptionsHint = new TextBlock
            {
                TextWrapping = TextWrapping.Wrap,
                Text = "Who works this queue, and the query parameter values for each. A user's own subscription overrides a role's.",
                Style = FindStyle("GaltaroSupportingTextStyle")
            };

            SubscriptionsPanel = new StackPanel { Name = "SubscriptionsPanel", Spacing = 8 };

            var detailPanel = new StackPanel
            {
                Spacing = 12,
                MaxWidth = 820,
                HorizontalAlignment = HorizontalAlignment.Left
            };
            detailPanel.Children.Add(queueHeader);
            detailPanel.Children.Add(NameBox);
            detailPanel.Children.Add(DescriptionBox);
            detailPanel.Children.Add(QueryCombo);
            detailPanel.Children.Add(QueryHint);
            detailPanel.Children.Add(settingsGrid);
            detailPanel.Children.Add(ModeHint);
            detailPanel.Children.Add(optionsPanel);
            detailPanel.Children.Add(actionsHeaderGrid);
            detailPanel.Children.Add(actionsHint);
            detailPanel.Children.Add(ActionsPanel);
            detailPanel.Children.Add(subscriptionsHeaderGrid);
            detailPanel.Children.Add(subscriptionsHint);
            detailPanel.Children.Add(SubscriptionsPanel);

            var detailScroller = new ScrollViewer
            {
                Padding = new Thickness(4, 8, 16, 8),
                Content = detailPanel
            };
            Grid.SetRow(detailScroller, 0);
            ScrollViewer.SetVerticalScrollBarVisibility(detailScroller, ScrollBarVisibility.Auto);

            ActionBar = new EditorActionBar
            {
                Name = "ActionBar",
                Margin = new Thickness(0, 8, 0, 0),
                ShowDelete = true,
                DeleteConfirmTitle = "Delete this queue?",
                DeleteConfirmMessage = "Its subscriptions and item history go with it."
            };
            Grid.SetRow(ActionBar, 1);
            ActionBar.SaveRequested += OnSaveRequested;
            ActionBar.CancelRequested += OnCancelRequested;
            ActionBar.DeleteRequested += OnDeleteRequested;

            var detailGrid = new Grid();
            detailGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
            detailGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) });
            detailGrid.Children.Add(detailScroller);
            detailGrid.Children.Add(ActionBar);

            MasterDetail = new DockBlade
            {
                Name = "MasterDetail",
                Title = "Action Queues",
                IsClosable = true,
                LayoutMode = DockBladeLayoutMode.AlwaysSplit,
                PaneWidth = 300,
                PaneTitle = "Queues",
                PersistenceKey = "ActionQueueMaintenance",
                Placeholder = "Select a queue, or add one.",
                FilterContent = filterPanel,
                MasterContent = masterGrid,
                DetailContent = detailGrid
            };

            var root = new Grid();
            root.Children.Add(MasterDetail);
            Content = root;
        }

        /// <summary>
        /// Gives every mapping and distribution combo the same stretch and field style. Callers set
        /// its grid row and column and attach OnFieldChanged themselves.
        /// </summary>
        private static ComboBox CreateFieldCombo(string name, string header)
        {
            return new ComboBox
            {
                Name = name,
                Header = header,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                Style = FindStyle("GaltaroFieldComboBoxStyle")
            };
        }

        // Loaded from XAML text: the DataTemplate(Func) constructor is internal in Uno 7. The row is the one
        // BuildQueueListItem (.g.cs) lays out, over what the list holds (ActionQueueDto: name, query, mode).
        private static DataTemplate CreateQueueItemTemplate() => (DataTemplate)Microsoft.UI.Xaml.Markup.XamlReader.Load(
            """
            <DataTemplate xmlns="http://schemas.microsoft.com/winfx/2006/xaml/presentation">
                <Grid ColumnSpacing="8" Padding="4,6,4,6">
                    <Grid.ColumnDefinitions>
                        <ColumnDefinition Width="*" />
                        <ColumnDefinition Width="Auto" />
                    </Grid.ColumnDefinitions>
                    <StackPanel>
                        <TextBlock Text="{Binding Name}" FontWeight="SemiBold" TextTrimming="CharacterEllipsis" />
                        <TextBlock Text="{Binding QueryKey}" Style="{StaticResource GaltaroCaptionTextStyle}" TextTrimming="CharacterEllipsis" />
                    </StackPanel>
                    <TextBlock Grid.Column="1" Text="{Binding DistributionMode}" Style="{StaticResource GaltaroCaptionTextStyle}" VerticalAlignment="Center" />
                </Grid>
            </DataTemplate>
            """);

        /// <summary>
        /// If the resource stored under the key is not a Style, the explicit cast throws.
        /// </summary>
        private static Style FindStyle(string key)
        {
            // The key must exist in the application resources when the control is built.
            return (Style)Application.Current.Resources[key];
        }
    }
}
