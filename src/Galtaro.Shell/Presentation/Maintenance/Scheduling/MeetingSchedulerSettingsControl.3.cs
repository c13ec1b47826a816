/*
 * Builds the scheduler settings form's controls in code: the constructor creates labels, combo
 * boxes, text boxes, a stack panel, an entity suggest box and a toggle switch, and keeps each one
 * in a field or property. Labels, combo boxes and text boxes get their style by resource key
 * through FindStyle, which checks this control's own Resources before the application's. Section
 * headers and field labels both go through CreateTextBlock and differ only in style key. Many
 * labels start with no text.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Shell.Presentation.Entity;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.Scheduling;

public sealed partial class MeetingSchedulerSettingsControl : UserControl, IClosableControl
{
    /// <summary>
    /// Resource keys resolved by FindStyle. If a key is found in neither dictionary, the control is
    /// created with a null Style.
    /// </summary>
    private const string FieldLabelStyleKey = "GaltaroFieldLabelStyle";
    private const string FieldComboBoxStyleKey = "GaltaroFieldComboBoxStyle";
    private const string FieldTextBoxStyleKey = "GaltaroFieldTextBoxStyle";
    private const string SubtitleStyleKey = "SubtitleTextBlockStyle";

    private TextBlock _contactRoleLabel;
    private TextBlock _needsReviewLabel;
    private TextBlock _pendingApprovalLabel;
    private TextBlock _calendarLinkHeader;
    private TextBlock _linkFieldLabel;
    private TextBlock _providerFieldLabel;
    private TextBlock _externalIdFieldLabel;
    private TextBlock _hostNameLabel;
    private TextBlock _hostTitleLabel;
    private TextBlock _hostBioLabel;
    private TextBlock _hostPhotoLabel;
    private TextBlock _hostLinkIdLabel;
    private TextBlock _hostUrlsLabel;
    private TextBlock _hostProviderHeader;
    private TextBlock _hostProviderLabel;
    private TextBlock _hostMailboxLabel;
    private TextBlock _hostNotifyLabel;
    private TextBlock _hostStaticLinkLabel;
    private TextBlock _hostPhoneLabel;

    /// <summary>
    /// Each style is looked up once, when its control is created. A style added to a dictionary
    /// afterwards does not restyle controls that already exist.
    /// </summary>
    public MeetingSchedulerSettingsControl()
    {
        _contactRoleLabel = CreateTextBlock("Provider Mapping", FieldLabelStyleKey);
        ContactRoleCombo = CreateComboBox("ContactRoleCombo");

        _needsReviewLabel = CreateTextBlock("Needs Review", FieldLabelStyleKey);
        NeedsReviewCombo = CreateComboBox("NeedsReviewCombo");

        _pendingApprovalLabel = CreateTextBlock("Pending Approval", FieldLabelStyleKey);
        PendingApprovalCombo = CreateComboBox("PendingApprovalCombo");

        _calendarLinkHeader = CreateTextBlock("Calendar Link", SubtitleStyleKey);

        _linkFieldLabel = CreateTextBlock("Link Field", FieldLabelStyleKey);
        LinkFieldCombo = CreateComboBox("LinkFieldCombo");

        _providerFieldLabel = CreateTextBlock("Provider Field", FieldLabelStyleKey);
        ProviderFieldCombo = CreateComboBox("ProviderFieldCombo");

        // Passing null text leaves the TextBlock's Text at its default, while the label still gets
        // the field-label style.
        _externalIdFieldLabel = CreateTextBlock(null, FieldLabelStyleKey);
        ExternalIdFieldCombo = CreateComboBox("ExternalIdFieldCombo");

        // The panel gets no style and no children here.
        GeneralPanel = new StackPanel { Name = "GeneralPanel" };

        // The suggest box and the toggle switch below are created without a style lookup.
        HostEntityBox = new EntitySuggestBox { Name = "HostEntityBox" };

        _hostNameLabel = CreateTextBlock(null, FieldLabelStyleKey);
        HostNameBox = CreateTextBox("HostNameBox");

        _hostTitleLabel = CreateTextBlock(null, FieldLabelStyleKey);
        HostTitleBox = CreateTextBox("HostTitleBox");

        _hostBioLabel = CreateTextBlock(null, FieldLabelStyleKey);
        HostBioBox = CreateTextBox("HostBioBox");

        _hostPhotoLabel = CreateTextBlock(null, FieldLabelStyleKey);
        HostPhotoBox = CreateTextBox("HostPhotoBox");

        HostActiveToggle = new ToggleSwitch { Name = "HostActiveToggle" };

        _hostLinkIdLabel = CreateTextBlock(null, FieldLabelStyleKey);
        HostLinkIdBox = CreateTextBox("HostLinkIdBox");

        _hostUrlsLabel = CreateTextBlock(null, FieldLabelStyleKey);
        HostUrlsBox = CreateTextBox("HostUrlsBox");

        _hostProviderHeader = CreateTextBlock(null, SubtitleStyleKey);

        _hostProviderLabel = CreateTextBlock(null, FieldLabelStyleKey);
        HostProviderCombo = CreateComboBox("HostProviderCombo");

        _hostMailboxLabel = CreateTextBlock(null, FieldLabelStyleKey);
        HostMailboxBox = CreateTextBox("HostMailboxBox");

        _hostNotifyLabel = CreateTextBlock(null, FieldLabelStyleKey);
        HostNotifyBox = CreateTextBox("HostNotifyBox");

        _hostStaticLinkLabel = CreateTextBlock(null, FieldLabelStyleKey);
        HostStaticLinkBox = CreateTextBox("HostStaticLinkBox");

        _hostPhoneLabel = CreateTextBlock(null, FieldLabelStyleKey);
        HostPhoneBox = CreateTextBox("HostPhoneBox");
    }

    private TextBlock CreateTextBlock(string text, string styleKey)
    {
        var textBlock = new TextBlock { Style = FindStyle(styleKey) };
        // A null check is used so that an unlabeled block keeps its default Text instead of being
        // assigned null.
        if (text != null)
        {
            textBlock.Text = text;
        }
        return textBlock;
    }

    /// <summary>
    /// Every combo box shares one style key, so only its Name differs. Each Name matches the member
    /// the combo box is stored in.
    /// </summary>
    private ComboBox CreateComboBox(string name)
    {
        return new ComboBox { Name = name, Style = FindStyle(FieldComboBoxStyleKey) };
    }

    private TextBox CreateTextBox(string name)
    {
        return new TextBox { Name = name, Style = FindStyle(FieldTextBoxStyleKey) };
    }

    private Style FindStyle(string key)
    {
        // A local entry takes priority. If it exists but is not a Style, the "as" cast yields null
        // and there is no fallback to the application dictionary. For example, a local Brush under
        // "SubtitleTextBlockStyle" gives null even when the application holds a Style under that
        // key.
        if (Resources.TryGetValue(key, out var local))
        {
            return local as Style;
        }

        // The null-conditional check covers both a missing current Application and a null
        // application dictionary. Either case, or a missing key, returns null.
        return Application.Current?.Resources != null && Application.Current.Resources.TryGetValue(key, out var shared)
            ? shared as Style
            : null;
    }
}
