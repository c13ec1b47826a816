/*
 * Edits the prospect signup settings held in _working through controls built in code, then sends
 * them to the server in a single save. Each question card writes its changes straight onto its own
 * SignupCustomQuestionDto, while Collect copies the fixed form fields back in bulk whenever
 * OnEdited runs or a save begins. Rebuilding the question cards sets _loading, so the change
 * handlers return early instead of writing back while the controls are set up. A save sends a
 * detached copy of _working and reapplies whatever the server returns; cancel reapplies the
 * settings held in _savedJson.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Windows.ApplicationModel.DataTransfer;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Api.Client.Serialization;
using Galtaro.Data.Dto.ProspectSignup;
using Galtaro.Data.Dto.Scheduler;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.ProspectSignup
{
	/// <summary>
	/// Builds prospect signup forms. Edits collect into <see cref="_working"/>, saved once over the wire.
	/// </summary>
	public sealed partial class ProspectSignupSettingsControl : UserControl, IClosableControl
	{
        /// <summary>A label beside a fixed width field, tidy and left aligned.</summary>
        private static Grid FieldGrid()
        {
            // Columns are 60 px and 80 px fixed, then a star column that takes the rest, with 8 px
            // between each.
            Grid grid = new() { ColumnSpacing = 8 };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(60) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(80) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            return grid;
        }

        /// <summary>Adds a control centred in its own grid cell.</summary>
        private static void AddCell(Grid grid, int column, FrameworkElement element)
        {
            element.VerticalAlignment = VerticalAlignment.Center;
            Grid.SetColumn(element, column);
            grid.Children.Add(element);
        }

        /// <summary>Indents a row so it lines up under the input column.</summary>
        private static FrameworkElement Indented(FrameworkElement content)
        {
            // 148 is the two fixed FieldGrid columns plus one gap (60 + 8 + 80), so indented rows
            // start where the second gap begins.
            content.Margin = new Thickness(148, 0, 0, 8);
            return content;
        }

        /// <summary>Asks the questions the form has, one card per question.</summary>
        private void BuildQuestions(SignupFormDto form)
        {
            // Cleared first so that repeated builds replace the cards rather than append to them;
            // each new card closes over its own question object.
            QuestionsHost.Children.Clear();
            foreach (SignupCustomQuestionDto question in form.CustomQuestions)
            {
                QuestionsHost.Children.Add(QuestionCard(form, question));
            }
        }

        /// <summary>A bordered card that edits one question.</summary>
        private FrameworkElement QuestionCard(SignupFormDto form, SignupCustomQuestionDto question)
        {
            TextBox label = new()
            {
                Text = question.Label,
                MaxLength = 200,
                Style = TextBoxStyle(),
                Header = new TextBlock { Text = "Question", Style = LabelStyle() }
            };

            ComboBox type = new() { ItemsSource = QuestionTypes, Style = ComboBoxStyle(), Header = new TextBlock { Text = "Answer type", Style = LabelStyle() } };
            // A question whose type is not found in QuestionTypes shows the first entry instead.
            type.SelectedItem = QuestionTypes.FirstOrDefault(t => t.Type == question.Type) ?? QuestionTypes[0];
            CheckBox required = new() { Content = "Required", IsChecked = question.Required };
            // Choices are shown one per line and are visible only while the type is Choice.
            TextBox options = new()
            {
                Text = string.Join(System.Environment.NewLine, question.Options),
                PlaceholderText = "One choice per line",
                AcceptsReturn = true,
                TextWrapping = TextWrapping.Wrap,
                Height = 80,
                Style = TextBoxStyle(),
                Header = new TextBlock { Text = "Choices", Style = LabelStyle() },
                Visibility = question.Type == SignupQuestionTypeEnum.Choice ? Visibility.Visible : Visibility.Collapsed
            };
            ComboBox target = CustomFieldCombo(question.CustomFieldId, "Save the answer in");
            Button remove = new() { Content = "Remove question", HorizontalAlignment = HorizontalAlignment.Left };

            // These handlers update the question object directly rather than going through
            // Collect, and most of them skip work while _loading is set.
            label.TextChanged += (_, _) => { if (_loading) return; question.Label = label.Text; RefreshTitles(); MarkDirty(); };
            type.SelectionChanged += (_, _) =>
            {
                if (_loading) return;
                // A selection that is not a QuestionTypeOption is stored as Text.
                question.Type = (type.SelectedItem as QuestionTypeOption)?.Type ?? SignupQuestionTypeEnum.Text;
                options.Visibility = question.Type == SignupQuestionTypeEnum.Choice ? Visibility.Visible : Visibility.Collapsed;
                MarkDirty();
            };
            required.Click += (_, _) => { question.Required = required.IsChecked == true; MarkDirty(); };
            // The whole box is reparsed on each change, so "Red", a blank line and "Blue" are
            // stored as two options.
            options.TextChanged += (_, _) => { if (_loading) return; question.Options = SplitLines(options.Text); MarkDirty(); };
            target.SelectionChanged += (_, _) => { if (_loading) return; question.CustomFieldId = IdOf(target); MarkDirty(); };
            remove.Click += (_, _) =>
            {
                // The card that raised this click is discarded by the rebuild; _loading keeps the
                // new cards' setup from writing back to their questions.
                form.CustomQuestions.Remove(question);
                _loading = true;
                try { BuildQuestions(form); }
                finally { _loading = false; }
                RefreshTitles();
                MarkDirty();
            };

            StackPanel content = new() { Spacing = 8 };
            content.Children.Add(label);
            content.Children.Add(type);
            content.Children.Add(required);
            content.Children.Add(options);
            content.Children.Add(target);
            content.Children.Add(remove);
            return new Border
            {
                Child = content,
                Padding = new Thickness(12),
                CornerRadius = new CornerRadius(4),
                BorderThickness = new Thickness(1),
                BorderBrush = Resource<Microsoft.UI.Xaml.Media.Brush>("CardStrokeColorDefaultBrush")
            };
        }

        private void AddQuestion_Click(object sender, RoutedEventArgs e)
        {
            // Questions belong to a form, so nothing happens unless a form is selected.
            if (_current is null) return;
            SignupFormDto form = _current.Form;
            form.CustomQuestions.Add(new SignupCustomQuestionDto { Label = "New question" });
            _loading = true;
            try { BuildQuestions(form); }
            finally { _loading = false; }
            RefreshTitles();
            MarkDirty();
        }

        /// <summary>A combo of the custom fields, picking where the answer is stored.</summary>
        private ComboBox CustomFieldCombo(int selectedId, string header)
        {
            // Items show their Name and are drawn from _customFieldChoices, the same list for
            // every question card.
            ComboBox combo = new()
            {
                ItemsSource = _customFieldChoices,
                DisplayMemberPath = nameof(CalendarLookupOptionDto.Name),
                Style = ComboBoxStyle(),
                Header = new TextBlock { Text = header, Style = LabelStyle() },
            };
            SelectId(combo, selectedId);
            return combo;
        }

        /// <summary>Pulls every field back into the selected form and refreshes the list titles.</summary>
        private void OnEdited()
        {
            // Ignored during programmatic loads and when no form is selected.
            if (_loading || _current is null) return;
            Collect(_current.Form);
            RefreshTitles();
            RefreshSharedLink(_current.Form);
            MarkDirty();
        }

        /// <summary>
        /// Trims text fields, and stores blank ones as null.
        /// </summary>
        private void Collect(SignupFormDto f)
        {
            f.Name = NameBox.Text;
            f.IsActive = ActiveToggle.IsOn;
            f.Heading = NullIfBlank(HeadingBox.Text);
            f.IntroText = NullIfBlank(IntroBox.Text);
            f.ThankYouText = NullIfBlank(ThankYouBox.Text);
            f.PersonalLinkExpiryDays = IntOf(ExpiryBox);
            f.SharedLinkEnabled = SharedToggle.IsOn;
            // Selections are mapped back by filtering the full option list, so ids keep that
            // list's order rather than the order of selection.
            f.HowHeardPromotionIds = _options.Promotions.Where(PromotionList.SelectedItems.Contains).Select(o => o.Id).ToList();
            f.TagIds = _options.Tags.Where(TagList.SelectedItems.Contains).Select(o => o.Id).ToList();
            f.CompanyId = IdOf(CompanyCombo);
            f.NotifyEmails = SplitLines(NotifyBox.Text);
        }

        private void AddForm_Click(object sender, RoutedEventArgs e)
        {
            // The counter starts at the form count plus one and is incremented before use: with
            // two forms and "New signup form" taken, the next try is "New signup form 4".
            int number = _working.Settings.Forms.Count + 1;
            string name = "New signup form";
            while (_working.Settings.Forms.Any(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase)))
                name = $"New signup form {++number}";

            // Every SignupFieldEnum value starts shown, and only EmailAddress starts required.
            _working.Settings.Forms.Add(new SignupFormDto
            {
                Name = name,
                Fields = Enum.GetValues<SignupFieldEnum>()
                    .Select(f => new SignupFieldSettingDto { Field = f, Show = true, Required = f == SignupFieldEnum.EmailAddress })
                    .ToList()
            });
            RebuildNodes();
            MarkDirty();
            // Selects the last node after RebuildNodes.
            Select(_nodes.Count - 1);
        }

        private void RemoveForm_Click(object sender, RoutedEventArgs e)
        {
            if (_current is null) return;
            // The index is taken before removal so the previous neighbour can be selected, or
            // index 0 when the first form was removed.
            int index = _nodes.IndexOf(_current);
            _working.Settings.Forms.Remove(_current.Form);
            _current = null;
            RebuildNodes();
            MarkDirty();
            Select(Math.Max(0, index - 1));
        }

        private async void OnSaveRequested(object? sender, EventArgs e)
        {
            // Collects first, so field edits that OnEdited has not yet copied back are included.
            if (_current is not null) Collect(_current.Form);

            // The serialize and deserialize round trip through the JSON context yields a separate
            // object graph, so the request shares no references with _working.
            ProspectSignupAdminSettingsDto settings = JsonSerializer.Deserialize(
                JsonSerializer.Serialize(_working, ProspectSignupJsonContext.Default.ProspectSignupAdminSettingsDto),
                ProspectSignupJsonContext.Default.ProspectSignupAdminSettingsDto)!;

            // Clears both bars so that only this save's outcome is shown.
            MasterDetail.SetBusy(true);
            ErrorBar.IsOpen = false;
            StatusBar.IsOpen = false;
            try
            {
                ProspectSignupAdminSettingsDto? saved = await _client.GaltaroTenant.ProspectSignup.SaveSettingsAsync(settings);
                // A null reply is shown as an error and _working is left as it was; the finally
                // block still clears the busy state.
                if (saved is null) { ShowError("Save did not return the settings."); return; }
                Apply(saved, keepSelection: true);
                ShowStatus("Saved.");
            }
            catch (Exception exception)
            {
                // Any failure surfaces only its message, and _working keeps the unsaved edits so
                // the save can be retried.
                ShowError(exception.Message);
            }
            finally
            {
                MasterDetail.SetBusy(false);
            }
        }

        private void OnCancelRequested(object? sender, EventArgs e)
        {
            // Reapplies the settings held in _savedJson, discarding every edit in _working, and
            // keeps the current selection.
            ProspectSignupAdminSettingsDto? saved = JsonSerializer.Deserialize(_savedJson!, ProspectSignupJsonContext.Default.ProspectSignupAdminSettingsDto);
            if (saved is not null) Apply(saved, keepSelection: true);
            ErrorBar.IsOpen = false;
        }

        private void CopyUrl_Click(object sender, RoutedEventArgs e)
        {
            // Does nothing without a selected form or when SavedUrl yields null.
            if (_current is null || SavedUrl(_current.Form) is not { } url) return;

            DataPackage package = new();
            package.SetText(url);
            Clipboard.SetContent(package);
            ShowStatus("Shared link copied.");
        }

        private static void SelectMany(ListView list, IReadOnlyCollection<int> ids)
        {
            // Selection is rebuilt from the ids; a source that is not CalendarLookupOptionDto
            // items is treated as empty.
            list.SelectedItems.Clear();
            foreach (CalendarLookupOptionDto option in list.ItemsSource as IEnumerable<CalendarLookupOptionDto> ?? Array.Empty<CalendarLookupOptionDto>())
            {
                if (ids.Contains(option.Id)) list.SelectedItems.Add(option);
            }
        }

        private static void SelectId(ComboBox combo, int id)
        {
            List<CalendarLookupOptionDto> options = combo.ItemsSource as IEnumerable<CalendarLookupOptionDto> is { } items
                ? items.ToList()
                : new List<CalendarLookupOptionDto>();
            // An id that is not in the list, such as 0, selects the first option; an empty list
            // leaves the selection null.
            combo.SelectedItem = options.FirstOrDefault(o => o.Id == id) ?? options.FirstOrDefault();
        }

        /// <summary>
        /// Yields 0 when nothing is selected.
        /// </summary>
        private static int IdOf(ComboBox combo) => (combo.SelectedItem as CalendarLookupOptionDto)?.Id ?? 0;

        /// <summary>
        /// An empty NumberBox holds NaN and gives 0; Math.Round rounds midpoints to even, so 2.5
        /// gives 2 and 3.5 gives 4.
        /// </summary>
        private static int IntOf(NumberBox box) => double.IsNaN(box.Value) ? 0 : (int)Math.Round(box.Value);

        /// <summary>
        /// "  Hi " becomes "Hi", and a value that is only whitespace becomes null.
        /// </summary>
        private static string? NullIfBlank(string? value) => string.IsNullOrWhiteSpace(value) ? null : value.Trim();

        /// <summary>
        /// Splits on both CR and LF, so Windows and Unix line breaks both work, and empty or
        /// whitespace-only lines are dropped.
        /// </summary>
        private static List<string> SplitLines(string text) => text
            .Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries)
            .ToList();

        /// <summary>
        /// A missing key or a value of another type returns null, so the control keeps its default
        /// style.
        /// </summary>
        private static T? Resource<T>(string key) where T : class
            => Microsoft.UI.Xaml.Application.Current.Resources.TryGetValue(key, out object? value) ? value as T : null;

        private static Style? LabelStyle() => Resource<Style>("GaltaroFieldLabelStyle");

        private static Style? TextBoxStyle() => Resource<Style>("GaltaroFieldTextBoxStyle");

        private static Style? ComboBoxStyle() => Resource<Style>("GaltaroFieldComboBoxStyle");

        private void ShowError(string message)
        {
            ErrorBar.Message = message;
            ErrorBar.IsOpen = true;
        }

        private void ShowStatus(string message)
        {
            StatusBar.Message = message;
            StatusBar.IsOpen = true;
        }
    }
}
