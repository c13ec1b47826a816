/*
 * Builds, in code rather than markup, the editor's detail area and its authentication fields, and
 * defines the small bindable types its lists use. BuildLayoutRoot creates the root grid, then
 * calls BuildAuthPanel, which creates the auth controls and wires their change events to the
 * editor's handlers. Both methods store what they create in the control's instance fields, so a
 * later call replaces the earlier parts. WebhookProviderRow holds one provider's key and JSON
 * configuration, while the two option classes are immutable pairs for pickers.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using CommunityToolkit.WinUI.Controls;
using BindableAttribute = Microsoft.UI.Xaml.Data.BindableAttribute;

namespace TenantAdmin.Presentation.TenantInfo;

public sealed partial class WebhookIntakeCapabilityEditor : UserControl
{
    // The named parts (LayoutRoot, DetailBorder, DetailPanel, AuthPanel, AuthTypeCombo...) are declared with the
    // rest in WebhookIntakeCapabilityEditor.View.cs.

    private static Style GetStyle(string key) => (Style)Application.Current.Resources[key];

    /// <summary>
    /// Each call returns a new TextBlock because a UI element can have only one parent, so one
    /// label cannot serve as the header of two controls. The label gets only the shared style and
    /// no text.
    /// </summary>
    private static TextBlock CreateFieldLabel() => new TextBlock { Style = GetStyle("GaltaroFieldLabelStyle") };

    private Grid BuildLayoutRoot()
    {
        // The new grid is both stored in the field and returned, and its SizeChanged handler is
        // attached before any children exist.
        LayoutRoot = new Grid();
        LayoutRoot.SizeChanged += LayoutRoot_SizeChanged;

        DetailPanel = new StackPanel();
        DetailPanel.Children.Add(BuildAuthPanel());

        var detailGrid = new Grid();
        detailGrid.Children.Add(DetailPanel);

        DetailBorder = new Border
        {
            Style = GetStyle("GaltaroEditorPanelStyle"),
            Child = detailGrid,
        };
        // Column 1 places the detail border in the second column of the root grid.
        Grid.SetColumn(DetailBorder, 1);
        LayoutRoot.Children.Add(DetailBorder);

        return LayoutRoot;
    }

    private StackPanel BuildAuthPanel()
    {
        AuthTypeCombo = new ComboBox { Style = GetStyle("GaltaroFieldComboBoxStyle") };
        AuthTypeCombo.SelectionChanged += Auth_SelectionChanged;

        AuthHeaderBox = new TextBox
        {
            Header = CreateFieldLabel(),
            Style = GetStyle("GaltaroFieldTextBoxStyle"),
        };
        Grid.SetColumn(AuthHeaderBox, 1);
        AuthHeaderBox.TextChanged += Auth_TextChanged;

        AuthSubjectBox = new TextBox
        {
            Header = CreateFieldLabel(),
            Style = GetStyle("GaltaroFieldTextBoxStyle"),
        };
        Grid.SetColumn(AuthSubjectBox, 2);
        AuthSubjectBox.TextChanged += Auth_TextChanged;

        var authGrid = new Grid();
        // The three equal star columns hold, from left to right, the type combo in the default
        // column 0, the header box in column 1 and the subject box in column 2.
        authGrid.ColumnDefinitions.Add(new ColumnDefinition());
        authGrid.ColumnDefinitions.Add(new ColumnDefinition());
        authGrid.ColumnDefinitions.Add(new ColumnDefinition());
        authGrid.Children.Add(AuthTypeCombo);
        authGrid.Children.Add(AuthHeaderBox);
        authGrid.Children.Add(AuthSubjectBox);

        ActiveKeyBox = new PasswordBox
        {
            Header = CreateFieldLabel(),
            Style = GetStyle("GaltaroFieldPasswordBoxStyle"),
        };
        // Both key boxes share one PasswordChanged handler, just as the two text boxes share
        // Auth_TextChanged.
        ActiveKeyBox.PasswordChanged += AuthKey_PasswordChanged;

        FutureKeyBox = new PasswordBox
        {
            Header = CreateFieldLabel(),
            Style = GetStyle("GaltaroFieldPasswordBoxStyle"),
        };
        FutureKeyBox.PasswordChanged += AuthKey_PasswordChanged;

        ShowKeysBox = new CheckBox();
        ShowKeysBox.Click += ShowKeys_Click;

        // The order of the Add calls sets the vertical order: the type/header/subject row, the
        // active key, the future key, the show-keys check box, then the caption.
        AuthPanel = new StackPanel();
        AuthPanel.Children.Add(authGrid);
        AuthPanel.Children.Add(ActiveKeyBox);
        AuthPanel.Children.Add(FutureKeyBox);
        AuthPanel.Children.Add(ShowKeysBox);
        AuthPanel.Children.Add(new TextBlock { Style = GetStyle("GaltaroCaptionTextStyle") });

        return AuthPanel;
    }
}

[Bindable]
public sealed class WebhookProviderRow : INotifyPropertyChanged
{
    private string _key;

    public WebhookProviderRow(string key, JsonObject config)
    {
        // The given JsonObject reference is kept as Config, so edits made through Config change
        // that same object.
        Config = config;
        _key = key;
    }

    public string Key
    {
        get => _key;
        set
        {
            // Setting Key raises PropertyChanged for Name, because Name only returns Key, so
            // bindings to Name refresh after a rename.
            _key = value;
            OnPropertyChanged(nameof(Name));
        }
    }

    public string Name => Key;
    public JsonObject Config { get; }
    /// <summary>
    /// The two stashed nodes are plain settable properties and raise no change notification.
    /// </summary>
    public JsonNode StashedEvent { get; set; }
    public JsonNode StashedAuth { get; set; }

    public event PropertyChangedEventHandler PropertyChanged;

    private void OnPropertyChanged([CallerMemberName] string name = null)
    {
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
    }
}

[Bindable]
public sealed class WebhookLookupOption
{
    /// <summary>
    /// Id and Name are get-only and set once here, so each option cannot change after it is built.
    /// </summary>
    public WebhookLookupOption(int id, string name)
    {
        Id = id;
        Name = name;
    }

    public int Id { get; }
    public string Name { get; }
}

[Bindable]
public sealed class WebhookMergeOption
{
    /// <summary>
    /// Pairs a value string with a label string, and both are fixed at construction.
    /// </summary>
    public WebhookMergeOption(string value, string label)
    {
        Value = value;
        Label = label;
    }

    public string Value { get; }
    public string Label { get; }
}
