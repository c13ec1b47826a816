/*
 * Wires each element of a pipeline admin screen as it is handed in: every SetUp method stores the
 * element in a field of this partial class, so later handlers can reach it, and then sets its grid
 * cell, automation id, style and event subscriptions. Styles come from
 * Application.Current.Resources by key, so those resources must be loaded before any SetUp method
 * runs. A field stays unassigned until its SetUp method has run, so handlers that read it depend
 * on that call coming first.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.Pipelines;

/// <summary>CRUD admin for shared swpPipeline rows + their stage /
/// rule children.
/// List on the left, detail form on the right: header (Subject combo,
/// Entry query, Name, Description, Active) + a stages StackPanel of
/// editable inner cards (one per swpPipelineStage child) + a rules
/// StackPanel of editable inner cards (one per swpPipelineRule child).
/// Add Stage / Add Rule buttons append blank stage/rule rows. Form and
/// Diagram toggles switch the detail view; a Publish flyout collects
/// the published name, description and capabilities.</summary>
public sealed partial class PipelinesAdminControl : UserControl, IClosableControl
{
    /// <summary>
    /// These keys must match styles in the application resources. AccentButtonStyle is a style that
    /// WinUI's default resources supply.
    /// </summary>
    private const string FieldTextBoxStyleKey = "GaltaroFieldTextBoxStyle";
    private const string SectionHeaderTextStyleKey = "GaltaroSectionHeaderTextStyle";
    private const string SupportingTextStyleKey = "GaltaroSupportingTextStyle";
    private const string AccentButtonStyleKey = "AccentButtonStyle";

    /// <summary>
    /// The resource is cast straight to Style, so a resource under the key that is not a Style
    /// makes this throw.
    /// </summary>
    private static Style LookupStyle(string key) => (Style)Application.Current.Resources[key];

    // ---- List pane -------------------------------------------------

    private void SetUpListErrorBar(InfoBar bar)
    {
        ListErrorBar = bar;
    }

    private void SetUpPipelineList(ListView list)
    {
        PipelineList = list;
        // The subscription is made after the field is assigned, so the handler can rely on
        // PipelineList already being set.
        list.SelectionChanged += PipelineList_SelectionChanged;
    }

    private void SetUpListSpinner(ProgressRing spinner)
    {
        ListSpinner = spinner;
    }

    // ---- Detail header ---------------------------------------------

    private void SetUpSubjectCombo(ComboBox combo)
    {
        SubjectCombo = combo;
        // Row 1, column 0 puts the subject combo beside the entry query box, which sits at row 1,
        // column 1.
        Grid.SetRow(combo, 1);
        // These automation ids give UI automation a fixed name for each control, independent of
        // its text or position.
        AutomationProperties.SetAutomationId(combo, "PipeSubject");
        combo.SelectionChanged += SubjectCombo_SelectionChanged;
    }

    private void SetUpEntryQueryBox(TextBox box)
    {
        EntryQueryBox = box;
        Grid.SetRow(box, 1);
        Grid.SetColumn(box, 1);
        AutomationProperties.SetAutomationId(box, "PipeEntryQuery");
        box.Style = LookupStyle(FieldTextBoxStyleKey);
        // TextChanged is raised for code-set Text as well as typing, so filling the box from a
        // loaded row also runs this handler.
        box.TextChanged += EntryQueryBox_TextChanged;
    }

    private void SetUpNameBox(TextBox box)
    {
        NameBox = box;
        AutomationProperties.SetAutomationId(box, "PipeName");
        box.Style = LookupStyle(FieldTextBoxStyleKey);
        box.TextChanged += NameBox_TextChanged;
    }

    private void SetUpDescriptionBox(TextBox box)
    {
        DescriptionBox = box;
        // With row left at 0, Name sits in column 0, Description in column 1 and the Active check
        // in column 2 of the same row.
        Grid.SetColumn(box, 1);
        box.Style = LookupStyle(FieldTextBoxStyleKey);
        box.TextChanged += DescriptionBox_TextChanged;
    }

    private void SetUpActiveCheck(CheckBox check)
    {
        ActiveCheck = check;
        Grid.SetColumn(check, 2);
        AutomationProperties.SetAutomationId(check, "PipeActive");
        // Click, not Checked/Unchecked, is used: it fires on user interaction only, so setting
        // IsChecked from code does not run ActiveCheck_Click.
        check.Click += ActiveCheck_Click;
    }

    // ---- Publish flyout --------------------------------------------

    private static void StyleSectionHeader(TextBlock text)
    {
        text.Style = LookupStyle(SectionHeaderTextStyleKey);
    }

    private static void StyleSupportingText(TextBlock text)
    {
        text.Style = LookupStyle(SupportingTextStyleKey);
    }

    private void SetUpPublishIntro(TextBlock text)
    {
        PublishIntro = text;
        text.Style = LookupStyle(SupportingTextStyleKey);
    }

    private void SetUpPublishNameBox(TextBox box)
    {
        PublishNameBox = box;
        AutomationProperties.SetAutomationId(box, "PipePublishName");
        box.Style = LookupStyle(FieldTextBoxStyleKey);
    }

    private void SetUpPublishDescriptionBox(TextBox box)
    {
        PublishDescriptionBox = box;
        AutomationProperties.SetAutomationId(box, "PipePublishDescription");
        box.Style = LookupStyle(FieldTextBoxStyleKey);
    }

    private void SetUpPublishCapabilitiesBox(TextBox box)
    {
        PublishCapabilitiesBox = box;
        AutomationProperties.SetAutomationId(box, "PipePublishCapabilities");
        box.Style = LookupStyle(FieldTextBoxStyleKey);
    }

    private void SetUpPublishBar(InfoBar bar)
    {
        PublishBar = bar;
        AutomationProperties.SetAutomationId(bar, "PipePublishBar");
    }

    private void SetUpPublishConfirmButton(Button button)
    {
        PublishConfirmButton = button;
        button.Style = LookupStyle(AccentButtonStyleKey);
        AutomationProperties.SetAutomationId(button, "PipePublishConfirm");
        button.Click += PublishConfirmButton_Click;
    }

    private void SetUpPublishFlyout(Flyout flyout)
    {
        PublishFlyout = flyout;
        // Hooking Opening lets the handler act on the flyout's fields each time it is about to
        // show.
        flyout.Opening += PublishFlyout_Opening;
    }

    private void SetUpPublishButton(Button button)
    {
        PublishButton = button;
        Grid.SetRow(button, 1);
        Grid.SetColumn(button, 2);
        AutomationProperties.SetAutomationId(button, "PipePublish");
    }

    // ---- View toggles ----------------------------------------------

    private void SetUpFormToggle(ToggleButton toggle)
    {
        FormToggle = toggle;
        AutomationProperties.SetAutomationId(toggle, "PipeViewForm");
        // Each toggle handles Click so that switching between the form and diagram views follows
        // user taps.
        toggle.Click += FormToggle_Click;
    }

    private void SetUpDiagramToggle(ToggleButton toggle)
    {
        DiagramToggle = toggle;
        AutomationProperties.SetAutomationId(toggle, "PipeViewDiagram");
        toggle.Click += DiagramToggle_Click;
    }

    // ---- Stages / rules --------------------------------------------

    private void SetUpStagesPanel(StackPanel panel)
    {
        // Stage cards are later added as children of this panel, one per stage row.
        StagesPanel = panel;
    }

    private void SetUpAddStageButton(Button button)
    {
        AddStageButton = button;
        AutomationProperties.SetAutomationId(button, "PipeAddStage");
        // Its Click handler appends a blank stage row, which the next two methods mirror for
        // rules.
        button.Click += AddStageButton_Click;
    }

    private void SetUpRulesPanel(StackPanel panel)
    {
        RulesPanel = panel;
    }

    private void SetUpAddRuleButton(Button button)
    {
        AddRuleButton = button;
        AutomationProperties.SetAutomationId(button, "PipeAddRule");
        button.Click += AddRuleButton_Click;
    }
}
