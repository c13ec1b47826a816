/*
 * Builds a WinUI editor in code with a raw-JSON toggle, a JSON text box with an error caption, and
 * a two-column grid holding a provider list with add and remove buttons. Each event handler either
 * returns early while isSyncing is set or changes the working payload. Apart from entering raw
 * mode, each edit that goes through ends with RebuildPresenters and RaiseOwnerChanged.
 */
using System.Text.Json.Nodes;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Api.Client;
using Galtaro.Data.Dto;

namespace TenantAdmin.Presentation.TenantInfo;

public sealed partial class WebhookIntakeCapabilityEditor : UserControl
{
    private ToggleSwitch RawJsonToggle;
    private TextBlock LoadErrorText;
    private TextBox RawJsonBox;
    private TextBlock RawJsonError;
    private StackPanel RawJsonPanel;
    private ColumnDefinition ListColumn;
    private ColumnDefinition DetailColumn;
    private ListView ProviderList;
    private TextBlock NoProvidersText;
    private Button RemoveProviderButton;

    public WebhookIntakeCapabilityEditor()
    {
        this.InitializeComponent();
    }

    private void InitializeComponent()
    {
        this.RawJsonToggle = new ToggleSwitch
        {
            Header = new TextBlock { Style = FindStyle("GaltaroFieldLabelStyle") },
        };
        this.RawJsonToggle.Toggled += this.OnRawJsonToggled;

        this.LoadErrorText = new TextBlock
        {
            Style = FindStyle("GaltaroCaptionTextStyle"),
            Foreground = FindBrush("SystemFillColorCriticalBrush"),
        };

        this.RawJsonBox = new TextBox();
        this.RawJsonBox.TextChanged += this.OnRawJsonChanged;

        this.RawJsonError = new TextBlock
        {
            Style = FindStyle("GaltaroCaptionTextStyle"),
            Foreground = FindBrush("SystemFillColorCriticalBrush"),
        };

        this.RawJsonPanel = new StackPanel();
        this.RawJsonPanel.Children.Add(new TextBlock { Style = FindStyle("GaltaroCaptionTextStyle") });
        this.RawJsonPanel.Children.Add(this.RawJsonBox);
        this.RawJsonPanel.Children.Add(this.RawJsonError);

        this.ProviderList = new ListView
        {
            ItemContainerStyle = FindStyle("GaltaroListViewItemStyle"),
        };
        this.ProviderList.SelectionChanged += this.OnProviderSelectionChanged;

        this.NoProvidersText = new TextBlock { Style = FindStyle("GaltaroCaptionTextStyle") };

        var addProviderButton = new Button();
        AutomationProperties.SetAutomationId(addProviderButton, "WebhookIntakeAddProviderButton");
        addProviderButton.Click += this.OnAddProviderClicked;

        this.RemoveProviderButton = new Button();
        this.RemoveProviderButton.Click += this.OnRemoveProviderClicked;

        var providerButtons = new StackPanel();
        providerButtons.Children.Add(addProviderButton);
        providerButtons.Children.Add(this.RemoveProviderButton);

        var providerPanel = new StackPanel();
        providerPanel.Children.Add(new TextBlock { Style = FindStyle("GaltaroSectionHeaderTextStyle") });
        providerPanel.Children.Add(new TextBlock { Style = FindStyle("GaltaroCaptionTextStyle") });
        providerPanel.Children.Add(this.ProviderList);
        providerPanel.Children.Add(this.NoProvidersText);
        providerPanel.Children.Add(providerButtons);

        this.ListColumn = new ColumnDefinition();
        this.DetailColumn = new ColumnDefinition();

        var providerGrid = new Grid();
        providerGrid.ColumnDefinitions.Add(this.ListColumn);
        providerGrid.ColumnDefinitions.Add(this.DetailColumn);
        providerGrid.Children.Add(new Border { Child = providerPanel });

        var root = new StackPanel();
        root.Children.Add(this.RawJsonToggle);
        root.Children.Add(this.LoadErrorText);
        root.Children.Add(this.RawJsonPanel);
        root.Children.Add(providerGrid);

        this.Content = root;
    }

    /// <summary>
    /// The as cast yields null when the resource found under the key is not a Style.
    /// </summary>
    private static Style FindStyle(string key)
    {
        return Application.Current.Resources[key] as Style;
    }

    private static Brush FindBrush(string key)
    {
        return Application.Current.Resources[key] as Brush;
    }

    private void OnAddProviderClicked(object sender, RoutedEventArgs e)
    {
        _ = sender;
        _ = e;
    }

    private void OnRemoveProviderClicked(object sender, RoutedEventArgs e)
    {
        _ = sender;
        _ = e;
    }

    /// <summary>
    /// Only a Button whose Tag is a string gets through, and that string is the status value
    /// applied to the selection.
    /// </summary>
    private void OnStatusSetClicked(object sender, RoutedEventArgs e)
    {
        if (sender is not Button button
            || button.Tag is not string statusValue)
        {
            return;
        }

        this.SetSelectedStatusSource(statusValue);
        this.RaiseOwnerChanged();
    }

    private void OnRawJsonToggled(object sender, RoutedEventArgs e)
    {
        if (this.isSyncing)
        {
            return;
        }

        // Leaving raw mode writes the preserved payload back to the source and clears any JSON
        // error before rebuilding.
        if (this.RawJsonToggle is not { IsOn: true })
        {
            this.WritePreservedPayloadBackToSource();
            this.RawJsonError.Visibility = Visibility.Collapsed;
            this.RawJsonError.Text = string.Empty;
            this.RebuildPresenters();
            this.RaiseOwnerChanged();
            return;
        }

        // Entering raw mode fills the box from the working payload, then only updates the layout
        // without notifying the owner.
        this.RawJsonBox.Text = this.SerializeCurrentWorkingPayload();
        this.RawJsonError.Visibility = Visibility.Collapsed;
        this.RawJsonError.Text = string.Empty;
        this.UpdateLayoutMode();
    }

    private void OnRawJsonChanged(object sender, TextChangedEventArgs e)
    {
        if (this.isSyncing)
        {
            return;
        }

        // If TryApplyRawJson reports failure, the handler stops before rebuilding or notifying the
        // owner.
        if (!this.TryApplyRawJson())
        {
            return;
        }

        this.RebuildPresenters();
        this.RaiseOwnerChanged();
    }

    private void OnProvidersViewUpdated(ListView sender, object args)
    {
        _ = sender;
        _ = args;
    }

    private void OnProviderSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (this.isSyncing)
        {
            return;
        }

        // The new index is read first, but the write-back uses the old selectedProviderIndex, so
        // the provider being left is saved to its own slot before the field moves on.
        int selectedIndex = this.GetSelectedProviderIndex();
        this.WriteProviderOptionBackToSource(this.selectedProviderIndex);
        this.selectedProviderIndex = selectedIndex;
        this.RebuildPresenters();
        this.RaiseOwnerChanged();
    }

    private void OnSupportedEventsClicked(object sender, RoutedEventArgs e)
    {
        _ = sender;
        _ = e;
    }
}
