/*
 * Edits prospect signup form settings in a master-detail view, with a list of forms beside the
 * selected form's fields, custom questions, shared link and lookup choices. Apply takes a settings
 * DTO, keeps a serialized copy, rebuilds the list nodes, selects one and records a signature of
 * the editable settings as the clean baseline. Populate fills the detail controls while _loading
 * is set, so value changes made from code are not taken as edits. Field rows write straight into
 * the form objects held by _working, and MarkDirty compares a fresh signature with the baseline to
 * set the action bar's dirty flag. Clicking a Show box first normalizes Show and Required through
 * ApplyFieldRules and then rebuilds the whole field grid.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.Json;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Api.Client.Serialization;
using Galtaro.Data.Dto.ProspectSignup;
using Galtaro.Data.Dto.Scheduler;
using Galtaro.Shell.Services.CustomControl;
using Uno.Extensions.Navigation.UI;
using Microsoft.Extensions.DependencyInjection;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Maintenance.ProspectSignup;

public sealed partial class ProspectSignupSettingsControl : UserControl, IClosableControl
{
    public event EventHandler? CloseRequested;

    private readonly IGaltaroClient _client;
    private readonly ObservableCollection<FormNode> _nodes = new();
    /// <summary>
    /// Settings under edit; each FormNode wraps one of its form objects, so edits made through the
    /// controls change this DTO directly.
    /// </summary>
    private ProspectSignupAdminSettingsDto _working = new();
    private ProspectSignupAdminOptionsDto _options = new();
    private List<CalendarLookupOptionDto> _customFieldChoices = new();
    private FormNode? _current;
    /// <summary>
    /// True while Populate or a row rebuild sets control values; handlers that check it ignore
    /// those changes.
    /// </summary>
    private bool _loading;
    private string _savedJson = string.Empty;
    /// <summary>
    /// Serialization of Settings alone, taken at the end of Apply, which MarkDirty compares
    /// against.
    /// </summary>
    private string _baselineSignature = string.Empty;

    public ProspectSignupSettingsControl()
    {
        InitializeComponent();
        // Prefers the provider attached to this control and falls back to the global one;
        // GetRequiredService throws if no client is registered.
        _client = (this.GetServiceProvider() ?? ServiceLocator.ServiceProvider).GetRequiredService<IGaltaroClient>();

        // Forwards the master-detail close request as this control's own CloseRequested, so the
        // host listens to one event.
        MasterDetail.CloseRequested += (_, _) => CloseRequested?.Invoke(this, EventArgs.Empty);

        FormList.ItemsSource = _nodes;

        foreach (var box in new[] { NameBox, HeadingBox, IntroBox, ThankYouBox, NotifyBox })
        {
            box.TextChanged += (_, _) => OnEdited();
        }
        ExpiryBox.ValueChanged += (_, _) => OnEdited();
        ActiveToggle.Toggled += (_, _) => OnEdited();
        SharedToggle.Toggled += (_, _) => OnEdited();
        CompanyCombo.SelectionChanged += (_, _) => OnEdited();
        PromotionList.SelectionChanged += (_, _) => OnEdited();
        TagList.SelectionChanged += (_, _) => OnEdited();

        Loaded += OnLoaded;
    }

    internal static string StandardLabel(SignupFieldEnum field) => SignupFieldLabels.Standard(field);

    // The combos need a leading "None" entry.
    private static List<CalendarLookupOptionDto> WithNone(IEnumerable<CalendarLookupOptionDto> items, string noneLabel)
    {
        // Id 0 marks the none entry, so two items come back as three entries with none first.
        var list = new List<CalendarLookupOptionDto> { new() { Id = 0, Name = noneLabel } };
        list.AddRange(items);
        return list;
    }

    // ----- master list ------------------------------------------------------

    private void Apply(ProspectSignupAdminSettingsDto dto, bool keepSelection)
    {
        // The index is read before _working is replaced, because the rebuilt list holds new nodes
        // and _current will no longer be found; IndexOf gives -1 for a missing node, which
        // Math.Max turns into 0.
        var index = keepSelection && _current != null ? Math.Max(0, _nodes.IndexOf(_current)) : 0;
        _working = dto;
        _savedJson = JsonSerializer.Serialize(_working, ProspectSignupJsonContext.Default.ProspectSignupAdminSettingsDto);
        RebuildNodes();
        Select(index);
        // The baseline is taken after Select, so the values written while populating count as the
        // clean state.
        _baselineSignature = Signature();
        ActionBar.IsDirty = false;
    }

    // Dirty tracking compares the editable settings only.
    private string Signature() =>
        JsonSerializer.Serialize(_working.Settings, ProspectSignupJsonContext.Default.ProspectSignupCapabilityPayloadDto);

    /// <summary>
    /// Comparing whole serializations means an edit that is later undone clears the dirty flag
    /// again.
    /// </summary>
    private void MarkDirty() => ActionBar.IsDirty = Signature() != _baselineSignature;

    private void RebuildNodes()
    {
        // Every node is recreated, which is why Apply reselects by index rather than by node.
        _nodes.Clear();
        foreach (var form in _working.Settings.Forms)
        {
            _nodes.Add(new FormNode(form));
        }
        EmptyText.Visibility = _nodes.Count == 0 ? Visibility.Visible : Visibility.Collapsed;
        RefreshTitles();
    }

    private void RefreshTitles()
    {
        foreach (var node in _nodes)
        {
            var form = node.Form;
            // Title and subtitle are recomputed for all nodes; an active form with the shared link
            // on and three questions reads "Active, shared link on, 3 questions".
            node.Title = string.IsNullOrWhiteSpace(form.Name) ? "(unnamed form)" : form.Name;
            var traits = new List<string> { form.IsActive ? "Active" : "Inactive" };
            if (form.SharedLinkEnabled)
            {
                traits.Add("shared link on");
            }
            if (form.CustomQuestions.Count > 0)
            {
                traits.Add(form.CustomQuestions.Count == 1 ? "1 question" : $"{form.CustomQuestions.Count} questions");
            }
            node.Subtitle = string.Join(", ", traits);
        }
    }

    private void Select(int index)
    {
        // With no forms the detail panel is hidden, and the no-form text and detail pane appear
        // only while the action bar is dirty.
        if (_nodes.Count == 0)
        {
            _current = null;
            FormList.SelectedItem = null;
            FormPanel.Visibility = Visibility.Collapsed;
            NoFormText.Visibility = ActionBar.IsDirty ? Visibility.Visible : Visibility.Collapsed;
            MasterDetail.ShowDetail(ActionBar.IsDirty);
            MasterDetail.SetHasSelection(ActionBar.IsDirty);
            return;
        }
        // The index is clamped to the list, so index 5 with three forms selects the last one.
        var node = _nodes[Math.Clamp(index, 0, _nodes.Count - 1)];
        FormList.SelectedItem = node;
        Populate(node);
    }

    private void FormList_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Skips the node already shown, so reselecting it does not reset the detail controls.
        if (FormList.SelectedItem is FormNode node && !ReferenceEquals(node, _current))
        {
            Populate(node);
        }
    }

    // ----- detail -----------------------------------------------------------

    private void Populate(FormNode node)
    {
        _current = node;
        // Set before any control is touched and cleared in finally, so an exception while filling
        // the panel cannot leave edits suppressed.
        _loading = true;
        try
        {
            var form = node.Form;
            NoFormText.Visibility = Visibility.Collapsed;
            FormPanel.Visibility = Visibility.Visible;

            NameBox.Text = form.Name;
            ActiveToggle.IsOn = form.IsActive;
            HeadingBox.Text = form.Heading ?? string.Empty;
            IntroBox.Text = form.IntroText ?? string.Empty;
            ThankYouBox.Text = form.ThankYouText ?? string.Empty;
            ExpiryBox.Value = form.PersonalLinkExpiryDays;

            SharedToggle.IsOn = form.SharedLinkEnabled;
            RefreshSharedLink(form);

            BuildFieldRows(form);
            BuildQuestions(form);

            SelectMany(PromotionList, form.HowHeardPromotionIds);
            SelectMany(TagList, form.TagIds);
            SelectId(CompanyCombo, form.CompanyId);
            // Notification addresses are shown one per line.
            NotifyBox.Text = string.Join(Environment.NewLine, form.NotifyEmails);

            MasterDetail.ShowDetail(true);
            MasterDetail.SetHasSelection(true);
        }
        finally
        {
            _loading = false;
        }
    }

    private void RefreshSharedLink(SignupFormDto f)
    {
        var url = SavedUrl(f);
        // The placeholder tells an enabled link that has no saved URL yet apart from a disabled
        // one; Copy and Regenerate work only with a real URL.
        SharedUrlBox.Text = url ?? (f.SharedLinkEnabled ? "(issued when you save)" : "(off)");
        CopyButton.IsEnabled = url != null;
        RegenerateButton.IsEnabled = url != null;
    }

    private string? SavedUrl(SignupFormDto f) =>
        f.SharedLinkEnabled && _working.SharedLinkUrls.TryGetValue(f.Id, out var url) ? url : null;

    private void BuildFieldRows(SignupFormDto form)
    {
        // The grid is rebuilt from nothing: a header row, one row per field, and extra editors
        // under shown consent and choice fields.
        FieldsHost.Children.Clear();

        var header = FieldGrid();
        AddCell(header, 0, new TextBlock { Text = "Show", Style = LabelStyle() });
        AddCell(header, 1, new TextBlock { Text = "Required", Style = LabelStyle() });
        AddCell(header, 2, new TextBlock { Text = "Label on the form", Style = LabelStyle() });
        FieldsHost.Children.Add(header);

        // The consent row can only be shown while mobile is shown.
        var mobileShown = form.Fields.FirstOrDefault(x => x.Field == SignupFieldEnum.Mobile)?.Show ?? true;

        foreach (var f in form.Fields)
        {
            // LastName rows have both boxes disabled; ApplyFieldRules keeps it shown and required.
            var locked = f.Field == SignupFieldEnum.LastName;
            // The consent field is never required, and its Show box is enabled only while Mobile
            // is shown.
            var fixedRequired = f.Field == SignupFieldEnum.TextMessagesConsent;

            var row = FieldGrid();

            var show = new CheckBox
            {
                IsChecked = f.Show,
                IsEnabled = !locked && (!fixedRequired || mobileShown),
                MinWidth = 0
            };
            var required = new CheckBox
            {
                IsChecked = f.Required,
                IsEnabled = !locked && !fixedRequired && f.Show,
                MinWidth = 0
            };
            var label = new TextBox
            {
                Text = f.Label ?? string.Empty,
                PlaceholderText = StandardLabel(f.Field),
                MaxLength = 200,
                Style = TextBoxStyle()
            };

            // Toggling Show rebuilds the rows, which re-locks Required for hidden
            // fields.
            show.Click += (_, _) =>
            {
                f.Show = show.IsChecked ?? false;
                if (!f.Show)
                {
                    f.Required = false;
                }
                // Rules run before the rebuild, so hiding Mobile also hides consent and the new
                // rows read the updated Mobile state.
                ApplyFieldRules(form);
                _loading = true;
                try
                {
                    // The rebuild replaces the row that raised this event; the new handlers
                    // capture the same field and form objects, so later edits still reach
                    // _working.
                    BuildFieldRows(form);
                }
                finally
                {
                    _loading = false;
                }
                MarkDirty();
            };
            required.Click += (_, _) =>
            {
                f.Required = required.IsChecked ?? false;
                MarkDirty();
            };
            label.TextChanged += (_, _) =>
            {
                if (_loading)
                {
                    return;
                }
                // A blank label is stored as null, leaving the placeholder to show the standard
                // label.
                f.Label = string.IsNullOrWhiteSpace(label.Text) ? null : label.Text;
                MarkDirty();
            };

            AddCell(row, 0, show);
            AddCell(row, 1, required);
            AddCell(row, 2, label);
            FieldsHost.Children.Add(row);

            // Hidden fields get no wording or choices editor.
            if (!f.Show)
            {
                continue;
            }

            // The consent field gets a wording editor.
            if (fixedRequired)
            {
                var wording = new TextBox
                {
                    Text = form.TextConsentWording ?? string.Empty,
                    PlaceholderText = "Standard wording: you agree to receive text messages from us about your service. Reply STOP to opt out.",
                    AcceptsReturn = true,
                    TextWrapping = TextWrapping.Wrap,
                    Height = 70,
                    MaxLength = 1000,
                    Style = TextBoxStyle(),
                    Header = new TextBlock { Text = "Consent wording beside the checkbox (say who will text them and why)", Style = LabelStyle() }
                };
                wording.TextChanged += (_, _) =>
                {
                    if (_loading)
                    {
                        return;
                    }
                    // Blank consent wording is stored as null.
                    form.TextConsentWording = string.IsNullOrWhiteSpace(wording.Text) ? null : wording.Text;
                    MarkDirty();
                };
                FieldsHost.Children.Add(Indented(wording));
                continue;
            }

            // The two choice fields share the multi-line choices editor.
            if (f.Field is SignupFieldEnum.Dropdown or SignupFieldEnum.MultiChoice)
            {
                var options = new TextBox
                {
                    Text = string.Join(Environment.NewLine, f.Options),
                    PlaceholderText = "One choice per line. Leave empty for a free-text answer.",
                    AcceptsReturn = true,
                    TextWrapping = TextWrapping.Wrap,
                    Height = 80,
                    Style = TextBoxStyle(),
                    Header = new TextBlock { Text = "Choices", Style = LabelStyle() }
                };
                options.TextChanged += (_, _) =>
                {
                    if (_loading)
                    {
                        return;
                    }
                    // Options are replaced from the box's text on every change.
                    f.Options = SplitLines(options.Text);
                    MarkDirty();
                };

                var target = CustomFieldCombo(f.CustomFieldId, "Save the answer in");
                target.SelectionChanged += (_, _) =>
                {
                    if (_loading)
                    {
                        return;
                    }
                    // The id of the selected custom field is stored on the field.
                    f.CustomFieldId = IdOf(target);
                    MarkDirty();
                };
                var panel = new StackPanel { Spacing = 8 };
                panel.Children.Add(options);
                panel.Children.Add(target);
                FieldsHost.Children.Add(Indented(panel));
            }
        }
    }

    // Locked rows are forced on; the consent question is hidden with mobile.
    private static void ApplyFieldRules(SignupFormDto form)
    {
        // Steps run in order: LastName is forced on and required, consent is made not required,
        // every hidden field loses Required, and then the Mobile rule is applied.
        foreach (var f in form.Fields)
        {
            if (f.Field == SignupFieldEnum.LastName)
            {
                f.Show = f.Required = true;
            }
            if (f.Field == SignupFieldEnum.TextMessagesConsent)
            {
                f.Required = false;
            }
            if (!f.Show)
            {
                f.Required = false;
            }
        }
        var mobile = form.Fields.FirstOrDefault(x => x.Field == SignupFieldEnum.Mobile);
        // Applies only when a Mobile field exists and is hidden; consent that is shown and
        // required becomes not required in the loop and hidden here.
        if (mobile is { Show: false })
        {
            var consent = form.Fields.FirstOrDefault(x => x.Field == SignupFieldEnum.TextMessagesConsent);
            if (consent != null)
            {
                consent.Show = false;
            }
        }
    }
}
