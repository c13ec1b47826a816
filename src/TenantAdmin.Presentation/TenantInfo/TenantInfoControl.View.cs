/*
 * Builds the control's visual tree in code: a tabbed header with a close button above three
 * overlapping panes, with events and bindings wired. The users and capabilities panes start
 * transparent and unclickable.
 */
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using EditorActionBar = Galtaro.Components.Primitives.EditorActionBar;
using Galtaro.Shell.Controls;
using Galtaro.Shell.Presentation.Maintenance.Security.Users;
using Galtaro.Shell.Presentation.Shared;
using Galtaro.Shell.Services.CustomControl;

namespace TenantAdmin.Presentation.TenantInfo;

public sealed partial class TenantInfoControl : UserControl, IClosableControl
{
    /// <summary>
    /// Assigns the named element fields, so it must run before any handler uses them.
    /// </summary>
    private void InitializeComponent()
    {
        // Resources
        Resources["CandidatePickerTemplate"] = Uno.UI.Helpers.MarkupHelper.CreateDataTemplate(this, (_, _) => BuildCandidatePickerItem());

        var candidateItemStyle = new Style(typeof(ListViewItem));
        candidateItemStyle.Setters.Add(new Setter(Control.HorizontalContentAlignmentProperty, HorizontalAlignment.Stretch));
        candidateItemStyle.Setters.Add(new Setter(Control.PaddingProperty, new Thickness(0)));
        Resources["OnboardCandidateItemStyle"] = candidateItemStyle;

        var capabilityItemTemplate = CapabilityItemTemplate;
        Resources["CapabilityListItemTemplate"] = capabilityItemTemplate;

        var root = new Grid();
        root.RowDefinitions.Add(AutoRow());
        root.RowDefinitions.Add(StarRow());

        // Header: tab strip and close button
        var headerGrid = new Grid();
        headerGrid.ColumnDefinitions.Add(StarColumn());
        headerGrid.ColumnDefinitions.Add(AutoColumn());

        TabsPivot = new Pivot
        {
            Name = "TabsPivot",
            MinHeight = 0,
            HeaderTemplate = TabHeaderTemplate
        };
        TabsPivot.Items.Add(new PivotItem { Header = "Tenant" });
        TabsPivot.Items.Add(new PivotItem { Header = "Capabilities" });
        UsersTab = new PivotItem { Name = "UsersTab", Header = "Users" };
        TabsPivot.Items.Add(UsersTab);
        Grid.SetColumn(TabsPivot, 0);
        TabsPivot.SelectionChanged += TabsPivot_SelectionChanged;
        headerGrid.Children.Add(TabsPivot);

        CloseButton = new Button
        {
            Name = "CloseButton",
            VerticalAlignment = VerticalAlignment.Center,
            Margin = new Thickness(4, 0, 4, 0),
            Style = AppResource<Style>("CloseButtonStyle")
        };
        Grid.SetColumn(CloseButton, 1);
        Canvas.SetZIndex(CloseButton, 10);
        CloseButton.Click += CloseButton_Click;
        headerGrid.Children.Add(CloseButton);

        var headerBorder = new Border
        {
            BorderThickness = new Thickness(0, 0, 0, 1),
            Margin = new Thickness(0, 0, 0, 6),
            BorderBrush = AppResource<Brush>("DividerStrokeColorDefaultBrush"),
            Child = headerGrid
        };
        Grid.SetRow(headerBorder, 0);
        root.Children.Add(headerBorder);

        var contentGrid = new Grid();

        // Users pane
        UsersPane = new Grid { Name = "UsersPane", Opacity = 0, IsHitTestVisible = false };
        UsersPane.RowDefinitions.Add(AutoRow());
        UsersPane.RowDefinitions.Add(StarRow());

        var usersHeader = new Grid { Padding = new Thickness(16, 16, 16, 8) };
        usersHeader.ColumnDefinitions.Add(StarColumn());
        usersHeader.ColumnDefinitions.Add(AutoColumn());

        var usersTitle = new TextBlock
        {
            Text = "Tenant Users",
            FontSize = 18,
            FontWeight = FontWeights.SemiBold,
            VerticalAlignment = VerticalAlignment.Center
        };
        Grid.SetColumn(usersTitle, 0);
        usersHeader.Children.Add(usersTitle);

        AddUserButton = new Button { Name = "AddUserButton", Content = "Onboard Global User" };
        Grid.SetColumn(AddUserButton, 1);
        AddUserButton.Click += AddUserButton_Click;
        usersHeader.Children.Add(AddUserButton);

        Grid.SetRow(usersHeader, 0);
        UsersPane.Children.Add(usersHeader);

        EmbeddedUsersControl = new UsersControl { Name = "EmbeddedUsersControl" };
        Grid.SetRow(EmbeddedUsersControl, 1);
        UsersPane.Children.Add(EmbeddedUsersControl);

        contentGrid.Children.Add(UsersPane);

        // Capabilities pane
        CapabilitiesPane = new Grid
        {
            Name = "CapabilitiesPane",
            Opacity = 0,
            IsHitTestVisible = false,
            Padding = new Thickness(16),
            RowSpacing = 12
        };
        CapabilitiesPane.RowDefinitions.Add(AutoRow());
        CapabilitiesPane.RowDefinitions.Add(StarRow());

        CapabilitiesChipPicker = new ChipPickerControl
        {
            Name = "CapabilitiesChipPicker",
            Title = "Capabilities",
            ShowTitle = true
        };
        Grid.SetRow(CapabilitiesChipPicker, 0);
        CapabilitiesPane.Children.Add(CapabilitiesChipPicker);

        CapabilityList = new ListView
        {
            Name = "CapabilityList",
            SelectionMode = ListViewSelectionMode.Single,
            ItemTemplate = capabilityItemTemplate,
            ItemContainerStyle = AppResource<Style>("GaltaroListViewItemStyle")
        };
        CapabilityList.SelectionChanged += CapabilityList_SelectionChanged;

        var detailGrid = new Grid { Padding = new Thickness(16), RowSpacing = 12 };
        detailGrid.RowDefinitions.Add(AutoRow());
        detailGrid.RowDefinitions.Add(StarRow());
        detailGrid.RowDefinitions.Add(AutoRow());
        detailGrid.RowDefinitions.Add(AutoRow());

        CapabilityHeader = new TextBlock
        {
            Name = "CapabilityHeader",
            FontSize = 18,
            FontWeight = FontWeights.SemiBold
        };
        Grid.SetRow(CapabilityHeader, 0);
        detailGrid.Children.Add(CapabilityHeader);

        DescriptorEditorHost = new StackPanel
        {
            Name = "DescriptorEditorHost",
            Spacing = 12,
            Visibility = Visibility.Collapsed
        };

        PayloadEditor = new TextBox
        {
            Name = "PayloadEditor",
            MinHeight = 160,
            AcceptsReturn = true,
            TextWrapping = TextWrapping.Wrap,
            FontFamily = new FontFamily("Consolas"),
            Visibility = Visibility.Collapsed,
            PlaceholderText = "Capability payload (JSON or free text)"
        };
        PayloadEditor.TextChanged += PayloadEditor_TextChanged;

        var editorStack = new StackPanel { Spacing = 12 };
        editorStack.Children.Add(DescriptorEditorHost);
        editorStack.Children.Add(PayloadEditor);

        var editorScroller = new ScrollViewer { Content = editorStack };
        ScrollViewer.SetVerticalScrollBarVisibility(editorScroller, ScrollBarVisibility.Auto);
        Grid.SetRow(editorScroller, 1);
        detailGrid.Children.Add(editorScroller);

        PayloadError = new TextBlock
        {
            Name = "PayloadError",
            TextWrapping = TextWrapping.Wrap,
            Visibility = Visibility.Collapsed,
            Foreground = AppResource<Brush>("SystemFillColorCriticalBrush")
        };
        Grid.SetRow(PayloadError, 2);
        detailGrid.Children.Add(PayloadError);

        CapabilityActionBar = new EditorActionBar
        {
            Name = "CapabilityActionBar",
            Margin = new Thickness(0, 8, 0, 0),
            ShowDelete = false
        };
        Grid.SetRow(CapabilityActionBar, 3);
        CapabilityActionBar.SaveRequested += CapabilityActionBar_SaveRequested;
        CapabilityActionBar.CancelRequested += CapabilityActionBar_CancelRequested;
        detailGrid.Children.Add(CapabilityActionBar);

        CapabilitiesMasterDetail = new DockBlade
        {
            Name = "CapabilitiesMasterDetail",
            Placeholder = "Select a capability to edit its payload",
            MasterContent = CapabilityList,
            DetailContent = detailGrid
        };
        Grid.SetRow(CapabilitiesMasterDetail, 1);
        CapabilitiesPane.Children.Add(CapabilitiesMasterDetail);

        contentGrid.Children.Add(CapabilitiesPane);

        // Tenant pane
        TenantPane = new Grid { Name = "TenantPane" };

        TenantInfoLoadingRing = new ProgressRing
        {
            Name = "TenantInfoLoadingRing",
            IsActive = true,
            Width = 48,
            Height = 48,
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center
        };
        Canvas.SetZIndex(TenantInfoLoadingRing, 1);
        TenantInfoLoadingRing.SetBinding(VisibilityProperty, VisibilityBinding("IsTenantInfoLoading"));
        TenantPane.Children.Add(TenantInfoLoadingRing);

        var detailsGrid = new Grid { ColumnSpacing = 16, RowSpacing = 6 };
        detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(180, GridUnitType.Pixel) });
        detailsGrid.ColumnDefinitions.Add(StarColumn());
        for (var row = 0; row < 9; row++)
        {
            detailsGrid.RowDefinitions.Add(AutoRow());
        }

        AddDetailRow(detailsGrid, 0, "Name", BoundText("TenantInfo.Name"));
        AddDetailRow(detailsGrid, 1, "Tenant Id", BoundText("TenantInfo.Id", monospace: true));

        var tenantKeyText = BoundText("TenantInfo.TenantKey", monospace: true);
        tenantKeyText.IsTextSelectionEnabled = true;
        tenantKeyText.VerticalAlignment = VerticalAlignment.Center;

        var copyTenantKeyButton = new CopyButton
        {
            IconSize = 14,
            ToolTipText = "Copy Tenant Key",
            VerticalAlignment = VerticalAlignment.Center
        };
        copyTenantKeyButton.SetBinding(CopyButton.TextProperty, new Binding { Path = new PropertyPath("TenantInfo.TenantKey") });

        var tenantKeyPanel = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        tenantKeyPanel.Children.Add(tenantKeyText);
        tenantKeyPanel.Children.Add(copyTenantKeyButton);
        AddDetailRow(detailsGrid, 2, "Tenant Key", tenantKeyPanel);

        AddDetailRow(detailsGrid, 3, "Time Zone", BoundText("TenantInfo.TimeZone"));
        AddDetailRow(detailsGrid, 4, "Database Server", BoundText("TenantInfo.DatabaseServer", monospace: true));
        AddDetailRow(detailsGrid, 5, "Database", BoundText("TenantInfo.DatabaseName", monospace: true));

        var connectionText = BoundText("TenantInfo.ConnectionStringDisplay", monospace: true);
        connectionText.TextWrapping = TextWrapping.Wrap;
        AddDetailRow(detailsGrid, 6, "Connection", connectionText);

        AddDetailRow(detailsGrid, 7, "Support Tenant", BoundText("TenantInfo.IsSupportTenant"));
        AddDetailRow(detailsGrid, 8, "Inactive", BoundText("TenantInfo.IsInactive"));

        // Online / offline actions
        TakeOfflineButton = new Button
        {
            Name = "TakeOfflineButton",
            Content = "Take Offline",
            Foreground = new SolidColorBrush(Colors.White),
            Background = AppResource<Brush>("SystemFillColorCriticalBrush")
        };
        TakeOfflineButton.Click += OnTakeOfflineClick;
        TakeOfflineButton.SetBinding(VisibilityProperty, VisibilityBinding("TenantInfo.IsInactive", invert: true));

        BringOnlineButton = new Button { Name = "BringOnlineButton", Content = "Bring Online" };
        BringOnlineButton.Click += OnBringOnlineAsyncClick;
        BringOnlineButton.SetBinding(VisibilityProperty, VisibilityBinding("TenantInfo.IsInactive"));

        var onlineActions = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        onlineActions.Children.Add(TakeOfflineButton);
        onlineActions.Children.Add(BringOnlineButton);
        onlineActions.SetBinding(VisibilityProperty, VisibilityBinding("TenantInfo.IsSupportTenant", invert: true));

        CopyToLocalButton = new Button
        {
            Name = "CopyToLocalButton",
            Content = "Copy to Local",
            Visibility = Visibility.Collapsed
        };
        CopyToLocalButton.Click += OnCopyToLocalAsyncClick;

        var tenantActions = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 8,
            Margin = new Thickness(0, 16, 0, 0)
        };
        tenantActions.Children.Add(onlineActions);
        tenantActions.Children.Add(CopyToLocalButton);

        // Sandbox card
        var sandboxStack = new StackPanel { Spacing = 10 };
        sandboxStack.Children.Add(new TextBlock { Text = "Sandbox", Style = AppResource<Style>("BodyStrongTextBlockStyle") });
        sandboxStack.Children.Add(new TextBlock
        {
            Text = "A disposable, time-limited copy of this tenant's data. Outbound side effects (payments, SMS, email) are simulated. Not backed up; auto-deleted when it expires.",
            TextWrapping = TextWrapping.Wrap,
            Foreground = AppResource<Brush>("TextFillColorSecondaryBrush")
        });

        var statusPanel = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        statusPanel.Children.Add(new TextBlock
        {
            Text = "Status:",
            VerticalAlignment = VerticalAlignment.Center,
            Style = AppResource<Style>("BodyStrongTextBlockStyle")
        });
        SandboxStatusText = new TextBlock
        {
            Name = "SandboxStatusText",
            Text = "—",
            VerticalAlignment = VerticalAlignment.Center
        };
        statusPanel.Children.Add(SandboxStatusText);
        SandboxBusyRing = new ProgressRing
        {
            Name = "SandboxBusyRing",
            IsActive = false,
            Width = 18,
            Height = 18,
            VerticalAlignment = VerticalAlignment.Center
        };
        statusPanel.Children.Add(SandboxBusyRing);
        sandboxStack.Children.Add(statusPanel);

        var ttlPanel = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        ttlPanel.Children.Add(new TextBlock
        {
            Text = "Time to live:",
            VerticalAlignment = VerticalAlignment.Center,
            Style = AppResource<Style>("BodyStrongTextBlockStyle")
        });
        SandboxTtlCombo = new ComboBox
        {
            Name = "SandboxTtlCombo",
            VerticalAlignment = VerticalAlignment.Center,
            MinWidth = 120
        };
        SandboxTtlCombo.Items.Add(new ComboBoxItem { Content = "3 hours", Tag = "3" });
        SandboxTtlCombo.Items.Add(new ComboBoxItem { Content = "8 hours", Tag = "8", IsSelected = true });
        SandboxTtlCombo.Items.Add(new ComboBoxItem { Content = "24 hours", Tag = "24" });
        ttlPanel.Children.Add(SandboxTtlCombo);
        ttlPanel.Children.Add(new TextBlock
        {
            Text = "(max 3 days from creation)",
            VerticalAlignment = VerticalAlignment.Center,
            Foreground = AppResource<Brush>("TextFillColorSecondaryBrush")
        });
        sandboxStack.Children.Add(ttlPanel);

        var sandboxButtons = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        SandboxProvisionButton = new Button { Name = "SandboxProvisionButton", Content = "Create Sandbox" };
        SandboxProvisionButton.Click += OnProvisionSandboxClicked;
        sandboxButtons.Children.Add(SandboxProvisionButton);

        SandboxExtendButton = new Button { Name = "SandboxExtendButton", Content = "Extend", IsEnabled = false };
        SandboxExtendButton.Click += SandboxExtendButton_Click;
        sandboxButtons.Children.Add(SandboxExtendButton);

        SandboxDeleteButton = new Button
        {
            Name = "SandboxDeleteButton",
            Content = "Delete Sandbox",
            IsEnabled = false,
            Foreground = new SolidColorBrush(Colors.White),
            Background = AppResource<Brush>("SystemFillColorCriticalBrush")
        };
        SandboxDeleteButton.Click += OnDeleteSandboxClicked;
        sandboxButtons.Children.Add(SandboxDeleteButton);
        sandboxStack.Children.Add(sandboxButtons);

        var sandboxCard = new Border
        {
            Margin = new Thickness(0, 16, 0, 0),
            BorderThickness = new Thickness(1),
            CornerRadius = new CornerRadius(8),
            Padding = new Thickness(16),
            BorderBrush = AppResource<Brush>("CardStrokeColorDefaultBrush"),
            Child = sandboxStack
        };

        var tenantStack = new StackPanel { Spacing = 12 };
        tenantStack.Children.Add(detailsGrid);
        tenantStack.Children.Add(tenantActions);
        tenantStack.Children.Add(sandboxCard);

        var tenantScroller = new ScrollViewer { Padding = new Thickness(16), Content = tenantStack };
        ScrollViewer.SetVerticalScrollBarVisibility(tenantScroller, ScrollBarVisibility.Auto);
        tenantScroller.SetBinding(VisibilityProperty, VisibilityBinding("IsTenantInfoLoading", invert: true));
        TenantPane.Children.Add(tenantScroller);

        contentGrid.Children.Add(TenantPane);

        Grid.SetRow(contentGrid, 1);
        root.Children.Add(contentGrid);

        Content = root;

        static T AppResource<T>(string key) => (T)Application.Current.Resources[key];

        static RowDefinition AutoRow() => new RowDefinition { Height = GridLength.Auto };

        static RowDefinition StarRow() => new RowDefinition { Height = new GridLength(1, GridUnitType.Star) };

        static ColumnDefinition AutoColumn() => new ColumnDefinition { Width = GridLength.Auto };

        static ColumnDefinition StarColumn() => new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) };

        static Binding VisibilityBinding(string path, bool invert = false) => new Binding
        {
            Path = new PropertyPath(path),
            Converter = AppResource<IValueConverter>("BoolToVisibilityConverter"),
            ConverterParameter = invert ? "invert" : null
        };

        static TextBlock BoundText(string path, bool monospace = false)
        {
            var text = new TextBlock();
            if (monospace)
            {
                text.FontFamily = new FontFamily("Consolas");
            }
            text.SetBinding(TextBlock.TextProperty, new Binding { Path = new PropertyPath(path) });
            return text;
        }

        static void AddDetailRow(Grid grid, int row, string label, FrameworkElement value)
        {
            var labelText = new TextBlock { Text = label, Style = AppResource<Style>("BodyStrongTextBlockStyle") };
            Grid.SetRow(labelText, row);
            Grid.SetColumn(labelText, 0);
            grid.Children.Add(labelText);

            Grid.SetRow(value, row);
            Grid.SetColumn(value, 1);
            grid.Children.Add(value);
        }
    }
}
