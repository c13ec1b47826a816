/*
 * Builds the whole control tree in code, a searchable two-group user list beside a detail editor,
 * storing key elements in fields and wiring their events.
 */
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Galtaro.Shell.Presentation.Shared;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.Security.Users;

public sealed partial class UsersControl : UserControl, IClosableControl
{
    /// <summary>
    /// Both lists share one item template and container style, and the busy ring reads IsBusy from
    /// the inherited DataContext.
    /// </summary>
    private void InitializeComponent()
    {
        T Resource<T>(string key) => (T)Application.Current.Resources[key];

        Grid GroupHeader(string title, InfoBadge badge)
        {
            var header = new Grid
            {
                HorizontalAlignment = HorizontalAlignment.Stretch,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) },
                },
            };
            header.Children.Add(new TextBlock
            {
                Text = title,
                FontWeight = FontWeights.SemiBold,
                VerticalAlignment = VerticalAlignment.Center,
            });
            Grid.SetColumn(badge, 1);
            header.Children.Add(badge);
            return header;
        }

        var userListItemTemplate = new DataTemplate(this, Build_UseCon_ResΞ0_DatTem);
        Resources["UserListItemTemplate"] = userListItemTemplate;

        var userListItemContainerStyle = new Style { TargetType = typeof(ListViewItem) };
        userListItemContainerStyle.Setters.Add(new Setter(Control.HorizontalContentAlignmentProperty, HorizontalAlignment.Stretch));
        userListItemContainerStyle.Setters.Add(new Setter(Control.PaddingProperty, new Thickness(2, 1, 2, 1)));
        userListItemContainerStyle.BasedOn = Resource<Style>("GaltaroListViewItemStyle");
        Resources["UserListItemContainerStyle"] = userListItemContainerStyle;

        // Master pane: search, error state and the two user groups.
        SearchBox = new TextBox
        {
            Name = "SearchBox",
            Margin = new Thickness(4, 8, 4, 4),
            PlaceholderText = "Search by email, name, or role…",
        };
        Grid.SetRow(SearchBox, 0);
        SearchBox.TextChanged += SearchBox_TextChanged;

        ErrorMessage = new TextBlock
        {
            Name = "ErrorMessage",
            Text = "Failed to load users.",
            TextWrapping = TextWrapping.Wrap,
            TextAlignment = TextAlignment.Center,
            Foreground = Resource<Brush>("TextFillColorSecondaryBrush"),
        };

        var retryButton = new Button
        {
            Content = "Retry",
            HorizontalAlignment = HorizontalAlignment.Center,
        };
        retryButton.Click += RetryButton_Click;

        ErrorPanel = new StackPanel
        {
            Name = "ErrorPanel",
            Visibility = Visibility.Collapsed,
            VerticalAlignment = VerticalAlignment.Center,
            HorizontalAlignment = HorizontalAlignment.Center,
            Spacing = 8,
            Padding = new Thickness(16),
            Children =
            {
                new FontIcon
                {
                    Glyph = "\uE783",
                    FontSize = 32,
                    HorizontalAlignment = HorizontalAlignment.Center,
                    FontFamily = Resource<FontFamily>("SymbolThemeFontFamily"),
                    Foreground = Resource<Brush>("SystemFillColorCriticalBrush"),
                },
                ErrorMessage,
                retryButton,
            },
        };
        Grid.SetRow(ErrorPanel, 1);

        InternalCountBadge = new InfoBadge
        {
            Name = "InternalCountBadge",
            Margin = new Thickness(4, 0, 4, 0),
        };

        InternalList = new ListView
        {
            Name = "InternalList",
            SelectionMode = ListViewSelectionMode.Single,
            ItemTemplate = userListItemTemplate,
            ItemContainerStyle = userListItemContainerStyle,
        };
        InternalList.SelectionChanged += InternalList_SelectionChanged;

        InternalExpander = new Expander
        {
            Name = "InternalExpander",
            IsExpanded = true,
            HorizontalAlignment = HorizontalAlignment.Stretch,
            Margin = new Thickness(0, 0, 0, 4),
            Header = GroupHeader("Internal Users", InternalCountBadge),
            Content = InternalList,
        };

        ConsumerCountBadge = new InfoBadge
        {
            Name = "ConsumerCountBadge",
            Margin = new Thickness(4, 0, 4, 0),
        };

        ConsumerList = new ListView
        {
            Name = "ConsumerList",
            SelectionMode = ListViewSelectionMode.Single,
            ItemTemplate = userListItemTemplate,
            ItemContainerStyle = userListItemContainerStyle,
        };
        ConsumerList.SelectionChanged += ConsumerList_SelectionChanged;

        ConsumerExpander = new Expander
        {
            Name = "ConsumerExpander",
            IsExpanded = false,
            HorizontalAlignment = HorizontalAlignment.Stretch,
            Header = GroupHeader("Consumers", ConsumerCountBadge),
            Content = ConsumerList,
        };
        ConsumerExpander.Expanding += ConsumerExpander_Expanding;

        ListScrollViewer = new ScrollViewer
        {
            Name = "ListScrollViewer",
            Content = new StackPanel
            {
                Spacing = 4,
                Padding = new Thickness(4, 8, 4, 8),
                Children = { InternalExpander, ConsumerExpander },
            },
        };
        Grid.SetRow(ListScrollViewer, 1);
        ScrollViewer.SetVerticalScrollBarVisibility(ListScrollViewer, ScrollBarVisibility.Auto);

        var masterGrid = new Grid
        {
            RowDefinitions =
            {
                new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) },
                new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
            },
            Children = { SearchBox, ErrorPanel, ListScrollViewer },
        };

        // Detail pane header: avatar, identity, password link, tenant access and active switch.
        AvatarImage = new Image
        {
            Name = "AvatarImage",
            Stretch = Stretch.UniformToFill,
        };

        var avatarBorder = new Border
        {
            Width = 96,
            Height = 96,
            CornerRadius = new CornerRadius(48),
            HorizontalAlignment = HorizontalAlignment.Left,
            Background = Resource<Brush>("DividerStrokeColorDefaultBrush"),
            Child = AvatarImage,
        };
        Grid.SetColumn(avatarBorder, 0);
        avatarBorder.Tapped += AvatarBorder_Tapped;
        ToolTipService.SetToolTip(avatarBorder, "Click to change avatar");

        EmailBox = new TextBox
        {
            Name = "EmailBox",
            Header = "Email",
            FontSize = Resource<double>("GaltaroFontSizeHeader"),
        };
        EmailBox.TextChanged += EmailBox_TextChanged;

        EntityLink = new HyperlinkButton
        {
            Name = "EntityLink",
            Content = "Entity",
            Padding = new Thickness(0),
        };
        EntityLink.Click += EntityLink_Click;

        SendPasswordLinkButton = new Button
        {
            Name = "SendPasswordLinkButton",
            Content = "Send password reset link",
        };
        SendPasswordLinkButton.Click += SendPasswordLinkButton_Click;
        ToolTipService.SetToolTip(SendPasswordLinkButton, "Email this user a link to set or reset their password");

        PasswordLinkRing = new ProgressRing
        {
            Name = "PasswordLinkRing",
            IsActive = false,
            Width = 16,
            Height = 16,
            VerticalAlignment = VerticalAlignment.Center,
        };

        PasswordLinkResult = new TextBlock
        {
            Name = "PasswordLinkResult",
            TextWrapping = TextWrapping.Wrap,
            Visibility = Visibility.Collapsed,
            Style = Resource<Style>("GaltaroSupportingTextStyle"),
        };

        PasswordLinkPanel = new StackPanel
        {
            Name = "PasswordLinkPanel",
            Visibility = Visibility.Collapsed,
            Spacing = 4,
            Margin = new Thickness(0, 8, 0, 0),
            Children =
            {
                new StackPanel
                {
                    Orientation = Orientation.Horizontal,
                    Spacing = 8,
                    Children = { SendPasswordLinkButton, PasswordLinkRing },
                },
                PasswordLinkResult,
            },
        };

        TenantAccessSummary = new TextBlock
        {
            Name = "TenantAccessSummary",
            TextWrapping = TextWrapping.Wrap,
            Style = Resource<Style>("GaltaroSupportingTextStyle"),
        };

        TenantAccessChips = new ItemsControl
        {
            Name = "TenantAccessChips",
            ItemsPanel = new ItemsPanelTemplate(this, Build_UseConΞ0_GriΞ0_MasDetCon_DetConΞ0_GriΞ0_GriΞ1_StaPanΞ3_StaPanΞ1_IteCon_ItePanΞ0_ItePanTem),
            ItemTemplate = new DataTemplate(this, Build_UseConΞ0_GriΞ0_MasDetCon_DetConΞ0_GriΞ0_GriΞ1_StaPanΞ3_StaPanΞ1_IteCon_IteTemΞ0_DatTem),
        };

        AddTenantBox = new AutoSuggestBox
        {
            Name = "AddTenantBox",
            PlaceholderText = "Add to any tenant…",
            MinWidth = 260,
            DisplayMemberPath = "TenantName",
            Style = Resource<Style>("GaltaroFieldAutoSuggestBoxStyle"),
        };
        AddTenantBox.TextChanged += AddTenantBox_TextChanged;
        AddTenantBox.SuggestionChosen += AddTenantBox_SuggestionChosen;

        AddTenantButton = new Button
        {
            Name = "AddTenantButton",
            Content = "Add",
        };
        AddTenantButton.Click += AddTenantButton_Click;

        AddTenantRing = new ProgressRing
        {
            Name = "AddTenantRing",
            IsActive = false,
            Width = 16,
            Height = 16,
            VerticalAlignment = VerticalAlignment.Center,
        };

        AddTenantRow = new StackPanel
        {
            Name = "AddTenantRow",
            Orientation = Orientation.Horizontal,
            Spacing = 8,
            Visibility = Visibility.Collapsed,
            Children = { AddTenantBox, AddTenantButton, AddTenantRing },
        };

        TenantAccessPanel = new StackPanel
        {
            Name = "TenantAccessPanel",
            Visibility = Visibility.Collapsed,
            Spacing = 4,
            Margin = new Thickness(0, 8, 0, 0),
            Children = { TenantAccessSummary, TenantAccessChips, AddTenantRow },
        };

        var identityPanel = new StackPanel
        {
            VerticalAlignment = VerticalAlignment.Center,
            Margin = new Thickness(16, 0, 0, 0),
            Spacing = 6,
            Children = { EmailBox, EntityLink, PasswordLinkPanel, TenantAccessPanel },
        };
        Grid.SetColumn(identityPanel, 1);

        ActiveToggle = new ToggleSwitch
        {
            Name = "ActiveToggle",
            Header = "Active",
            OnContent = "On",
            OffContent = "Off",
            HorizontalAlignment = HorizontalAlignment.Right,
            VerticalAlignment = VerticalAlignment.Top,
        };
        Grid.SetColumn(ActiveToggle, 2);

        var detailHeader = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) },
                new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                new ColumnDefinition { Width = new GridLength(1, GridUnitType.Auto) },
            },
            Children = { avatarBorder, identityPanel, ActiveToggle },
        };
        Grid.SetRow(detailHeader, 0);

        // Detail body: roles and channels on the left, effective permissions on the right.
        SystemRolesItems = new ItemsControl
        {
            Name = "SystemRolesItems",
            ItemTemplate = new DataTemplate(this, Build_UseConΞ0_GriΞ0_MasDetCon_DetConΞ0_GriΞ1_ScrVieΞ0_GriΞ0_StaPanΞ2_IteCon_IteTemΞ0_DatTem),
        };

        CustomRolesItems = new ItemsControl
        {
            Name = "CustomRolesItems",
            ItemTemplate = new DataTemplate(this, Build_UseConΞ0_GriΞ0_MasDetCon_DetConΞ0_GriΞ1_ScrVieΞ0_GriΞ0_StaPanΞ4_IteCon_IteTemΞ0_DatTem),
        };

        NoCustomRolesText = new TextBlock
        {
            Name = "NoCustomRolesText",
            Text = "(none)",
            FontStyle = Windows.UI.Text.FontStyle.Italic,
            Visibility = Visibility.Collapsed,
            Foreground = Resource<Brush>("TextFillColorSecondaryBrush"),
            FontSize = Resource<double>("GaltaroFontSizeBody"),
        };

        ValidationHint = new TextBlock
        {
            Name = "ValidationHint",
            Text = "At least one system role is required.",
            Margin = new Thickness(0, 4, 0, 0),
            Visibility = Visibility.Collapsed,
            Foreground = Resource<Brush>("SystemFillColorCriticalBrush"),
            FontSize = Resource<double>("GaltaroFontSizeBody"),
        };

        MonitorChannelsItems = new ItemsControl
        {
            Name = "MonitorChannelsItems",
            ItemTemplate = new DataTemplate(this, Build_UseConΞ0_GriΞ0_MasDetCon_DetConΞ0_GriΞ1_ScrVieΞ0_GriΞ0_StaPanΞ7_StaPanΞ2_IteCon_IteTemΞ0_DatTem),
        };

        ChannelsSection = new StackPanel
        {
            Name = "ChannelsSection",
            Spacing = 6,
            Margin = new Thickness(0, 16, 0, 0),
            Visibility = Visibility.Collapsed,
            Children =
            {
                new TextBlock
                {
                    Text = "Channels to Monitor",
                    FontWeight = FontWeights.SemiBold,
                },
                new TextBlock
                {
                    Text = "SMS lines this user sees and is notified for.",
                    TextWrapping = TextWrapping.Wrap,
                    FontSize = Resource<double>("GaltaroFontSizeCaption"),
                    Foreground = Resource<Brush>("TextFillColorSecondaryBrush"),
                },
                MonitorChannelsItems,
            },
        };

        var rolesPanel = new StackPanel
        {
            Spacing = 6,
            Children =
            {
                new TextBlock
                {
                    Text = "Roles",
                    FontWeight = FontWeights.SemiBold,
                },
                new TextBlock
                {
                    Text = "System",
                    FontWeight = FontWeights.SemiBold,
                    Margin = new Thickness(0, 4, 0, 0),
                    Foreground = Resource<Brush>("TextFillColorSecondaryBrush"),
                    FontSize = Resource<double>("GaltaroFontSizeBody"),
                },
                SystemRolesItems,
                new TextBlock
                {
                    Text = "Custom",
                    FontWeight = FontWeights.SemiBold,
                    Margin = new Thickness(0, 8, 0, 0),
                    Foreground = Resource<Brush>("TextFillColorSecondaryBrush"),
                    FontSize = Resource<double>("GaltaroFontSizeBody"),
                },
                CustomRolesItems,
                NoCustomRolesText,
                ValidationHint,
                ChannelsSection,
            },
        };
        Grid.SetColumn(rolesPanel, 0);

        PermissionsItems = new ItemsControl
        {
            Name = "PermissionsItems",
            ItemTemplate = new DataTemplate(this, Build_UseConΞ0_GriΞ0_MasDetCon_DetConΞ0_GriΞ1_ScrVieΞ0_GriΞ1_StaPanΞ1_IteCon_IteTemΞ0_DatTem),
        };

        NoPermissionsText = new TextBlock
        {
            Name = "NoPermissionsText",
            Text = "(no permissions available for this tenant)",
            FontStyle = Windows.UI.Text.FontStyle.Italic,
            Visibility = Visibility.Collapsed,
            Foreground = Resource<Brush>("TextFillColorSecondaryBrush"),
            FontSize = Resource<double>("GaltaroFontSizeBody"),
        };

        var permissionsPanel = new StackPanel
        {
            Spacing = 6,
            Children =
            {
                new TextBlock
                {
                    Text = "Effective Permissions",
                    FontWeight = FontWeights.SemiBold,
                },
                PermissionsItems,
                NoPermissionsText,
            },
        };
        Grid.SetColumn(permissionsPanel, 1);

        var detailScrollViewer = new ScrollViewer
        {
            Content = new Grid
            {
                ColumnSpacing = 16,
                ColumnDefinitions =
                {
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                    new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
                },
                Children = { rolesPanel, permissionsPanel },
            },
        };
        Grid.SetRow(detailScrollViewer, 1);
        ScrollViewer.SetVerticalScrollBarVisibility(detailScrollViewer, ScrollBarVisibility.Auto);

        ActionBar = new EditorActionBar
        {
            Name = "ActionBar",
            Margin = new Thickness(0, 8, 0, 0),
            ShowDelete = false,
            DeleteConfirmTitle = "Delete user?",
        };
        Grid.SetRow(ActionBar, 2);
        ActionBar.SaveRequested += ActionBar_SaveRequested;
        ActionBar.CancelRequested += ActionBar_CancelRequested;
        ActionBar.DeleteRequested += ActionBar_DeleteRequested;

        var detailGrid = new Grid
        {
            Padding = new Thickness(32, 8, 8, 8),
            RowSpacing = 12,
            Background = Resource<Brush>("GaltaroSurfaceBrush"),
            RowDefinitions =
            {
                new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) },
                new RowDefinition { Height = new GridLength(1, GridUnitType.Star) },
                new RowDefinition { Height = new GridLength(1, GridUnitType.Auto) },
            },
            Children = { detailHeader, detailScrollViewer, ActionBar },
        };

        MasterDetail = new MasterDetailControl
        {
            Name = "MasterDetail",
            Title = "Users",
            IsClosable = true,
            LayoutMode = MasterDetailLayoutMode.AlwaysSplit,
            PaneWidth = 320,
            Placeholder = "Select a user",
            MasterContent = masterGrid,
            DetailContent = detailGrid,
        };

        var busyRing = new ProgressRing
        {
            VerticalAlignment = VerticalAlignment.Center,
            HorizontalAlignment = HorizontalAlignment.Center,
            Width = 48,
            Height = 48,
            IsHitTestVisible = false,
            Opacity = 0.8,
        };
        busyRing.SetBinding(ProgressRing.IsActiveProperty, new Binding { Path = new PropertyPath("IsBusy") });

        Content = new Grid
        {
            Padding = new Thickness(16, 8, 16, 16),
            Children = { MasterDetail, busyRing },
        };

        HorizontalAlignment = HorizontalAlignment.Stretch;
        VerticalAlignment = VerticalAlignment.Stretch;
    }
}
