/*
 * Builds the detail half of the pipelines blade in code and keeps each part in a field of the
 * partial class so other members can reach it. The parts go in rows 2 to 5 of the grid passed in.
 * Canvas, keyboard and action-bar handlers are wired as the parts are made. The finished grid
 * becomes the detail content of a new DockBlade stored in MasterDetail.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Components.Primitives;
using Galtaro.Shell.Presentation.Shared;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.Pipelines;

public sealed partial class PipelinesAdminControl : UserControl, IClosableControl
{
    /// <summary>
    /// The detail side of the blade from the form onwards: the form itself, the drawn pipeline
    /// beside the properties of what is selected on it, the two notice bars and the action bar.
    /// </summary>
    private void BuildDetailPane(Grid detail)
    {
        // FormView and DiagramView both go in row 2 of detail, so they share one cell and draw
        // over each other unless one of them is hidden.
        FormView = new ScrollViewer
        {
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
            HorizontalScrollBarVisibility = ScrollBarVisibility.Auto
        };
        // The detail grid needs at least six rows, because Grid clamps an out-of-range row to its
        // last row and later parts would stack on each other.
        Grid.SetRow(FormView, 2);
        detail.Children.Add(FormView);

        // The bar above the diagram: adding a stage, and the hint beside it.
        var addStage = new Button();
        AutomationProperties.SetAutomationId(addStage, "PipeDiagramAddStage");
        addStage.Click += AddStage_Click;

        DiagramHint = new TextBlock { Style = Res<Style>("GaltaroCaptionTextStyle") };

        var diagramBar = new StackPanel();
        diagramBar.Children.Add(addStage);
        diagramBar.Children.Add(DiagramHint);

        // The diagram itself, scrolled both ways inside its frame.
        DiagramCanvas = new Canvas();
        // Pointer presses come from the canvas, but a Canvas is a Panel and cannot take keyboard
        // focus.
        DiagramCanvas.PointerPressed += DiagramCanvas_PointerPressed;

        // A Canvas does not size itself to its children, so the scroll extent follows the canvas's
        // own Width and Height.
        DiagramScroll = new ScrollViewer
        {
            HorizontalScrollBarVisibility = ScrollBarVisibility.Auto,
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
            HorizontalScrollMode = ScrollMode.Enabled,
            VerticalScrollMode = ScrollMode.Enabled,
            Content = DiagramCanvas
        };
        AutomationProperties.SetAutomationId(DiagramScroll, "PipeCanvas");
        // Key presses are handled on the focusable ScrollViewer around the canvas.
        DiagramScroll.KeyDown += DiagramScroll_KeyDown;

        var diagramFrame = new Border
        {
            BorderBrush = Res<Brush>("CardStrokeColorDefaultBrush"),
            Child = DiagramScroll
        };
        Grid.SetRow(diagramFrame, 1);

        // The properties of the selected stage or rule, beside the diagram.
        PropsPanel = new StackPanel();

        var propsFrame = new Border
        {
            Style = Res<Style>("GaltaroEditorPanelStyle"),
            Child = PropsPanel
        };
        Grid.SetRow(propsFrame, 0);
        Grid.SetRowSpan(propsFrame, 2);
        Grid.SetColumn(propsFrame, 1);

        // The bar has no row set, so it lands in the Auto row 0, and the diagram frame fills row
        // 1. The properties frame spans both rows in the Auto-width column 1, beside the bar and
        // the diagram, at its own width.
        DiagramView = new Grid();
        DiagramView.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        DiagramView.RowDefinitions.Add(new RowDefinition());
        DiagramView.ColumnDefinitions.Add(new ColumnDefinition());
        DiagramView.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        DiagramView.Children.Add(diagramBar);
        DiagramView.Children.Add(diagramFrame);
        DiagramView.Children.Add(propsFrame);
        Grid.SetRow(DiagramView, 2);
        detail.Children.Add(DiagramView);

        NoticeBar = new InfoBar();
        Grid.SetRow(NoticeBar, 3);
        detail.Children.Add(NoticeBar);

        ErrorBar = new InfoBar();
        Grid.SetRow(ErrorBar, 4);
        AutomationProperties.SetAutomationId(ErrorBar, "PipeErrorBar");
        detail.Children.Add(ErrorBar);

        ActionBar = new EditorActionBar();
        Grid.SetRow(ActionBar, 5);
        ActionBar.SaveRequested += ActionBar_SaveRequested;
        ActionBar.CancelRequested += ActionBar_CancelRequested;
        ActionBar.DeleteRequested += ActionBar_DeleteRequested;
        detail.Children.Add(ActionBar);

        MasterDetail = new DockBlade { DetailContent = detail };
    }
}
