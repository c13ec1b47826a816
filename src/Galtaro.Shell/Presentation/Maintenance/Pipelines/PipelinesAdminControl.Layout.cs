/*
 * Builds the Pipelines admin screen's whole visual tree in code: InitializeComponent creates each
 * named control, keeps it in a field, places it by grid row and column, and wires its events to
 * the class's handlers. The pane holds the new, template and count controls above the list and its
 * spinner. The detail stacks the header fields, the view toggle, the form and diagram views, two
 * info bars and the action bar. Styles and brushes are looked up by key from the application
 * resources while building, so those keys must already be loaded.
 */
namespace Galtaro.Shell.Presentation.Maintenance.Pipelines;

using Galtaro.Shell.Presentation.Shared;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using System;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Json;
using System.Runtime.CompilerServices;
using Uno.Extensions;
using Uno.Extensions.Reactive;
using Uno.UI.DataBinding;
using Galtaro.Components.Primitives;
using Galtaro.Shell.Services.CustomControl;

/// <summary>
/// The Pipelines admin screen: a dock blade with the pipeline list in its pane
/// and the pipeline editor in its detail.
///
/// The editor has two views over the same working copy: a form (stages
/// and rules as rows) and a diagram (stages on a canvas with a properties panel).
/// </summary>
public sealed partial class PipelinesAdminControl : UserControl, IClosableControl
{
    private DockBlade MasterDetail;
    private Button NewButton;
    private Button TemplateButton;
    private Flyout TemplateFlyout;
    private StackPanel TemplatePanel;
    private TextBlock CountText;
    private InfoBar ListErrorBar;
    private ListView PipelineList;
    private ProgressRing ListSpinner;
    private ComboBox SubjectCombo;
    private TextBox EntryQueryBox;
    private TextBox NameBox;
    private TextBox DescriptionBox;
    private CheckBox ActiveCheck;
    private Button PublishButton;
    private Flyout PublishFlyout;
    private TextBlock PublishIntro;
    private TextBox PublishNameBox;
    private TextBox PublishDescriptionBox;
    private TextBox PublishCapabilitiesBox;
    private InfoBar PublishBar;
    private Button PublishConfirmButton;
    private ToggleButton FormToggle;
    private ToggleButton DiagramToggle;
    private ScrollViewer FormView;
    private StackPanel StagesPanel;
    private Button AddStageButton;
    private StackPanel RulesPanel;
    private Button AddRuleButton;
    /// <summary>
    /// FormView and DiagramView both sit in detail row 2, and DiagramView starts collapsed, so the
    /// form is what shows first.
    /// </summary>
    private Grid DiagramView;
    private TextBlock DiagramHint;
    private ScrollViewer DiagramScroll;
    private Canvas DiagramCanvas;
    private StackPanel PropsPanel;
    private InfoBar NoticeBar;
    private InfoBar ErrorBar;
    private EditorActionBar ActionBar;

    /// <summary>
    /// Reads a shared style or brush from the application resources by key and casts it, so a
    /// stored value of another type makes the cast throw.
    /// </summary>
    private static T Resource<T>(string key) => (T)Application.Current.Resources[key];

    private static RowDefinition AutoRow() => new RowDefinition { Height = GridLength.Auto };

    private static RowDefinition StarRow() => new RowDefinition { Height = new GridLength(1, GridUnitType.Star) };

    private void InitializeComponent()
    {
        HorizontalAlignment = HorizontalAlignment.Stretch;
        VerticalAlignment = VerticalAlignment.Stretch;

        // Pane header: new / from template / count / list error.
        NewButton = new Button { Name = "NewButton", Content = "New pipeline", HorizontalAlignment = HorizontalAlignment.Stretch };
        AutomationProperties.SetAutomationId(NewButton, "PipeNew");
        NewButton.Click += New_Click;

        TemplatePanel = new StackPanel { Name = "TemplatePanel", Spacing = 6, Width = 320 };
        TemplateFlyout = new Flyout { Placement = FlyoutPlacementMode.BottomEdgeAlignedLeft, Content = TemplatePanel };
        TemplateFlyout.Opening += TemplateFlyout_Opening;

        TemplateButton = new Button
        {
            Name = "TemplateButton",
            Content = "From template…",
            HorizontalAlignment = HorizontalAlignment.Stretch,
            Flyout = TemplateFlyout
        };
        AutomationProperties.SetAutomationId(TemplateButton, "PipeFromTemplate");

        CountText = new TextBlock { Name = "CountText", Style = Resource<Style>("GaltaroCaptionTextStyle") };

        ListErrorBar = new InfoBar { Name = "ListErrorBar", Severity = InfoBarSeverity.Error, IsClosable = true, IsOpen = false };

        var filterPanel = new StackPanel { Spacing = 8 };
        filterPanel.Children.Add(NewButton);
        filterPanel.Children.Add(TemplateButton);
        filterPanel.Children.Add(CountText);
        filterPanel.Children.Add(ListErrorBar);

        // Pane list.
        PipelineList = new ListView { Name = "PipelineList", SelectionMode = ListViewSelectionMode.Single };
        PipelineList.SelectionChanged += PipelineList_SelectionChanged;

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
        masterGrid.Children.Add(PipelineList);
        masterGrid.Children.Add(ListSpinner);

        // Editor header fields.
        var headerGrid = new Grid { ColumnSpacing = 12, RowSpacing = 8, Padding = new Thickness(4, 8, 16, 0) };
        headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(260, GridUnitType.Pixel) });
        headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        headerGrid.RowDefinitions.Add(AutoRow());
        headerGrid.RowDefinitions.Add(AutoRow());

        SubjectCombo = new ComboBox { Name = "SubjectCombo", Header = "Tracks", HorizontalAlignment = HorizontalAlignment.Stretch };
        SubjectCombo.Items.Add(new ComboBoxItem { Content = "Customer opportunities" });
        SubjectCombo.Items.Add(new ComboBoxItem { Content = "Appointments" });
        Grid.SetRow(SubjectCombo, 1);
        AutomationProperties.SetAutomationId(SubjectCombo, "PipeSubject");
        SubjectCombo.SelectionChanged += OnSubjectChanged;
        headerGrid.Children.Add(SubjectCombo);

        EntryQueryBox = new TextBox
        {
            Name = "EntryQueryBox",
            Header = "Entry query (which appointments get an item)",
            MaxLength = 100,
            Visibility = Visibility.Collapsed,
            Style = Resource<Style>("GaltaroFieldTextBoxStyle")
        };
        Grid.SetRow(EntryQueryBox, 1);
        Grid.SetColumn(EntryQueryBox, 1);
        AutomationProperties.SetAutomationId(EntryQueryBox, "PipeEntryQuery");
        EntryQueryBox.TextChanged += OnHeaderChanged;
        headerGrid.Children.Add(EntryQueryBox);

        NameBox = new TextBox { Name = "NameBox", Header = "Name", MaxLength = 100, Style = Resource<Style>("GaltaroFieldTextBoxStyle") };
        AutomationProperties.SetAutomationId(NameBox, "PipeName");
        NameBox.TextChanged += OnHeaderChanged;
        headerGrid.Children.Add(NameBox);

        DescriptionBox = new TextBox { Name = "DescriptionBox", Header = "Description", MaxLength = 500, Style = Resource<Style>("GaltaroFieldTextBoxStyle") };
        Grid.SetColumn(DescriptionBox, 1);
        DescriptionBox.TextChanged += OnHeaderChanged;
        headerGrid.Children.Add(DescriptionBox);

        ActiveCheck = new CheckBox { Name = "ActiveCheck", Content = "Active", VerticalAlignment = VerticalAlignment.Bottom };
        Grid.SetColumn(ActiveCheck, 2);
        AutomationProperties.SetAutomationId(ActiveCheck, "PipeActive");
        ActiveCheck.Click += OnHeaderChanged;
        headerGrid.Children.Add(ActiveCheck);

        // Publish to the shared catalog.
        var publishPanel = new StackPanel { Spacing = 8, Width = 360 };
        publishPanel.Children.Add(new TextBlock { Text = "Publish to the shared catalog", Style = Resource<Style>("GaltaroSectionHeaderTextStyle") });

        PublishIntro = new TextBlock { Name = "PublishIntro", TextWrapping = TextWrapping.Wrap, Style = Resource<Style>("GaltaroSupportingTextStyle") };
        publishPanel.Children.Add(PublishIntro);

        PublishNameBox = new TextBox { Name = "PublishNameBox", Header = "Catalog name", MaxLength = 200, Style = Resource<Style>("GaltaroFieldTextBoxStyle") };
        AutomationProperties.SetAutomationId(PublishNameBox, "PipePublishName");
        publishPanel.Children.Add(PublishNameBox);

        PublishDescriptionBox = new TextBox
        {
            Name = "PublishDescriptionBox",
            Header = "Description (what an administrator reads before copying)",
            MaxLength = 500,
            TextWrapping = TextWrapping.Wrap,
            Style = Resource<Style>("GaltaroFieldTextBoxStyle")
        };
        AutomationProperties.SetAutomationId(PublishDescriptionBox, "PipePublishDescription");
        publishPanel.Children.Add(PublishDescriptionBox);

        PublishCapabilitiesBox = new TextBox
        {
            Name = "PublishCapabilitiesBox",
            Header = "Only for accounts with (capability names, comma-separated)",
            PlaceholderText = "Blank = every account",
            MaxLength = 400,
            Style = Resource<Style>("GaltaroFieldTextBoxStyle")
        };
        AutomationProperties.SetAutomationId(PublishCapabilitiesBox, "PipePublishCapabilities");
        publishPanel.Children.Add(PublishCapabilitiesBox);

        PublishBar = new InfoBar { Name = "PublishBar", IsClosable = false, IsOpen = false };
        AutomationProperties.SetAutomationId(PublishBar, "PipePublishBar");
        publishPanel.Children.Add(PublishBar);

        PublishConfirmButton = new Button
        {
            Name = "PublishConfirmButton",
            Content = "Publish",
            HorizontalAlignment = HorizontalAlignment.Right,
            Style = Resource<Style>("AccentButtonStyle")
        };
        AutomationProperties.SetAutomationId(PublishConfirmButton, "PipePublishConfirm");
        PublishConfirmButton.Click += PublishConfirm_Click;
        publishPanel.Children.Add(PublishConfirmButton);

        PublishFlyout = new Flyout { Placement = FlyoutPlacementMode.BottomEdgeAlignedRight, Content = publishPanel };
        PublishFlyout.Opening += PublishFlyout_Opening;

        PublishButton = new Button
        {
            Name = "PublishButton",
            Content = "Publish to catalog…",
            VerticalAlignment = VerticalAlignment.Bottom,
            Visibility = Visibility.Collapsed,
            Flyout = PublishFlyout
        };
        Grid.SetRow(PublishButton, 1);
        Grid.SetColumn(PublishButton, 2);
        AutomationProperties.SetAutomationId(PublishButton, "PipePublish");
        headerGrid.Children.Add(PublishButton);

        Grid.SetRow(headerGrid, 0);

        // Form / diagram view toggle.
        FormToggle = new ToggleButton { Name = "FormToggle", Content = "Form", MinWidth = 90, CornerRadius = new CornerRadius(4, 0, 0, 4) };
        AutomationProperties.SetAutomationId(FormToggle, "PipeViewForm");
        FormToggle.Click += FormToggle_Click;

        DiagramToggle = new ToggleButton { Name = "DiagramToggle", Content = "Timeline", MinWidth = 90, CornerRadius = new CornerRadius(0, 4, 4, 0) };
        AutomationProperties.SetAutomationId(DiagramToggle, "PipeViewDiagram");
        DiagramToggle.Click += DiagramToggle_Click;

        var togglePanel = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 0, Padding = new Thickness(4, 0, 16, 0) };
        togglePanel.Children.Add(FormToggle);
        togglePanel.Children.Add(DiagramToggle);
        Grid.SetRow(togglePanel, 1);

        // Form view.
        var formPanel = new StackPanel { Spacing = 10, MinWidth = 1080, HorizontalAlignment = HorizontalAlignment.Left };
        formPanel.Children.Add(new TextBlock { Text = "Stages", Style = Resource<Style>("GaltaroSectionHeaderTextStyle") });
        formPanel.Children.Add(new TextBlock
        {
            TextWrapping = TextWrapping.Wrap,
            Text = "The steps an opportunity moves through, in order. The first stage is where a new opportunity starts.",
            Style = Resource<Style>("GaltaroSupportingTextStyle")
        });

        StagesPanel = new StackPanel { Name = "StagesPanel", Spacing = 6 };
        formPanel.Children.Add(StagesPanel);

        AddStageButton = new Button { Name = "AddStageButton", Content = "Add stage" };
        AutomationProperties.SetAutomationId(AddStageButton, "PipeAddStage");
        AddStageButton.Click += AddStage_Click;
        formPanel.Children.Add(AddStageButton);

        formPanel.Children.Add(new TextBlock { Text = "Rules", Margin = new Thickness(0, 12, 0, 0), Style = Resource<Style>("GaltaroSectionHeaderTextStyle") });
        formPanel.Children.Add(new TextBlock
        {
            TextWrapping = TextWrapping.Wrap,
            Text = "A rule moves an opportunity from one stage to another when its trigger happens. Rules are checked top to bottom: the first matching rule wins.",
            Style = Resource<Style>("GaltaroSupportingTextStyle")
        });

        RulesPanel = new StackPanel { Name = "RulesPanel", Spacing = 6 };
        formPanel.Children.Add(RulesPanel);

        AddRuleButton = new Button { Name = "AddRuleButton", Content = "Add rule" };
        AutomationProperties.SetAutomationId(AddRuleButton, "PipeAddRule");
        AddRuleButton.Click += AddRule_Click;
        formPanel.Children.Add(AddRuleButton);

        FormView = new ScrollViewer { Name = "FormView", Padding = new Thickness(4, 0, 16, 8), Content = formPanel };
        Grid.SetRow(FormView, 2);
        ScrollViewer.SetVerticalScrollBarVisibility(FormView, ScrollBarVisibility.Auto);
        ScrollViewer.SetHorizontalScrollBarVisibility(FormView, ScrollBarVisibility.Auto);

        // Diagram view.
        DiagramView = new Grid
        {
            Name = "DiagramView",
            Visibility = Visibility.Collapsed,
            ColumnSpacing = 8,
            RowSpacing = 6,
            Padding = new Thickness(4, 0, 8, 0)
        };
        DiagramView.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        DiagramView.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(320, GridUnitType.Pixel) });
        DiagramView.RowDefinitions.Add(AutoRow());
        DiagramView.RowDefinitions.Add(StarRow());
        Grid.SetRow(DiagramView, 2);

        var diagramAddStageButton = new Button { Content = "Add stage" };
        AutomationProperties.SetAutomationId(diagramAddStageButton, "PipeDiagramAddStage");
        diagramAddStageButton.Click += AddStage_Click;

        DiagramHint = new TextBlock
        {
            Name = "DiagramHint",
            VerticalAlignment = VerticalAlignment.Center,
            TextWrapping = TextWrapping.Wrap,
            Text = DefaultDiagramHint,
            Style = Resource<Style>("GaltaroCaptionTextStyle")
        };

        var diagramToolbar = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 8 };
        diagramToolbar.Children.Add(diagramAddStageButton);
        diagramToolbar.Children.Add(DiagramHint);
        DiagramView.Children.Add(diagramToolbar);

        DiagramCanvas = new Canvas
        {
            Name = "DiagramCanvas",
            Width = 1600,
            Height = 900,
            Background = new SolidColorBrush(Colors.Transparent),
            HorizontalAlignment = HorizontalAlignment.Left,
            VerticalAlignment = VerticalAlignment.Top
        };
        DiagramCanvas.PointerPressed += Canvas_PointerPressed;

        DiagramScroll = new ScrollViewer { Name = "DiagramScroll", IsTabStop = true, Content = DiagramCanvas };
        AutomationProperties.SetAutomationId(DiagramScroll, "PipeCanvas");
        ScrollViewer.SetHorizontalScrollBarVisibility(DiagramScroll, ScrollBarVisibility.Auto);
        ScrollViewer.SetVerticalScrollBarVisibility(DiagramScroll, ScrollBarVisibility.Auto);
        ScrollViewer.SetHorizontalScrollMode(DiagramScroll, ScrollMode.Enabled);
        ScrollViewer.SetVerticalScrollMode(DiagramScroll, ScrollMode.Enabled);
        DiagramScroll.KeyDown += Diagram_KeyDown;

        var canvasBorder = new Border
        {
            BorderThickness = new Thickness(1),
            CornerRadius = new CornerRadius(6),
            BorderBrush = Resource<Brush>("CardStrokeColorDefaultBrush"),
            Child = DiagramScroll
        };
        Grid.SetRow(canvasBorder, 1);
        DiagramView.Children.Add(canvasBorder);

        PropsPanel = new StackPanel { Name = "PropsPanel", Spacing = 8 };
        var propsScroll = new ScrollViewer { Content = PropsPanel };
        ScrollViewer.SetVerticalScrollBarVisibility(propsScroll, ScrollBarVisibility.Auto);

        var propsBorder = new Border { Padding = new Thickness(12), Style = Resource<Style>("GaltaroEditorPanelStyle"), Child = propsScroll };
        Grid.SetRow(propsBorder, 0);
        Grid.SetRowSpan(propsBorder, 2);
        Grid.SetColumn(propsBorder, 1);
        DiagramView.Children.Add(propsBorder);

        // Notices and footer.
        NoticeBar = new InfoBar { Name = "NoticeBar", Severity = InfoBarSeverity.Informational, IsClosable = true, IsOpen = false };
        Grid.SetRow(NoticeBar, 3);

        ErrorBar = new InfoBar { Name = "ErrorBar", Severity = InfoBarSeverity.Warning, IsClosable = true, IsOpen = false };
        Grid.SetRow(ErrorBar, 4);
        AutomationProperties.SetAutomationId(ErrorBar, "PipeErrorBar");

        ActionBar = new EditorActionBar
        {
            Name = "ActionBar",
            ShowDelete = true,
            DeleteConfirmTitle = "Delete this pipeline?",
            DeleteConfirmMessage = "Its stages and rules go with it. A pipeline that still holds opportunities cannot be deleted."
        };
        Grid.SetRow(ActionBar, 5);
        ActionBar.SaveRequested += OnSaveRequested;
        ActionBar.CancelRequested += OnCancelRequested;
        ActionBar.DeleteRequested += OnDeleteRequested;

        var detailGrid = new Grid { RowSpacing = 8 };
        detailGrid.RowDefinitions.Add(AutoRow());
        detailGrid.RowDefinitions.Add(AutoRow());
        detailGrid.RowDefinitions.Add(StarRow());
        detailGrid.RowDefinitions.Add(AutoRow());
        detailGrid.RowDefinitions.Add(AutoRow());
        detailGrid.RowDefinitions.Add(AutoRow());
        detailGrid.Children.Add(headerGrid);
        detailGrid.Children.Add(togglePanel);
        detailGrid.Children.Add(FormView);
        detailGrid.Children.Add(DiagramView);
        detailGrid.Children.Add(NoticeBar);
        detailGrid.Children.Add(ErrorBar);
        detailGrid.Children.Add(ActionBar);

        MasterDetail = new DockBlade
        {
            Name = "MasterDetail",
            Title = "Pipelines",
            IsClosable = true,
            LayoutMode = DockBladeLayoutMode.AlwaysSplit,
            PaneWidth = 300,
            PaneTitle = "Pipelines",
            PersistenceKey = "PipelineMaintenance",
            Placeholder = "Select a pipeline, add one, or start from a template.",
            FilterContent = filterPanel,
            MasterContent = masterGrid,
            DetailContent = detailGrid
        };

        var root = new Grid();
        root.Children.Add(MasterDetail);
        Content = root;
    }
}
