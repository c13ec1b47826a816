/*
 * Wires up controls that are already built for the webhook intake editor, one control per Init
 * method. Each method may register the control's Name and store it in the matching field of the
 * partial class. It may also place the control in a grid column, apply a shared style from the
 * application resources, and attach the change handler. The handlers are defined outside these
 * methods, and the fields they read are set here first.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;

namespace TenantAdmin.Presentation.TenantInfo;

public sealed partial class WebhookIntakeCapabilityEditor : UserControl
{
    /// <summary>
    /// Reads the style from the application-wide resource dictionary by key. A resource under that
    /// key that is not a Style makes the cast throw InvalidCastException.
    /// </summary>
    private static Style LookupStyle(string key)
    {
        return (Style)Application.Current.Resources[key];
    }

    private void InitMergeCustomFieldsCombo(ComboBox combo)
    {
        combo.Name = "MergeCustomFieldsCombo";
        MergeCustomFieldsCombo = combo;
        // Grid.SetColumn sets an attached property that only takes effect when the combo's parent
        // is a Grid. Column 2 is the third column, so a merge row has at least three columns.
        Grid.SetColumn(combo, 2);
        combo.Style = LookupStyle("GaltaroFieldComboBoxStyle");
        combo.SelectionChanged += MergeCustomFieldsCombo_SelectionChanged;
    }

    private void InitMergeGrid(Grid grid)
    {
        grid.Name = "MergeGrid";
        MergeGrid = grid;
    }

    private static void InitFieldLabel(TextBlock label)
    {
        label.Style = LookupStyle("GaltaroFieldLabelStyle");
    }

    private static void InitSectionHeader(TextBlock header)
    {
        header.Style = LookupStyle("GaltaroListSectionHeaderTextStyle");
    }

    private static void InitCaption(TextBlock caption)
    {
        caption.Style = LookupStyle("GaltaroCaptionTextStyle");
    }

    private void InitCompanySkipBox(TextBox box)
    {
        box.Name = "CompanySkipBox";
        CompanySkipBox = box;
        // The automation ID is set apart from Name, so UI automation finds the box by its own
        // identifier.
        AutomationProperties.SetAutomationId(box, "WebhookCompanySkipBox");
        box.Style = LookupStyle("GaltaroFieldTextBoxStyle");
        box.TextChanged += CompanySkipBox_TextChanged;
    }

    private void InitEventToggle(ToggleSwitch toggle)
    {
        toggle.Name = "EventToggle";
        EventToggle = toggle;
        toggle.Toggled += EventToggle_Toggled;
    }

    private void InitEventTypeCombo(ComboBox combo)
    {
        combo.Name = "EventTypeCombo";
        EventTypeCombo = combo;
        combo.Style = LookupStyle("GaltaroFieldComboBoxStyle");
        combo.SelectionChanged += EventTypeCombo_SelectionChanged;
    }

    private void InitEventRoleCombo(ComboBox combo)
    {
        combo.Name = "EventRoleCombo";
        EventRoleCombo = combo;
        // Column 1 places the role combo beside whatever occupies column 0 of the same parent
        // grid.
        Grid.SetColumn(combo, 1);
        combo.Style = LookupStyle("GaltaroFieldComboBoxStyle");
        combo.SelectionChanged += EventRoleCombo_SelectionChanged;
    }

    private void InitEventNameBox(TextBox box)
    {
        box.Name = "EventNameBox";
        EventNameBox = box;
        box.Style = LookupStyle("GaltaroFieldTextBoxStyle");
        box.TextChanged += EventNameBox_TextChanged;
    }

    private void InitEventPanel(StackPanel panel)
    {
        panel.Name = "EventPanel";
        EventPanel = panel;
    }

    private void InitMappingsHost(StackPanel panel)
    {
        panel.Name = "MappingsHost";
        MappingsHost = panel;
    }

    /// <summary>
    /// Unlike the other Init methods, this one gives the button no Name and no field, so code
    /// reaches it only through its Click handler and automation ID.
    /// </summary>
    private void InitAddMappingButton(Button button)
    {
        AutomationProperties.SetAutomationId(button, "WebhookIntakeAddMappingButton");
        button.Click += AddMappingButton_Click;
    }

    private void InitNotifyToBox(TextBox box)
    {
        box.Name = "NotifyToBox";
        NotifyToBox = box;
        box.Style = LookupStyle("GaltaroFieldTextBoxStyle");
        box.TextChanged += NotifyToBox_TextChanged;
    }

    private void InitNotifySubjectBox(TextBox box)
    {
        box.Name = "NotifySubjectBox";
        NotifySubjectBox = box;
        box.Style = LookupStyle("GaltaroFieldTextBoxStyle");
        box.TextChanged += NotifySubjectBox_TextChanged;
    }

    private void InitNotifyFromBox(TextBox box)
    {
        box.Name = "NotifyFromBox";
        NotifyFromBox = box;
        // Column 1 puts the sender box in the second column of its parent grid.
        Grid.SetColumn(box, 1);
        box.Style = LookupStyle("GaltaroFieldTextBoxStyle");
        box.TextChanged += NotifyFromBox_TextChanged;
    }

    private void InitAuthToggle(ToggleSwitch toggle)
    {
        toggle.Name = "AuthToggle";
        AuthToggle = toggle;
        toggle.Toggled += AuthToggle_Toggled;
    }
}
