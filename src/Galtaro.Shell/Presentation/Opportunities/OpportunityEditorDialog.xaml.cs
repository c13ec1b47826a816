/*
 * Creates a new opportunity or edits an existing one in a dialog. ShowCreateAsync and
 * ShowEditAsync each build the dialog, run an init routine that fills the controls before the
 * dialog is shown, and return Changed after it closes. Edit mode loads the opportunity, renders
 * its stage with ApplyStage, then loads the move options, history and links together through
 * LoadSectionsAsync. Pause and resume both go through ChangePauseAsync, which swaps in the
 * server's returned opportunity and redraws the stage and sections.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Uno.Extensions.Navigation.UI;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Pipelines;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Opportunities;

/// <summary>
/// Create an opportunity or edit one (name / value / expected close / source / notes),
/// including the pipeline stage section: current stage, owner, pause & resume, move
/// options, stage history and links.
/// </summary>
public sealed partial class OpportunityEditorDialog : ContentDialog
{
    readonly IGaltaroClient _client;
    /// <summary>
    /// Set by InitCreateAsync or InitEditAsync; it records which mode the dialog was opened in.
    /// </summary>
    bool _isCreate;
    bool _busy;
    /// <summary>
    /// Zero means no navigation; ShowEditAsync reads it only after the dialog has closed.
    /// </summary>
    int _goToEntityId;

    /// <summary>
    /// Current opportunity; after a successful pause or resume it is replaced by the server's
    /// result when that result is non-null.
    /// </summary>
    OpportunityDto _opp = new();
    /// <summary>
    /// Stays true until an init routine has filled every control, and is cleared just before the
    /// first RecomputePrimary.
    /// </summary>
    bool _loading = true;
    /// <summary>
    /// Captured only in edit mode, after loading, so in create mode it stays empty.
    /// </summary>
    string _baseline = string.Empty;
    List<OpportunityMoveOptionDto> _moveOptions = new();

    /// <summary>True once anything was saved so the host knows to refresh.</summary>
    public bool Changed { get; private set; }

    OpportunityEditorDialog()
    {
        InitializeComponent();
        // Uses the navigation region's provider when one is attached, otherwise the global
        // locator.
        var services = Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider;
        _client = services.GetRequiredService<IGaltaroClient>();
    }

    /// <summary>
    /// Opens the dialog to create a new opportunity for the given entity.
    /// The pipeline picker shows only active, sales-subject pipelines, ordered by SortOrder.
    /// Returns true if an opportunity was created.
    /// </summary>
    public static async Task<bool> ShowCreateAsync(XamlRoot xamlRoot, int entityId, int? pipelineId = null)
    {
        var dialog = new OpportunityEditorDialog();
        dialog.XamlRoot = xamlRoot;
        // Runs before ShowAsync so the fields and pipeline list are already populated when the
        // dialog appears.
        await dialog.InitCreateAsync(entityId, pipelineId);
        await dialog.ShowAsync();
        return dialog.Changed;
    }

    /// <summary>
    /// Opens the dialog to edit an existing opportunity. Returns true if anything was changed.
    /// </summary>
    public static async Task<bool> ShowEditAsync(XamlRoot xamlRoot, int opportunityId, bool showGoToCustomer = false)
    {
        var dialog = new OpportunityEditorDialog();
        dialog.XamlRoot = xamlRoot;
        await dialog.InitEditAsync(opportunityId);
        dialog.GoToCustomerButton.Visibility = showGoToCustomer ? Visibility.Visible : Visibility.Collapsed;

        await dialog.ShowAsync();
        // Navigation is requested only after ShowAsync returns, so the dialog is already closed
        // when it happens.
        if (dialog._goToEntityId > 0)
        {
            ServiceLocator.GetService<ICurrentEntityService>()?.RequestGoToEntity(dialog._goToEntityId);
        }

        return dialog.Changed;
    }

    async Task InitCreateAsync(int entityId, int? pipelineId)
    {
        _isCreate = true;
        _opp = new OpportunityDto { EntityId = entityId };
        TitleText.Text = "New Opportunity";
        PrimaryButtonText = "Create";

        // A null list from the service is treated as empty, and ties in SortOrder are broken by
        // Name.
        var pipelines = (await _client.GaltaroTenant.Pipelines.ListAsync(false) ?? new List<PipelineDto>())
            .Where(p => p.IsActive && p.Subject == PipelineSubjectEnum.Sales)
            .OrderBy(p => p.SortOrder)
            .ThenBy(p => p.Name)
            .ToList();
        PipelineCombo.ItemsSource = pipelines;
        // Picks the requested pipeline if it is in the list; otherwise picks the only pipeline
        // when there is exactly one. For example, one pipeline and pipelineId 99 selects that
        // pipeline, while two pipelines with no match select nothing.
        PipelineCombo.SelectedItem = pipelines.FirstOrDefault(p => p.Id == pipelineId) ?? (pipelines.Count == 1 ? pipelines[0] : null);
        if (pipelines.Count == 0)
        {
            PipelineCombo.Visibility = Visibility.Collapsed;
            NoPipelinesText.Visibility = Visibility.Visible;
        }

        _loading = false;
        RecomputePrimary();
    }

    async Task InitEditAsync(int opportunityId)
    {
        _isCreate = false;
        TitleText.Text = "Opportunity";
        PrimaryButtonText = "Save";

        PipelineCombo.Visibility = Visibility.Collapsed;
        StagePanel.Visibility = Visibility.Visible;
        OwnerPanel.Visibility = Visibility.Visible;
        EditSections.Visibility = Visibility.Visible;

        _opp = await _client.GaltaroTenant.Opportunities.GetAsync(opportunityId);
        NameBox.Text = _opp.Name;
        // NaN leaves the NumberBox empty when the opportunity has no value.
        ValueBox.Value = _opp.Value.HasValue ? (double)_opp.Value.Value : double.NaN;
        // The DateOnly close date is shown as local midnight of that day.
        CloseDatePicker.Date = _opp.ExpectedCloseDate is { } d
            ? new DateTimeOffset(d.ToDateTime(TimeOnly.MinValue, DateTimeKind.Local))
            : null;
        SourceBox.Text = _opp.Source ?? string.Empty;
        NotesBox.Text = _opp.Notes ?? string.Empty;

        ApplyStage();
        await LoadSectionsAsync();

        // Taken after every field and section is filled, so the baseline matches the untouched
        // form.
        _baseline = CurrentSignature();
        _loading = false;
        RecomputePrimary();
    }

    void ApplyStage()
    {
        if (!string.IsNullOrWhiteSpace(_opp.EntityName))
        {
            TitleText.Text = "Opportunity · " + _opp.EntityName;
        }

        StageText.Text = _opp.PipelineName + " › " + _opp.StageName;
        StageDot.Fill = OpportunityUi.StageBrush(_opp.StageColor);

        // StageEnteredTime is treated as UTC whatever its Kind, then shown in local time.
        var enteredLocal = DateTime.SpecifyKind(_opp.StageEnteredTime, DateTimeKind.Utc).ToLocalTime();
        StageSinceText.Text = "In this stage since " + enteredLocal.ToString("g", System.Globalization.CultureInfo.CurrentCulture)
            + " · " + OpportunityUi.DaysInStage(_opp.StageEnteredTime);

        OwnerText.Text = string.IsNullOrWhiteSpace(_opp.OwnerName) ? "Unassigned" : _opp.OwnerName!;

        var pausedUntil = OpportunityUi.PausedWords(_opp);
        // Pause controls appear only while the opportunity is not closed.
        PauseSection.Visibility = _opp.ClosedTime is null ? Visibility.Visible : Visibility.Collapsed;
        PausedText.Text = pausedUntil ?? string.Empty;
        PausedText.Visibility = pausedUntil is null ? Visibility.Collapsed : Visibility.Visible;
        // When paused, the Resume button shows and the pause input panel hides; when not paused,
        // the reverse.
        ResumeButton.Visibility = pausedUntil is null ? Visibility.Collapsed : Visibility.Visible;
        PausePanel.Visibility = pausedUntil is null ? Visibility.Visible : Visibility.Collapsed;
    }

    void PauseUntilPicker_DateChanged(CalendarDatePicker sender, CalendarDatePickerDateChangedEventArgs args)
    {
        // Pausing is always until a future date, so the Pause button stays off until one is
        // chosen.
        PauseButton.IsEnabled = sender.Date is { } date && date.LocalDateTime.Date > DateTime.Today;
    }

    async void Pause_Click(object sender, RoutedEventArgs e)
    {
        // With no date chosen, the click does nothing.
        if (PauseUntilPicker.Date is not { } untilOffset)
        {
            return;
        }

        // Keeps only the local calendar day and sends local midnight of that day as UTC. A date
        // picked for the 5th becomes 00:00 local time on the 5th, converted to UTC.
        var local = untilOffset.LocalDateTime;
        local = DateTime.SpecifyKind(local.Date, DateTimeKind.Local);
        var until = local.ToUniversalTime();

        await ChangePauseAsync(() => _client.GaltaroTenant.Opportunities.PauseAsync(
            _opp.Id,
            new OpportunityPauseRequestDto
            {
                Until = until,
                Note = NullIfBlank(PauseNoteBox.Text),
                CreateToDo = PauseToDoCheck.IsChecked ?? false,
            }));

        // These inputs are reset even when the call failed, because ChangePauseAsync catches the
        // error itself.
        PauseUntilPicker.Date = null;
        PauseNoteBox.Text = string.Empty;
        PauseToDoCheck.IsChecked = false;
    }

    async void Resume_Click(object sender, RoutedEventArgs e)
    {
        await ChangePauseAsync(() => _client.GaltaroTenant.Opportunities.ResumeAsync(_opp.Id));
    }

    async Task ChangePauseAsync(Func<Task<OpportunityDto>> call)
    {
        // A click that arrives while a call is running is dropped rather than queued.
        if (_busy)
        {
            return;
        }

        SetBusy(true);
        try
        {
            ErrorBar.IsOpen = false;
            var result = await call();
            // Changed is set as soon as the call returns. A null result keeps the old _opp but
            // still redraws the stage and reloads the sections.
            Changed = true;
            if (result is { })
            {
                _opp = result;
            }

            ApplyStage();
            await LoadSectionsAsync();
        }
        catch (Exception ex)
        {
            // On failure the message shows in ErrorBar, and _opp and the sections stay as they
            // were.
            ShowError(ex.Message);
        }
        finally
        {
            SetBusy(false);
        }
    }

    async Task LoadSectionsAsync()
    {
        var id = _opp.Id;
        // The three requests run concurrently. Each is wrapped in Safe, and a null result is
        // replaced with an empty list before the sections are built.
        var movesTask = Safe(_client.GaltaroTenant.Opportunities.GetMoveOptionsAsync(id));
        var historyTask = Safe(_client.GaltaroTenant.Opportunities.GetHistoryAsync(id));
        var linksTask = Safe(_client.GaltaroTenant.Opportunities.GetLinksAsync(id));
        await Task.WhenAll(movesTask, historyTask, linksTask);

        BuildMoves(movesTask.Result ?? new List<OpportunityMoveOptionDto>());
        BuildHistory(historyTask.Result ?? new List<OpportunityStageHistoryDto>());
        BuildLinks(linksTask.Result ?? new List<OpportunityLinkDto>());
    }
}
