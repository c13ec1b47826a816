/*
 * Builds and runs an editor for a single recurring schedule, with the whole visual tree created in
 * code rather than markup. ApplyModel pushes a schedule DTO into the fields, and RefreshSummaries
 * turns the current field values into a one-line text. SaveAsync sends an update through the
 * service and then reapplies the returned DTO. Outcomes reach the host through the StateChanged,
 * SaveRequested and CancelRequested events. The first Loaded event triggers the initial data load.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using Galtaro.Api.Client.Services;
using Galtaro.Data.Dto.Shared;
using Galtaro.Shell.Presentation.Shared;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Windows.System;

namespace Galtaro.Shell.Presentation.Recurring;

public sealed partial class RecurringEditorControl : UserControl
{
    private InfoBar ErrorBanner;
    private TextBlock ScheduleSummaryText;
    private CalendarDatePicker StartField;
    private CalendarDatePicker EndField;
    private NumberBox FrequencyBox;
    private ComboBox FrequencyTypeCombo;
    private Grid ScheduleFields;
    private TextBox NoteBox;
    private TextBlock NextDateText;
    private EditorActionBar EditorActions;

    public RecurringEditorControl()
    {
        this.InitializeComponent();
        // Lets the control itself take keyboard focus, not just its child fields.
        this.IsTabStop = true;
        this.Loaded += OnLoaded;
    }

    private void InitializeComponent()
    {
        var expanderStyle = new Style(typeof(Expander));
        expanderStyle.Setters.Add(new Setter(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Stretch));
        expanderStyle.Setters.Add(new Setter(Control.HorizontalContentAlignmentProperty, HorizontalAlignment.Stretch));
        this.Resources[typeof(Expander)] = expanderStyle;

        this.HorizontalAlignment = HorizontalAlignment.Stretch;
        this.VerticalAlignment = VerticalAlignment.Stretch;

        var titleText = new TextBlock { Style = StaticResource<Style>("GaltaroTitleTextStyle") };

        var statusText = new TextBlock { FontSize = StaticResource<double>("GaltaroFontSizeBody") };
        statusText.SetBinding(TextBlock.TextProperty, new Binding
        {
            Path = new PropertyPath("Recurring.Status"),
            Converter = StaticResource<IValueConverter>("StatusTextConverter")
        });

        var statusBadge = new Border { Child = statusText };
        statusBadge.SetBinding(Border.BackgroundProperty, new Binding
        {
            Path = new PropertyPath("Recurring.Status"),
            Converter = StaticResource<IValueConverter>("StatusBrushConverter")
        });

        var titlePanel = new StackPanel { Children = { titleText, statusBadge } };
        Grid.SetColumn(titlePanel, 0);

        var closeButton = new Button { Style = StaticResource<Style>("CloseButtonStyle") };
        Grid.SetColumn(closeButton, 1);
        ToolTipService.SetToolTip(closeButton, "Close");
        closeButton.Click += OnCloseClicked;

        var headerGrid = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition(),
                new ColumnDefinition { Width = GridLength.Auto }
            },
            Children = { titlePanel, closeButton }
        };
        Grid.SetRow(headerGrid, 0);

        ErrorBanner = new InfoBar();

        var scheduleHeaderText = new TextBlock { Style = StaticResource<Style>("GaltaroBodyTextStyle") };
        Grid.SetColumn(scheduleHeaderText, 0);

        ScheduleSummaryText = new TextBlock { Style = StaticResource<Style>("GaltaroSupportingTextStyle") };
        Grid.SetColumn(ScheduleSummaryText, 1);

        var expanderHeader = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition(),
                new ColumnDefinition { Width = GridLength.Auto }
            },
            Children = { scheduleHeaderText, ScheduleSummaryText }
        };

        StartField = new CalendarDatePicker();
        Grid.SetRow(StartField, 0);
        StartField.DateChanged += OnStartDateChanged;

        EndField = new CalendarDatePicker();
        Grid.SetRow(EndField, 1);
        EndField.DateChanged += OnEndDateChanged;

        FrequencyBox = new NumberBox();
        Grid.SetRow(FrequencyBox, 2);
        FrequencyBox.ValueChanged += OnFrequencyValueChanged;

        FrequencyTypeCombo = new ComboBox();
        Grid.SetRow(FrequencyTypeCombo, 3);
        FrequencyTypeCombo.SelectionChanged += OnFrequencyTypeChanged;

        ScheduleFields = new Grid
        {
            RowDefinitions =
            {
                new RowDefinition { Height = GridLength.Auto },
                new RowDefinition { Height = GridLength.Auto },
                new RowDefinition { Height = GridLength.Auto },
                new RowDefinition { Height = GridLength.Auto }
            },
            Children = { StartField, EndField, FrequencyBox, FrequencyTypeCombo }
        };
        ScheduleFields.SizeChanged += OnScheduleFieldsSizeChanged;

        NoteBox = new TextBox();
        NoteBox.TextChanged += OnNoteTextChanged;

        NextDateText = new TextBlock { Style = StaticResource<Style>("GaltaroSupportingTextStyle") };

        EditorActions = new EditorActionBar();
        EditorActions.SetBinding(EditorActionBar.IsDirtyProperty, new Binding { Path = new PropertyPath("IsDirty") });
        EditorActions.SaveRequested += (_, _) => _ = SaveAsync();
        EditorActions.CancelRequested += (_, _) => RaiseCancelRequested();

        var scheduleExpander = new Expander
        {
            Header = expanderHeader,
            Content = new StackPanel
            {
                Children = { ScheduleFields, NoteBox, NextDateText, EditorActions }
            }
        };

        var scrollViewer = new ScrollViewer
        {
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto,
            HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled,
            Content = new StackPanel
            {
                Children = { ErrorBanner, scheduleExpander }
            }
        };
        Grid.SetRow(scrollViewer, 1);

        this.Content = new Grid
        {
            RowDefinitions =
            {
                new RowDefinition { Height = GridLength.Auto },
                new RowDefinition()
            },
            Children = { headerGrid, scrollViewer }
        };
    }

    /// <summary>
    /// The cast throws if the resource stored under the key is not a T.
    /// </summary>
    private static T StaticResource<T>(string key) => (T)Application.Current.Resources[key];

    /// <summary>
    /// Counts as dirty when a local edit is pending or the action bar reports changes. The null
    /// check covers the bar before InitializeComponent has created it.
    /// </summary>
    public bool IsDirty => _hasPendingChanges || EditorActions?.IsDirty == true;

    public void RequestClose() => RaiseCancelRequested();

    public async Task SaveAsync()
    {
        // With nothing to save, Save acts like Cancel, so the host closes the editor either way.
        if (!IsDirty)
        {
            RaiseCancelRequested();
            return;
        }

        // If the fields don't yield a valid request, the method returns before anything goes busy.
        if (!TryCollectUpdate(out var request))
            return;

        try
        {
            _isSaving = true;
            EditorActions.IsBusy = true;
            var saved = await RecurringService.UpdateAsync(_recurringId, request);
            Recurring = saved;
            // Repopulates from the server's copy, so the fields and subtitle show what was
            // actually stored.
            ApplyModel(saved);
            _hasPendingChanges = false;
            StateChanged?.Invoke(this, new RecurringEditorStateChangedEventArgs(Recurring, false));
            RaiseSaveCompleted();
        }
        catch (Exception ex)
        {
            // On failure the banner opens and the pending flag stays set, so the user can retry.
            this.ErrorBanner.Message = $"Save failed : {ex.Message}";
            this.ErrorBanner.Severity = InfoBarSeverity.Error;
            this.ErrorBanner.IsOpen = true;
        }
        finally
        {
            _isSaving = false;
            EditorActions.IsBusy = false;
            EditorActions.SetBinding(EditorActionBar.IsDirtyProperty, new Binding { Path = new PropertyPath("IsDirty") });
        }
    }

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Loaded can fire again when the control re-enters the visual tree. The flag limits the
        // data load to the first time.
        if (_initialLoadComplete)
            return;

        await LoadRecurringAsync();
        _initialLoadComplete = true;
    }

    private void ApplyModel(RecurringScheduleDto dto)
    {
        // Raised while the fields are filled in code and cleared in finally, even if a setter
        // throws.
        _isPopulating = true;
        try
        {
            this.Title.Text = dto.Name ?? "(Untitled)";
            this.Subtitle.Text = BuildSubtitle(dto);
            this.NoteBox.Text = dto.Notes ?? string.Empty;
            this.NextDateText.Text = dto.NextOccurrence.HasValue
                ? dto.NextOccurrence.Value.LocalDateTime.ToString("MMM d, yyyy h:mm tt", CultureInfo.CurrentCulture)
                : "—";
            // The range is set before Value. A null frequency becomes 1.
            this.FrequencyBox.Maximum = 366;
            this.FrequencyBox.Minimum = 1;
            this.FrequencyBox.Value = dto.Frequency ?? 1;

            var labels = new[] {"Days", "Weeks", "Months", "Years", "Business Days"};
            var selected = dto.FrequencyType ?? 0;
            this.FrequencyTypeCombo.ItemsSource = labels;
            // A FrequencyType outside 0–4 falls back to index 0 ("Days").
            this.FrequencyTypeCombo.SelectedIndex = selected is >= 0 and < 5 ? (int)selected : 0;

            if (dto.StartDate.HasValue)
            {
                this.StartField.Date = new DateTimeOffset(dto.StartDate.Value.Date);
            }
            else
            {
                this.StartField.Date = null;
            }

            if (dto.EndDate.HasValue)
            {
                this.EndField.Date = new DateTimeOffset(dto.EndDate.Value.Date);
            }
            else
            {
                this.EndField.Date = null;
            }
        }
        finally
        {
            _isPopulating = false;
        }
    }

    private static string BuildSubtitle(RecurringScheduleDto dto)
    {
        var bits = new List<string>();
        if (dto.Frequency is not null)
        {
            var labels = new[] {"Days", "Weeks", "Months", "Years", "Business Days"};
            var type = dto.FrequencyType ?? 0;
            // For example, Frequency 3 with type 2 gives "Every 3 Months". An out-of-range type
            // gives "units".
            var label = type is >= 0 and < 5 ? labels[type] : "units";
            bits.Add($"Every {dto.Frequency} {label}");
        }

        if (dto.StartDate.HasValue)
            bits.Add($"starts {dto.StartDate.Value:MMM d, yyyy}");
        if (dto.EndDate.HasValue)
            bits.Add($"ends {dto.EndDate.Value:MMM d, yyyy}");

        // Without frequency or dates, a fixed caption is shown instead of an empty string.
        return bits.Count > 0 ? string.Join(" · ", bits) : "Inventory Schedule Details";
    }

    private void RefreshSummaries()
    {
        var start = StartField.Date?.Date;
        var end = EndField.Date?.Date;
        var frequency = (int)FrequencyBox.Value;
        var labels = new[] {"day", "week", "month", "year", "business day"};
        var type = FrequencyTypeCombo.SelectedIndex;
        // With no selection (index -1), "week" is used. A frequency of 1 keeps the singular form:
        // 2 with index 1 gives "Repeats every 2 weeks".
        var unit = type >= 0 && type < labels.Length ? labels[type] : "week";
        var plural = frequency == 1 ? unit : unit + "s";

        var bits = new List<string> { $"Repeats every {frequency} {plural}" };
        if (start.HasValue)
            bits.Add($"from {start:MMM d}");
        // With no start date, the lifted comparison with null is false, so the end date is left
        // out.
        if (end.HasValue && end > start)
            bits.Add($"ends {end:MMM d, yyyy}");

        ScheduleSummaryText.Text = string.Join(" ", bits);
    }

    private void RaiseSaveCompleted() => SaveRequested?.Invoke(this, new RecurringEditorSaveCompletedEventArgs(Recurring));

    private void RaiseCancelRequested() => CancelRequested?.Invoke(this, EventArgs.Empty);
}
