/*
 * Configures the pipelines admin view's elements as they are built. Some helpers keep an element
 * in a field of the control, give a button an automation id or apply a shared caption style.
 * Others only attach click, key and pointer handlers without storing the element. The two static
 * helpers set layout properties and touch no control state.
 */
namespace Galtaro.Shell.Presentation.Maintenance.Pipelines
{
    public sealed partial class PipelinesAdminControl : global::Microsoft.UI.Xaml.Controls.UserControl, global::Galtaro.Shell.Services.CustomControl.IClosableControl
    {
        private void SetUpRoot()
        {
            // Stretching on both axes lets the control fill the space its parent gives it.
            this.HorizontalAlignment = global::Microsoft.UI.Xaml.HorizontalAlignment.Stretch;
            this.VerticalAlignment = global::Microsoft.UI.Xaml.VerticalAlignment.Stretch;
        }

        private void SetUpNewButton(global::Microsoft.UI.Xaml.Controls.Button button)
        {
            this.NewButton = button;
            // A fixed automation id lets UI automation find this button without relying on its
            // content.
            global::Microsoft.UI.Xaml.Automation.AutomationProperties.SetAutomationId(button, "PipeNew");
        }

        private void SetUpTemplatePanel(global::Microsoft.UI.Xaml.Controls.StackPanel panel)
        {
            this.TemplatePanel = panel;
        }

        private void SetUpTemplateFlyout(global::Microsoft.UI.Xaml.Controls.Flyout flyout)
        {
            this.TemplateFlyout = flyout;
        }

        private void SetUpTemplateButton(global::Microsoft.UI.Xaml.Controls.Button button)
        {
            this.TemplateButton = button;
            global::Microsoft.UI.Xaml.Automation.AutomationProperties.SetAutomationId(button, "PipeFromTemplate");
        }

        private void SetUpCountText(global::Microsoft.UI.Xaml.Controls.TextBlock text)
        {
            this.CountText = text;
            // The style is looked up by key in the application resources, so that key must be
            // defined there before this runs.
            text.Style = (global::Microsoft.UI.Xaml.Style)global::Microsoft.UI.Xaml.Application.Current.Resources["GaltaroCaptionTextStyle"];
        }

        private void SetUpAddRuleButton(global::Microsoft.UI.Xaml.Controls.Button button)
        {
            // Each call adds another subscription, so setting up the same button twice would run
            // the handler twice per click.
            button.Click += this.AddRule_Click;
        }

        private void SetUpAddStageButton(global::Microsoft.UI.Xaml.Controls.Button button)
        {
            button.Click += this.AddStage_Click;
        }

        private void SetUpDiagramScrollViewer(global::Microsoft.UI.Xaml.Controls.ScrollViewer viewer)
        {
            // The handler gets key presses while the viewer or an element inside it has keyboard
            // focus.
            viewer.KeyDown += this.Diagram_KeyDown;
        }

        private void SetUpDiagramCanvas(global::Microsoft.UI.Xaml.Controls.Canvas canvas)
        {
            canvas.PointerPressed += this.Canvas_PointerPressed;
        }

        private static void SetUpTemplateRows(global::Microsoft.UI.Xaml.Controls.Grid header, global::Microsoft.UI.Xaml.Controls.StackPanel body)
        {
            // The header goes in the first grid row and the body in the second, below it.
            global::Microsoft.UI.Xaml.Controls.Grid.SetRow(header, 0);
            global::Microsoft.UI.Xaml.Controls.Grid.SetRow(body, 1);
        }

        private static void SetUpTemplateScrollViewer(global::Microsoft.UI.Xaml.Controls.ScrollViewer viewer)
        {
            // With Auto, the vertical scroll bar shows only when the content is taller than the
            // viewport.
            global::Microsoft.UI.Xaml.Controls.ScrollViewer.SetVerticalScrollBarVisibility(viewer, global::Microsoft.UI.Xaml.Controls.ScrollBarVisibility.Auto);
        }
    }
}
