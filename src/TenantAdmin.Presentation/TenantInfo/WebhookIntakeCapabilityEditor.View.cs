/*
 * Builds the whole visual tree of the WebhookIntake editor in code, with no markup file. A toggle
 * at the top swaps between a raw JSON text box and a form. The form is a two-column grid: a
 * provider list on the left and, on the right, the editor for the selected provider. The small
 * static helpers create every label, text box, combo and password box with a named application
 * style, and each input is wired to an event handler of this class as it is created.
 */
using System;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Windows.UI;

namespace TenantAdmin.Presentation.TenantInfo;
public sealed partial class WebhookIntakeCapabilityEditor : Microsoft.UI.Xaml.Controls.UserControl
{
    /// <summary>
    /// These fields are null until InitializeComponent runs, which assigns each of them exactly
    /// once.
    /// </summary>
    private ToggleSwitch RawJsonToggle;
    private TextBlock LoadErrorText;
    private StackPanel RawJsonPanel;
    private TextBox RawJsonBox;
    private TextBlock RawJsonError;
    private Grid LayoutRoot;
    private ColumnDefinition ListColumn;
    private ColumnDefinition DetailColumn;
    private Border ListPanel;
    private ListView ProviderList;
    private TextBlock NoProvidersText;
    private Button RemoveProviderButton;
    private Border DetailBorder;
    private TextBlock NoSelectionText;
    private StackPanel DetailPanel;
    private TextBlock DetailTitle;
    private TextBox ProviderNameBox;
    private TextBlock ProviderNameError;
    private ComboBox CompanyCombo;
    private ComboBox EntityTagCombo;
    private ComboBox AddressTypeCombo;
    private CheckBox MatchNameBox;
    private CheckBox MatchPhoneBox;
    private CheckBox MatchEmailBox;
    private CheckBox MatchAddressBox;
    private Border MatchWarningPanel;
    private TextBlock MatchWarningText;
    private Grid MergeGrid;
    private ComboBox MergeAddressCombo;
    private ComboBox MergeContactsCombo;
    private ComboBox MergeCustomFieldsCombo;
    private TextBox CompanySkipBox;
    private ToggleSwitch EventToggle;
    private StackPanel EventPanel;
    private ComboBox EventTypeCombo;
    private ComboBox EventRoleCombo;
    private TextBox EventNameBox;
    private StackPanel MappingsHost;
    private TextBox NotifyToBox;
    private TextBox NotifySubjectBox;
    private TextBox NotifyFromBox;
    private ToggleSwitch AuthToggle;
    private StackPanel AuthPanel;
    private ComboBox AuthTypeCombo;
    private TextBox AuthHeaderBox;
    private TextBox AuthSubjectBox;
    private PasswordBox ActiveKeyBox;
    private PasswordBox FutureKeyBox;
    private CheckBox ShowKeysBox;

    /// <summary>
    /// Content is assigned only at the end, so the tree is complete, with its handlers attached,
    /// before it is shown.
    /// </summary>
    private void InitializeComponent()
    {
        var root = new StackPanel { Spacing = 12 };

        RawJsonToggle = new ToggleSwitch
        {
            Name = "RawJsonToggle",
            HorizontalAlignment = HorizontalAlignment.Right,
            OffContent = "Form",
            OnContent = "JSON",
            Header = FieldLabel("Edit as"),
        };
        RawJsonToggle.Toggled += RawJsonToggle_Toggled;
        root.Children.Add(RawJsonToggle);

        LoadErrorText = ErrorText("LoadErrorText");
        root.Children.Add(LoadErrorText);

        RawJsonPanel = new StackPanel { Name = "RawJsonPanel", Spacing = 8, Visibility = Visibility.Collapsed };
        RawJsonPanel.Children.Add(Hint("The whole WebhookIntake setting. Switch back to Form to check it; Save stores what is here. It holds signing keys, so don't copy it anywhere."));
        RawJsonBox = new TextBox
        {
            Name = "RawJsonBox",
            MinHeight = 320,
            AcceptsReturn = true,
            FontFamily = new FontFamily("Consolas"),
            IsSpellCheckEnabled = false,
            TextWrapping = TextWrapping.Wrap,
        };
        RawJsonBox.TextChanged += RawJsonBox_TextChanged;
        RawJsonPanel.Children.Add(RawJsonBox);
        RawJsonError = ErrorText("RawJsonError");
        RawJsonPanel.Children.Add(RawJsonError);
        root.Children.Add(RawJsonPanel);

        LayoutRoot = new Grid { Name = "LayoutRoot", ColumnSpacing = 16, RowSpacing = 16 };
        ListColumn = new ColumnDefinition { Width = new GridLength(240, GridUnitType.Pixel) };
        DetailColumn = new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) };
        LayoutRoot.ColumnDefinitions.Add(ListColumn);
        LayoutRoot.ColumnDefinitions.Add(DetailColumn);
        LayoutRoot.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        LayoutRoot.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        LayoutRoot.SizeChanged += LayoutRoot_SizeChanged;

        // Provider list
        var listStack = new StackPanel { Spacing = 8 };
        listStack.Children.Add(StyledText("Providers", "GaltaroSectionHeaderTextStyle"));
        listStack.Children.Add(Hint("Each sender (a JotForm, Home Depot) is one provider. Select one to edit it."));
        ProviderList = new ListView
        {
            Name = "ProviderList",
            DisplayMemberPath = "Name",
            SelectionMode = ListViewSelectionMode.Single,
            ItemContainerStyle = Resource<Style>("GaltaroListViewItemStyle"),
        };
        ProviderList.SelectionChanged += ProviderList_SelectionChanged;
        listStack.Children.Add(ProviderList);
        NoProvidersText = Hint("No providers yet. Every webhook push is refused until one is added.");
        NoProvidersText.Name = "NoProvidersText";
        listStack.Children.Add(NoProvidersText);

        var listButtons = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        var addProviderButton = new Button { Content = "Add provider" };
        AutomationProperties.SetAutomationId(addProviderButton, "WebhookIntakeAddProviderButton");
        addProviderButton.Click += AddProvider_Click;
        listButtons.Children.Add(addProviderButton);
        RemoveProviderButton = new Button { Name = "RemoveProviderButton", Content = "Remove", IsEnabled = false };
        RemoveProviderButton.Click += RemoveProvider_Click;
        listButtons.Children.Add(RemoveProviderButton);
        listStack.Children.Add(listButtons);

        ListPanel = new Border
        {
            Name = "ListPanel",
            VerticalAlignment = VerticalAlignment.Top,
            Style = Resource<Style>("GaltaroEditorPanelStyle"),
            Child = listStack,
        };
        LayoutRoot.Children.Add(ListPanel);

        // Provider detail
        var detailGrid = new Grid();
        NoSelectionText = StyledText("Add a provider, or select one on the left to edit it.", "GaltaroCaptionTextStyle");
        NoSelectionText.Name = "NoSelectionText";
        NoSelectionText.Opacity = 0.75;
        detailGrid.Children.Add(NoSelectionText);

        DetailPanel = new StackPanel { Name = "DetailPanel", Spacing = 12, Visibility = Visibility.Collapsed };

        DetailTitle = StyledText(null, "GaltaroSectionHeaderTextStyle");
        DetailTitle.Name = "DetailTitle";
        DetailTitle.TextTrimming = TextTrimming.CharacterEllipsis;
        DetailPanel.Children.Add(DetailTitle);

        ProviderNameBox = FieldTextBox("ProviderNameBox", "Provider name (the provider= value in the webhook address)", "e.g. jotforms");
        ProviderNameBox.TextChanged += ProviderNameBox_TextChanged;
        DetailPanel.Children.Add(ProviderNameBox);
        ProviderNameError = ErrorText("ProviderNameError");
        DetailPanel.Children.Add(ProviderNameError);

        DetailPanel.Children.Add(StyledText("New customers", "GaltaroListSectionHeaderTextStyle"));
        CompanyCombo = FieldCombo("CompanyCombo", "Company (unless a Company mapping below routes the lead)", "Name");
        CompanyCombo.SelectionChanged += CompanyCombo_SelectionChanged;
        DetailPanel.Children.Add(CompanyCombo);
        EntityTagCombo = FieldCombo("EntityTagCombo", "Tag stamped on the customer", "Name");
        EntityTagCombo.SelectionChanged += EntityTagCombo_SelectionChanged;
        DetailPanel.Children.Add(EntityTagCombo);
        AddressTypeCombo = FieldCombo("AddressTypeCombo", "Address type", "Name");
        AddressTypeCombo.SelectionChanged += AddressTypeCombo_SelectionChanged;
        DetailPanel.Children.Add(AddressTypeCombo);

        DetailPanel.Children.Add(StyledText("Returning customers", "GaltaroListSectionHeaderTextStyle"));
        DetailPanel.Children.Add(Hint("A lead joins an existing customer only when every ticked option agrees. Tick Name and Phone whenever a phone is mapped; Name and Email only without a phone; Name and Address only with neither. Never Name alone. Nothing ticked: every lead creates a new customer."));

        var matchRow = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 16 };
        MatchNameBox = MatchBox("MatchNameBox", "Name");
        matchRow.Children.Add(MatchNameBox);
        MatchPhoneBox = MatchBox("MatchPhoneBox", "Phone");
        matchRow.Children.Add(MatchPhoneBox);
        MatchEmailBox = MatchBox("MatchEmailBox", "Email");
        matchRow.Children.Add(MatchEmailBox);
        MatchAddressBox = MatchBox("MatchAddressBox", "Address");
        matchRow.Children.Add(MatchAddressBox);
        DetailPanel.Children.Add(matchRow);

        MatchWarningText = StyledText(null, "GaltaroCaptionTextStyle");
        MatchWarningText.Name = "MatchWarningText";
        MatchWarningText.TextWrapping = TextWrapping.Wrap;
        MatchWarningPanel = new Border
        {
            Name = "MatchWarningPanel",
            Visibility = Visibility.Collapsed,
            Style = Resource<Style>("GaltaroNotePanelCautionStyle"),
            Child = MatchWarningText,
        };
        DetailPanel.Children.Add(MatchWarningPanel);

        DetailPanel.Children.Add(FieldLabel("When the lead matches an existing customer"));
        MergeGrid = new Grid { Name = "MergeGrid", ColumnSpacing = 12, RowSpacing = 8 };
        AddStarColumns(MergeGrid, 3);
        MergeAddressCombo = FieldCombo("MergeAddressCombo", "Address", "Label");
        MergeAddressCombo.SelectionChanged += Merge_SelectionChanged;
        MergeGrid.Children.Add(MergeAddressCombo);
        MergeContactsCombo = FieldCombo("MergeContactsCombo", "Phones and emails", "Label");
        Grid.SetColumn(MergeContactsCombo, 1);
        MergeContactsCombo.SelectionChanged += Merge_SelectionChanged;
        MergeGrid.Children.Add(MergeContactsCombo);
        MergeCustomFieldsCombo = FieldCombo("MergeCustomFieldsCombo", "Custom fields", "Label");
        Grid.SetColumn(MergeCustomFieldsCombo, 2);
        MergeCustomFieldsCombo.SelectionChanged += Merge_SelectionChanged;
        MergeGrid.Children.Add(MergeCustomFieldsCombo);
        DetailPanel.Children.Add(MergeGrid);

        CompanySkipBox = FieldTextBox("CompanySkipBox", "Don't add the company to an existing customer when the lead has",
            "One per line as field = value, e.g. payloadType = Lead Update Data. Blank: every lead adds its company.");
        CompanySkipBox.MinHeight = 64;
        CompanySkipBox.AcceptsReturn = true;
        CompanySkipBox.IsSpellCheckEnabled = false;
        CompanySkipBox.TextWrapping = TextWrapping.Wrap;
        AutomationProperties.SetAutomationId(CompanySkipBox, "WebhookCompanySkipBox");
        CompanySkipBox.TextChanged += CompanySkip_TextChanged;
        DetailPanel.Children.Add(CompanySkipBox);

        // Event
        EventToggle = new ToggleSwitch
        {
            Name = "EventToggle",
            OffContent = "No event",
            OnContent = "Log a completed event on the customer for each lead",
            Header = StyledText("Event", "GaltaroListSectionHeaderTextStyle"),
        };
        EventToggle.Toggled += EventToggle_Toggled;
        DetailPanel.Children.Add(EventToggle);

        EventPanel = new StackPanel { Name = "EventPanel", Spacing = 12 };
        var eventGrid = new Grid { ColumnSpacing = 12 };
        AddStarColumns(eventGrid, 2);
        EventTypeCombo = FieldCombo("EventTypeCombo", "Event type", "Name");
        EventTypeCombo.SelectionChanged += Event_Changed;
        eventGrid.Children.Add(EventTypeCombo);
        EventRoleCombo = FieldCombo("EventRoleCombo", "Customer's role", "Name");
        Grid.SetColumn(EventRoleCombo, 1);
        EventRoleCombo.SelectionChanged += Event_Changed;
        eventGrid.Children.Add(EventRoleCombo);
        EventPanel.Children.Add(eventGrid);
        EventNameBox = FieldTextBox("EventNameBox", "Event name ({FirstName} and {LastName} are filled in)", "e.g. jotforms - {FirstName} {LastName}");
        EventNameBox.TextChanged += EventName_TextChanged;
        EventPanel.Children.Add(EventNameBox);
        DetailPanel.Children.Add(EventPanel);

        // Field mappings
        DetailPanel.Children.Add(StyledText("Field mappings", "GaltaroListSectionHeaderTextStyle"));
        DetailPanel.Children.Add(Hint("Source is the field name exactly as the sender posts it (e.g. q3_name.first, payload.firstName). First and last name are required: a lead without both is dropped. Company mappings are tried top to bottom; the first answer listed in a table wins."));
        MappingsHost = new StackPanel { Name = "MappingsHost", Spacing = 10 };
        DetailPanel.Children.Add(MappingsHost);
        var addMappingButton = new Button { Content = "Add mapping" };
        AutomationProperties.SetAutomationId(addMappingButton, "WebhookIntakeAddMappingButton");
        addMappingButton.Click += AddMapping_Click;
        DetailPanel.Children.Add(addMappingButton);

        // Notification email
        DetailPanel.Children.Add(StyledText("Email on each lead", "GaltaroListSectionHeaderTextStyle"));
        NotifyToBox = FieldTextBox("NotifyToBox", "Recipients", "One address per line. Blank: no email.");
        NotifyToBox.MinHeight = 64;
        NotifyToBox.AcceptsReturn = true;
        NotifyToBox.TextWrapping = TextWrapping.Wrap;
        NotifyToBox.TextChanged += Notify_TextChanged;
        DetailPanel.Children.Add(NotifyToBox);

        var notifyGrid = new Grid { ColumnSpacing = 12 };
        AddStarColumns(notifyGrid, 2);
        NotifySubjectBox = FieldTextBox("NotifySubjectBox", "Subject (optional)", "New {provider} lead: {name}");
        NotifySubjectBox.TextChanged += Notify_TextChanged;
        notifyGrid.Children.Add(NotifySubjectBox);
        NotifyFromBox = FieldTextBox("NotifyFromBox", "Sender name (optional)", "Galtaro CRM - Webhook Intake");
        Grid.SetColumn(NotifyFromBox, 1);
        NotifyFromBox.TextChanged += Notify_TextChanged;
        notifyGrid.Children.Add(NotifyFromBox);
        DetailPanel.Children.Add(notifyGrid);

        // Signed pushes
        AuthToggle = new ToggleSwitch
        {
            Name = "AuthToggle",
            OffContent = "Off: the sender uses the tenant's API key",
            OnContent = "On: pushes must carry a token signed with these keys",
            Header = StyledText("Signed pushes (Home Depot)", "GaltaroListSectionHeaderTextStyle"),
        };
        AuthToggle.Toggled += AuthToggle_Toggled;
        DetailPanel.Children.Add(AuthToggle);

        AuthPanel = new StackPanel { Name = "AuthPanel", Spacing = 12 };
        var authGrid = new Grid { ColumnSpacing = 12 };
        AddStarColumns(authGrid, 3);
        AuthTypeCombo = FieldCombo("AuthTypeCombo", "Type", null);
        AuthTypeCombo.SelectionChanged += Auth_SelectionChanged;
        authGrid.Children.Add(AuthTypeCombo);
        AuthHeaderBox = FieldTextBox("AuthHeaderBox", "Header", "Authorization");
        Grid.SetColumn(AuthHeaderBox, 1);
        AuthHeaderBox.TextChanged += Auth_TextChanged;
        authGrid.Children.Add(AuthHeaderBox);
        AuthSubjectBox = FieldTextBox("AuthSubjectBox", "Expected subject (optional)", "not checked");
        Grid.SetColumn(AuthSubjectBox, 2);
        AuthSubjectBox.TextChanged += Auth_TextChanged;
        authGrid.Children.Add(AuthSubjectBox);
        AuthPanel.Children.Add(authGrid);

        ActiveKeyBox = FieldPasswordBox("ActiveKeyBox", "Active key (required)");
        ActiveKeyBox.PasswordChanged += AuthKey_PasswordChanged;
        AuthPanel.Children.Add(ActiveKeyBox);
        FutureKeyBox = FieldPasswordBox("FutureKeyBox", "Future key (during a rotation; a push signed with either is accepted)");
        FutureKeyBox.PasswordChanged += AuthKey_PasswordChanged;
        AuthPanel.Children.Add(FutureKeyBox);
        ShowKeysBox = new CheckBox { Name = "ShowKeysBox", Content = "Show keys" };
        ShowKeysBox.Click += ShowKeys_Click;
        AuthPanel.Children.Add(ShowKeysBox);
        AuthPanel.Children.Add(Hint("Type the keys only here. Never put them in a ticket, an email or chat."));
        DetailPanel.Children.Add(AuthPanel);

        detailGrid.Children.Add(DetailPanel);

        DetailBorder = new Border
        {
            Name = "DetailBorder",
            VerticalAlignment = VerticalAlignment.Top,
            Style = Resource<Style>("GaltaroEditorPanelStyle"),
            Child = detailGrid,
        };
        Grid.SetColumn(DetailBorder, 1);
        LayoutRoot.Children.Add(DetailBorder);

        root.Children.Add(LayoutRoot);

        Content = root;
    }

    /// <summary>
    /// Gives null when the key is missing or its value is not a T, so the control falls back to its
    /// default look rather than failing.
    /// </summary>
    private static T Resource<T>(string key) where T : class
        => Application.Current.Resources.TryGetValue(key, out var value) ? value as T : null;

    private static TextBlock StyledText(string text, string styleKey)
    {
        var block = new TextBlock { Style = Resource<Style>(styleKey) };
        // A null text leaves Text unset, for blocks such as DetailTitle and MatchWarningText that
        // are filled in later.
        if (text != null)
        {
            block.Text = text;
        }
        return block;
    }

    private static TextBlock FieldLabel(string text) => StyledText(text, "GaltaroFieldLabelStyle");

    private static TextBlock Hint(string text)
    {
        var block = StyledText(text, "GaltaroCaptionTextStyle");
        block.Opacity = 0.75;
        block.TextWrapping = TextWrapping.Wrap;
        return block;
    }

    /// <summary>
    /// Error blocks start collapsed and empty, and each is named so it can be found in the tree.
    /// </summary>
    private static TextBlock ErrorText(string name)
    {
        var block = StyledText(null, "GaltaroCaptionTextStyle");
        block.Name = name;
        block.TextWrapping = TextWrapping.Wrap;
        block.Visibility = Visibility.Collapsed;
        var brush = Resource<Brush>("SystemFillColorCriticalBrush");
        // The critical brush is applied only when the resource resolves; otherwise the style's
        // foreground stays.
        if (brush != null)
        {
            block.Foreground = brush;
        }
        return block;
    }

    private static TextBox FieldTextBox(string name, string header, string placeholder) => new TextBox
    {
        Name = name,
        PlaceholderText = placeholder,
        Header = FieldLabel(header),
        Style = Resource<Style>("GaltaroFieldTextBoxStyle"),
    };

    private static PasswordBox FieldPasswordBox(string name, string header) => new PasswordBox
    {
        Name = name,
        Header = FieldLabel(header),
        Style = Resource<Style>("GaltaroFieldPasswordBoxStyle"),
    };

    private static ComboBox FieldCombo(string name, string header, string displayMemberPath)
    {
        var combo = new ComboBox
        {
            Name = name,
            Header = FieldLabel(header),
            Style = Resource<Style>("GaltaroFieldComboBoxStyle"),
        };
        // AuthTypeCombo passes null here, so its items display as their own text.
        if (displayMemberPath != null)
        {
            combo.DisplayMemberPath = displayMemberPath;
        }
        return combo;
    }

    private CheckBox MatchBox(string name, string option)
    {
        // Tag holds the option name so that the one shared Click handler can tell which of the
        // four boxes changed.
        var box = new CheckBox { Name = name, Content = option, Tag = option };
        box.Click += MatchOn_Click;
        return box;
    }

    /// <summary>
    /// Adds equal-width star columns; children stay in column 0 unless Grid.SetColumn moves them.
    /// </summary>
    private static void AddStarColumns(Grid grid, int count)
    {
        for (var i = 0; i < count; i++)
        {
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        }
    }
}
