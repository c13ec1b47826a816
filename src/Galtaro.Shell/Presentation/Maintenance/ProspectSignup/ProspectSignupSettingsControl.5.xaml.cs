/*
 * Builds the signup settings view in code instead of markup. InitializeComponent creates each
 * named element and puts the form editors into FormPanel, inside the DockBlade's detail pane above
 * the save/cancel action bar. It also wires button clicks and action-bar events to the control's
 * handlers.
 */
#nullable enable
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Reactive;
using Windows.ApplicationModel.DataTransfer;
using Galtaro.Api.Client.Controllers.ProspectSignup;
using Galtaro.Components.Primitives;
using Galtaro.Data.Dto;
using Galtaro.Shell.Services.CustomControl;
using static Galtaro.Common.CommonType;
using Galtaro.Shell.Presentation.Maintenance.ProspectSignup;
using Galtaro.Shell.Presentation.Shared;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Maintenance.ProspectSignup;

/// <summary>
/// Configuration UI for the public prospect signup form, hosted in a
/// DockBlade.
/// </summary>
public sealed partial class ProspectSignupSettingsControl : UserControl, IClosableControl
{
    /// <summary>
    /// These fields are null-forgiven and assigned only in InitializeComponent, so it must run
    /// before any handler reads them.
    /// </summary>
    private DockBlade MasterDetail = null!;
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

    /// <summary>
    /// NoFormText and FormPanel share one Grid cell, as do EmptyText and ListSpinner, so each pair
    /// overlaps. In the shared-URL row, the text box fills the star column while both buttons size
    /// to their content.
    /// </summary>
    private void InitializeComponent()
    {
        EmptyText = new TextBlock { Name = "EmptyText" };
        ListSpinner = new ProgressRing { Name = "ListSpinner" };
        NoFormText = new TextBlock { Name = "NoFormText" };

        NameBox = CreateFieldTextBox("NameBox");
        ActiveToggle = new ToggleSwitch { Name = "ActiveToggle" };
        HeadingBox = CreateFieldTextBox("HeadingBox");
        IntroBox = CreateFieldTextBox("IntroBox");
        ThankYouBox = CreateFieldTextBox("ThankYouBox");
        ExpiryBox = new NumberBox { Name = "ExpiryBox" };

        SharedToggle = new ToggleSwitch { Name = "SharedToggle" };
        SharedUrlBox = CreateFieldTextBox("SharedUrlBox");
        Grid.SetColumn(SharedUrlBox, 0);
        CopyButton = new Button { Name = "CopyButton" };
        Grid.SetColumn(CopyButton, 1);
        CopyButton.Click += CopyButton_Click;
        RegenerateButton = new Button { Name = "RegenerateButton" };
        Grid.SetColumn(RegenerateButton, 2);
        RegenerateButton.Click += RegenerateButton_Click;

        var sharedUrlGrid = new Grid();
        sharedUrlGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        sharedUrlGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        sharedUrlGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        sharedUrlGrid.Children.Add(SharedUrlBox);
        sharedUrlGrid.Children.Add(CopyButton);
        sharedUrlGrid.Children.Add(RegenerateButton);

        FieldsHost = new StackPanel { Name = "FieldsHost" };
        PromotionList = new ListView { Name = "PromotionList", ItemContainerStyle = FindStyle("GaltaroListViewItemStyle") };
        QuestionsHost = new StackPanel { Name = "QuestionsHost" };

        var addQuestionButton = new Button();
        AutomationProperties.SetAutomationId(addQuestionButton, "ProspectSignupAddQuestionButton");
        addQuestionButton.Click += AddQuestionButton_Click;

        CompanyCombo = new ComboBox { Name = "CompanyCombo", Style = FindStyle("GaltaroFieldComboBoxStyle") };
        TagList = new ListView { Name = "TagList", ItemContainerStyle = FindStyle("GaltaroListViewItemStyle") };
        NotifyBox = CreateFieldTextBox("NotifyBox");

        var removeFormButton = new Button();
        AutomationProperties.SetAutomationId(removeFormButton, "ProspectSignupRemoveFormButton");
        removeFormButton.Click += RemoveFormButton_Click;

        FormPanel = new StackPanel { Name = "FormPanel" };
        FormPanel.Children.Add(CreateStyledTextBlock("SubtitleTextBlockStyle"));
        FormPanel.Children.Add(CreateStyledTextBlock("GaltaroFieldLabelStyle"));
        FormPanel.Children.Add(NameBox);
        FormPanel.Children.Add(ActiveToggle);
        FormPanel.Children.Add(CreateStyledTextBlock("GaltaroFieldLabelStyle"));
        FormPanel.Children.Add(HeadingBox);
        FormPanel.Children.Add(CreateStyledTextBlock("GaltaroFieldLabelStyle"));
        FormPanel.Children.Add(IntroBox);
        FormPanel.Children.Add(CreateStyledTextBlock("GaltaroFieldLabelStyle"));
        FormPanel.Children.Add(ThankYouBox);
        FormPanel.Children.Add(ExpiryBox);
        FormPanel.Children.Add(CreateStyledTextBlock("SubtitleTextBlockStyle"));
        FormPanel.Children.Add(SharedToggle);
        FormPanel.Children.Add(sharedUrlGrid);
        FormPanel.Children.Add(CreateStyledTextBlock("SubtitleTextBlockStyle"));
        FormPanel.Children.Add(FieldsHost);
        FormPanel.Children.Add(CreateStyledTextBlock("GaltaroFieldLabelStyle"));
        FormPanel.Children.Add(PromotionList);
        FormPanel.Children.Add(CreateStyledTextBlock("SubtitleTextBlockStyle"));
        FormPanel.Children.Add(QuestionsHost);
        FormPanel.Children.Add(addQuestionButton);
        FormPanel.Children.Add(CreateStyledTextBlock("SubtitleTextBlockStyle"));
        FormPanel.Children.Add(CreateStyledTextBlock("GaltaroFieldLabelStyle"));
        FormPanel.Children.Add(CompanyCombo);
        FormPanel.Children.Add(CreateStyledTextBlock("GaltaroFieldLabelStyle"));
        FormPanel.Children.Add(TagList);
        FormPanel.Children.Add(CreateStyledTextBlock("GaltaroFieldLabelStyle"));
        FormPanel.Children.Add(NotifyBox);
        FormPanel.Children.Add(removeFormButton);

        var formHost = new Grid();
        formHost.Children.Add(NoFormText);
        formHost.Children.Add(FormPanel);

        ActionBar = new EditorActionBar { Name = "ActionBar" };
        Grid.SetRow(ActionBar, 1);
        ActionBar.SaveRequested += ActionBar_SaveRequested;
        ActionBar.CancelRequested += ActionBar_CancelRequested;

        var detailGrid = new Grid();
        detailGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
        detailGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        detailGrid.Children.Add(new ScrollViewer { Content = formHost });
        detailGrid.Children.Add(ActionBar);

        var masterGrid = new Grid();
        masterGrid.Children.Add(EmptyText);
        masterGrid.Children.Add(ListSpinner);

        MasterDetail = new DockBlade { Name = "MasterDetail" };
        MasterDetail.MasterContent = masterGrid;
        MasterDetail.DetailContent = detailGrid;

        var root = new Grid();
        root.Children.Add(MasterDetail);
        Content = root;
    }

    private static TextBox CreateFieldTextBox(string name) =>
        new TextBox { Name = name, Style = FindStyle("GaltaroFieldTextBoxStyle") };

    private static TextBlock CreateStyledTextBlock(string styleKey) =>
        new TextBlock { Style = FindStyle(styleKey) };

    /// <summary>
    /// A missing key, or a resource that is not a Style, yields null, which leaves the element's
    /// default style.
    /// </summary>
    private static Style? FindStyle(string key) =>
        Application.Current.Resources.TryGetValue(key, out var value) ? value as Style : null;
}
