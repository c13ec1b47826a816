/*
 * Builds the import control's widgets in code for three areas: mapping file columns, reviewing and
 * running the import, and the history of past runs. Each builder creates its controls, assigns
 * them to the control's members and attaches event handlers from the same class, so those handlers
 * can fire only after the matching builder has run. Styles, brushes and templates all come from
 * application-wide resources through one shared lookup. The section grids are created empty here.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Import;

public sealed partial class ImportControl : UserControl, IClosableControl
{
    /// <summary>
    /// Reads the key from the application's resource dictionary; the as-cast turns a resource of
    /// another type into null instead of throwing, and that null is then assigned as the style,
    /// brush or template.
    /// </summary>
    private static T FindResource<T>(string key) where T : class
        => Application.Current.Resources[key] as T;

    private static TextBlock CreateSectionHeader()
        => new TextBlock { Style = FindResource<Style>("GaltaroSectionHeaderTextStyle") };

    private static TextBlock CreateCaption()
        => new TextBlock { Style = FindResource<Style>("GaltaroCaptionTextStyle") };

    private static Grid CreateRootGrid()
        => new Grid { Background = FindResource<Brush>("ApplicationPageBackgroundThemeBrush") };

    private void BuildMappingArea()
    {
        SuggestButton = new Button();
        SuggestButton.Click += SuggestButton_Click;

        AiSuggestButton = new Button();
        AiSuggestButton.Click += AiSuggestButton_Click;
        // A fixed automation id lets UI automation locate this button by name.
        AutomationProperties.SetAutomationId(AiSuggestButton, "ImportAiSuggestButton");

        MappingRows = new StackPanel();
        MatchOnPanel = new StackPanel();
        OnDuplicatePicker = new ComboBox();
        OptionsPanel = new StackPanel();
        CreateLookupsCheck = new CheckBox();

        SaveDefinitionButton = new Button();
        SaveDefinitionButton.Click += SaveDefinitionButton_Click;
        ToolTipService.SetToolTip(SaveDefinitionButton, "Save this mapping over the chosen definition");

        SaveAsDefinitionButton = new Button();
        SaveAsDefinitionButton.Click += SaveAsDefinitionButton_Click;
        ToolTipService.SetToolTip(SaveAsDefinitionButton, "Save this mapping (and how the file is read) under a name, to reuse next time");

        // Only this button and the run button get the accent style in these builders, marking each
        // area's main action.
        ToReviewButton = new Button { Style = FindResource<Style>("AccentButtonStyle") };
        ToReviewButton.Click += ToReviewButton_Click;

        MapSection = new Grid();
    }

    private void BuildReviewArea()
    {
        CountsPanel = new StackPanel();
        ProblemsPanel = new StackPanel();
        WarningsPanel = new StackPanel();
        WarningsCallout = new Border { Background = FindResource<Brush>("SystemFillColorCautionBackgroundBrush") };
        WillCreateText = new TextBlock { Style = FindResource<Style>("GaltaroSupportingTextStyle") };
        UnmatchedPanel = new StackPanel();

        ActionFilter = new ComboBox();
        ActionFilter.SelectionChanged += ActionFilter_SelectionChanged;

        ReviewCount = new TextBlock { Style = FindResource<Style>("GaltaroSupportingTextStyle") };

        // Review rows render through the ReviewRowTemplate resource and share the item container
        // style used by the history list.
        ReviewList = new ListView
        {
            ItemTemplate = FindResource<DataTemplate>("ReviewRowTemplate"),
            ItemContainerStyle = FindResource<Style>("GaltaroListViewItemStyle")
        };

        ReviewMoreButton = new Button();
        ReviewMoreButton.Click += ReviewMoreButton_Click;

        RunProgress = new ProgressBar();
        RunStatus = new TextBlock { Style = FindResource<Style>("GaltaroSupportingTextStyle") };

        ErrorsButton = new Button();
        // Grid columns are attached values, read only once the button sits inside a Grid; the
        // errors and run buttons take columns 1 and 2.
        Grid.SetColumn(ErrorsButton, 1);
        ErrorsButton.Click += ErrorsButton_Click;
        ToolTipService.SetToolTip(ErrorsButton, "The rows that can't import, with the reason, to fix and import again");

        RunButton = new Button { Style = FindResource<Style>("AccentButtonStyle") };
        Grid.SetColumn(RunButton, 2);
        RunButton.Click += RunButton_Click;

        ReviewSection = new Grid();
    }

    private void BuildHistoryArea()
    {
        HistoryList = new ListView
        {
            ItemTemplate = FindResource<DataTemplate>("HistoryRowTemplate"),
            ItemContainerStyle = FindResource<Style>("GaltaroListViewItemStyle")
        };
        // The ListView raises ItemClick only while its IsItemClickEnabled is true.
        HistoryList.ItemClick += HistoryList_ItemClick;

        HistoryEmpty = new TextBlock { Foreground = FindResource<Brush>("TextFillColorSecondaryBrush") };
        HistorySection = new Grid();
        BusyRing = new ProgressRing();

        StatusBar = new InfoBar();
        // Row 2 is the third row of whichever Grid hosts the status bar.
        Grid.SetRow(StatusBar, 2);
    }
}
