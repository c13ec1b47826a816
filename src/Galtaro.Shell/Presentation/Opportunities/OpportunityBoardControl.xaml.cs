/*
 * Shows a board of opportunities for one active opportunity pipeline, with one fixed-width column
 * per stage and cards that can be opened, moved through a context menu, or dragged to another
 * column. LoadPipelinesAsync fetches and filters the pipelines and picks the selection, then
 * LoadBoardAsync queries that pipeline's opportunities and RebuildColumns recreates every column
 * and card. Moves go through MoveAsync, which may ask for a cancel reason, sends the move and then
 * reloads. Hub notifications about the shown pipeline trigger reloads on the UI thread.
 * _loadVersion drops stale query results, _dialogOpen allows one dialog at a time, and _dragged
 * carries the dragged card from DragStarting to the drop.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Uno.Extensions.Navigation.UI;
using Windows.ApplicationModel.DataTransfer;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto;
using Galtaro.Data.Dto.Pipelines;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.Hub;

namespace Galtaro.Shell.Presentation.Opportunities;

public sealed partial class OpportunityBoardControl : UserControl
{
    /// <summary>
    /// Width of every stage column; BuildColumn applies it to each column Border.
    /// </summary>
    private const double ColumnWidth = 280;

    private readonly IGaltaroClient _client;
    /// <summary>
    /// Optional service, so it may be null; each hub handler checks for that before subscribing or
    /// unsubscribing.
    /// </summary>
    private readonly IHubService _hub;

    /// <summary>
    /// Active opportunity pipelines in display order, bound to the combo; each LoadPipelinesAsync
    /// replaces it.
    /// </summary>
    private List<PipelineDto> _pipelines = new();
    /// <summary>
    /// Result of the latest query that was not superseded; RebuildColumns groups these by stage.
    /// </summary>
    private List<OpportunityDto> _opportunities = new();
    /// <summary>
    /// Pipeline currently shown; null when no pipeline is available.
    /// </summary>
    private PipelineDto? _pipeline;
    /// <summary>
    /// Card being dragged, set in DragStarting and cleared on drop or DropCompleted; columns accept
    /// a drop only while it is set and belongs to another stage.
    /// </summary>
    private OpportunityDto? _dragged;
    /// <summary>
    /// Column borders keyed by stage id so highlights can be reset; cleared and refilled on every
    /// rebuild.
    /// </summary>
    private readonly Dictionary<int, Border> _columns = new();
    /// <summary>
    /// Set while code reassigns the combo's items and selection, so PipelineCombo_SelectionChanged
    /// does not start an extra load.
    /// </summary>
    private bool _suppressPipelineChange;
    /// <summary>
    /// Allows one editor or cancel-reason dialog at a time; a request made while one is open is
    /// dropped without notice.
    /// </summary>
    private bool _dialogOpen;
    /// <summary>
    /// Incremented by each LoadBoardAsync; a load whose captured number no longer matches has been
    /// superseded and discards its result.
    /// </summary>
    private int _loadVersion;

    public OpportunityBoardControl()
    {
        InitializeComponent();

        // Prefers the service provider of the navigation region hosting this control and falls
        // back to the global locator. The client is required and throws if it is missing.
        var services = Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider;
        _client = services.GetRequiredService<IGaltaroClient>();
        _hub = services.GetService<IHubService>();

        // OnLoaded removes itself and so runs only once, while OnAttached stays subscribed, so the
        // hub handler is re-added whenever the control is loaded again after an unload.
        Loaded += OnLoaded;
        Loaded += OnAttached;
        Unloaded += OnUnloaded;
    }

    private async void OnLoaded(object sender, RoutedEventArgs e)
    {
        Loaded -= OnLoaded;
        await LoadPipelinesAsync();
    }

    private void OnAttached(object sender, RoutedEventArgs e)
    {
        if (_hub == null)
        {
            return;
        }

        // Removing before adding keeps a single subscription even when Loaded fires again without
        // an Unloaded in between.
        _hub.OpportunityChanged -= OnOpportunityChanged;
        _hub.OpportunityChanged += OnOpportunityChanged;
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        if (_hub != null)
        {
            // Detaching on unload stops a board that is no longer shown from reloading on hub
            // events.
            _hub.OpportunityChanged -= OnOpportunityChanged;
        }
    }

    private void OnOpportunityChanged(object sender, OpportunityChangedPayload payload)
    {
        // The check and the reload run on the control's dispatcher queue, because hub events may
        // arrive on another thread.
        DispatcherQueue.TryEnqueue(async () =>
        {
            var pipeline = _pipeline;
            if (pipeline == null)
            {
                return;
            }

            // Reloads when the changed opportunity is now in the shown pipeline or came from it,
            // so a move out of it removes the card. Example: with pipeline 5 shown, PipelineId 7
            // and FromPipelineId 5 trigger a reload.
            if (payload.PipelineId != pipeline.Id && payload.FromPipelineId != pipeline.Id)
            {
                return;
            }

            await LoadBoardAsync();
        });
    }

    private async Task LoadPipelinesAsync()
    {
        Spinner.IsActive = true;
        try
        {
            // Keeps the current pipeline across a refresh if it is still in the filtered list;
            // otherwise the first one in sort order is chosen, or null when the list is empty.
            var keepId = _pipeline?.Id;
            var all = await _client.GaltaroTenant.Pipelines.ListAsync(false);
            // A null response becomes an empty list; only active opportunity pipelines remain,
            // ordered by SortOrder and then Name.
            _pipelines = (all ?? new List<PipelineDto>())
                .Where(p => p.IsActive && p.Subject == PipelineSubjectEnum.Opportunity)
                .OrderBy(p => p.SortOrder)
                .ThenBy(p => p.Name)
                .ToList();

            _suppressPipelineChange = true;
            PipelineCombo.ItemsSource = _pipelines;
            _pipeline = _pipelines.FirstOrDefault(p => p.Id == keepId) ?? _pipelines.FirstOrDefault();
            PipelineCombo.SelectedItem = _pipeline;
            _suppressPipelineChange = false;

            // With no pipelines, the empty text replaces the board and the inputs are disabled;
            // _pipeline is then null, so the later LoadBoardAsync clears the board.
            var empty = _pipelines.Count == 0;
            EmptyText.Visibility = empty ? Visibility.Visible : Visibility.Collapsed;
            BoardScroller.Visibility = empty ? Visibility.Collapsed : Visibility.Visible;
            PipelineCombo.IsEnabled = !empty;
            OpenOnlyToggle.IsEnabled = !empty;
        }
        catch (Exception ex)
        {
            // Also reset here, because an exception after the flag was set would otherwise leave
            // every later combo change ignored.
            _suppressPipelineChange = false;
            ShowError(ex.Message);
        }
        finally
        {
            Spinner.IsActive = false;
        }

        // Runs after the finally block, even when the pipeline fetch failed, using whatever
        // _pipeline is left.
        await LoadBoardAsync();
    }

    private async Task LoadBoardAsync()
    {
        // The version is claimed before any await. Example: load 3 starts, load 4 starts and
        // finishes, then load 3 returns, sees 4 ≠ 3 and leaves the board alone.
        var version = ++_loadVersion;
        var pipeline = _pipeline;
        // With no pipeline, the board, column map and summary are emptied and no query is sent.
        if (pipeline == null)
        {
            _opportunities = new List<OpportunityDto>();
            ColumnsPanel.Children.Clear();
            _columns.Clear();
            SummaryText.Text = string.Empty;
            return;
        }

        try
        {
            // Sends the pipeline id and the open-only toggle, where unchecked or indeterminate
            // means false; a null result becomes an empty list.
            var list = await _client.GaltaroTenant.Opportunities.QueryAsync(
                pipeline.Id,
                null,
                null,
                OpenOnlyToggle.IsChecked ?? false)
                ?? new List<OpportunityDto>();

            if (version != _loadVersion)
            {
                return;
            }

            _opportunities = list;
        }
        catch (Exception ex)
        {
            // Errors from superseded loads are not shown, so an old failure does not appear over a
            // newer board.
            if (version == _loadVersion)
            {
                ShowError(ex.Message);
            }

            return;
        }

        // Builds from the pipeline captured before the await, which is the one that was queried.
        RebuildColumns(pipeline);
    }

    /// <summary>
    /// Removes and recreates every column and card from _opportunities instead of updating them, so
    /// drag highlights and any old card elements are gone afterwards.
    /// </summary>
    private void RebuildColumns(PipelineDto pipeline)
    {
        ColumnsPanel.Children.Clear();
        _columns.Clear();

        // The lookup gives an empty sequence for stages with no opportunities, so every stage
        // still gets a column; opportunities whose stage is not in the pipeline get no column but
        // still count in the summary.
        var byStage = _opportunities.ToLookup(o => o.PipelineStageId);

        // Stages are ordered by SortOrder, and Id breaks ties so the order is stable.
        foreach (var stage in pipeline.Stages.OrderBy(s => s.SortOrder).ThenBy(s => s.Id))
        {
            // Within a column, the card that entered the stage earliest comes first.
            var cards = byStage[stage.Id].OrderBy(o => o.StageEnteredTime).ToList();
            var column = BuildColumn(stage, cards);
            _columns[stage.Id] = column;
            ColumnsPanel.Children.Add(column);
        }

        // Only non-closed opportunities count, across all stages, and a missing value counts as
        // zero. Example: open values 100, null and 50 give "3 open · " followed by Money(150).
        var open = _opportunities.Where(o => !OpportunityUi.IsClosed(o.StageKind)).ToList();
        var openValue = open.Sum(o => o.Value ?? 0);
        SummaryText.Text = $"{open.Count} open · {OpportunityUi.Money(openValue)}";
    }

    private Border BuildColumn(PipelineStageDto stage, List<OpportunityDto> cards)
    {
        // Three rows: the colour band in row 0 by default, the header in row 1 and the scrolling
        // card list, which fills the rest.
        var root = new Grid();
        root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        root.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
        root.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

        // colour band per the stage's chosen swatch
        root.Children.Add(new Border
        {
            Height = 4,
            CornerRadius = new CornerRadius(4, 4, 0, 0),
            Background = OpportunityUi.StageBrush(stage.Color)
        });

        var header = new Grid { Padding = new Thickness(10, 8, 10, 6), ColumnSpacing = 8 };
        header.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        header.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        header.Children.Add(new TextBlock
        {
            Text = stage.Name,
            Style = OpportunityUi.Res<Style>("GaltaroTitleTextStyle"),
            FontWeight = FontWeights.SemiBold,
            TextTrimming = TextTrimming.CharacterEllipsis,
            VerticalAlignment = VerticalAlignment.Center
        });
        // Cards without a value add zero to the column total.
        var total = cards.Sum(o => o.Value ?? 0);
        // The money total is shown only when at least one card has a value; two cards with no
        // values show "2" rather than a count with a zero amount.
        var countText = new TextBlock
        {
            Text = cards.Any(o => o.Value.HasValue)
                ? string.Concat(cards.Count, " · ", OpportunityUi.Money(total))
                : cards.Count.ToString(),
            Style = OpportunityUi.Res<Style>("GaltaroCaptionTextStyle"),
            VerticalAlignment = VerticalAlignment.Center
        };
        Grid.SetColumn(countText, 1);
        header.Children.Add(countText);
        Grid.SetRow(header, 1);
        root.Children.Add(header);

        var list = new StackPanel { Padding = new Thickness(8, 0, 8, 8) };
        foreach (var card in cards)
        {
            list.Children.Add(BuildCard(card));
        }

        var scroller = new ScrollViewer
        {
            Content = list,
            HorizontalScrollMode = ScrollMode.Disabled,
            HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled,
            VerticalScrollBarVisibility = ScrollBarVisibility.Auto
        };
        Grid.SetRow(scroller, 2);
        root.Children.Add(scroller);

        // AllowDrop together with the stage in Tag lets the drag handlers read the target stage
        // from the sender.
        var column = new Border
        {
            Width = ColumnWidth,
            VerticalAlignment = VerticalAlignment.Stretch,
            CornerRadius = new CornerRadius(4),
            BorderThickness = new Thickness(1),
            BorderBrush = OpportunityUi.Res<Brush>("CardStrokeColorDefaultBrush"),
            Background = OpportunityUi.Res<Brush>("LayerFillColorDefaultBrush"),
            AllowDrop = true,
            Tag = stage,
            Child = root
        };
        // Automation ids include the stage id so each column can be found by id.
        AutomationProperties.SetAutomationId(column, $"OppColumn_{stage.Id}");
        AutomationProperties.SetName(column, stage.Name);
        column.DragOver += Column_DragOver;
        column.DragLeave += Column_DragLeave;
        column.Drop += Column_Drop;
        return column;
    }

    /// <summary>
    /// Builds one card: the name, then the customer, value, owner and paused text when they are
    /// present, the days in the stage, and a menu button in a right-hand column. Blank or null
    /// optional lines are left out.
    /// </summary>
    private Border BuildCard(OpportunityDto o)
    {
        var text = new StackPanel { Spacing = 2 };
        text.Children.Add(new TextBlock
        {
            Text = o.Name,
            FontWeight = FontWeights.Bold,
            TextWrapping = TextWrapping.Wrap,
            MaxLines = 2,
            TextTrimming = TextTrimming.CharacterEllipsis
        });
        if (!string.IsNullOrWhiteSpace(o.EntityName))
        {
            text.Children.Add(new TextBlock
            {
                Text = o.EntityName,
                Style = OpportunityUi.Res<Style>("GaltaroSupportingTextStyle"),
                TextTrimming = TextTrimming.CharacterEllipsis
            });
        }

        if (o.Value.HasValue)
        {
            text.Children.Add(new TextBlock
            {
                Text = OpportunityUi.Money(o.Value),
                Style = OpportunityUi.Res<Style>("GaltaroBodyTextStyle")
            });
        }

        if (!string.IsNullOrWhiteSpace(o.OwnerName))
        {
            text.Children.Add(new TextBlock
            {
                Text = o.OwnerName,
                Style = OpportunityUi.Res<Style>("GaltaroCaptionTextStyle"),
                TextTrimming = TextTrimming.CharacterEllipsis
            });
        }

        text.Children.Add(new TextBlock
        {
            Text = OpportunityUi.DaysInStage(o.StageEnteredTime),
            Style = OpportunityUi.Res<Style>("GaltaroCaptionTextStyle")
        });

        // A null result means there is no paused text, and only then the line is left out.
        var pausedText = OpportunityUi.PausedWords(o);
        if (pausedText != null)
        {
            text.Children.Add(new TextBlock
            {
                Text = pausedText,
                Style = OpportunityUi.Res<Style>("GaltaroCaptionTextStyle"),
                FontWeight = FontWeights.SemiBold,
                TextTrimming = TextTrimming.CharacterEllipsis
            });
        }

        var more = new Button
        {
            Content = new FontIcon { Glyph = "\uE712", FontSize = 14 },
            Padding = new Thickness(4),
            Background = new SolidColorBrush(Colors.Transparent),
            BorderThickness = new Thickness(0),
            VerticalAlignment = VerticalAlignment.Top,
            Tag = o
        };
        AutomationProperties.SetAutomationId(more, $"OppCardMenu_{o.Id}");
        AutomationProperties.SetName(more, "Actions for " + o.Name);
        ToolTipService.SetToolTip(more, "Open or move");
        // keep the card's own tap (open the editor) from firing for this control
        more.Tapped += (_, e) => e.Handled = true;

        var face = new Grid { ColumnSpacing = 4 };
        face.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        face.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        face.Children.Add(text);
        Grid.SetColumn(more, 1);
        face.Children.Add(more);

        var card = new Border
        {
            Style = OpportunityUi.Res<Style>("GaltaroListCardStyle"),
            Padding = new Thickness(10, 8, 4, 8),
            CanDrag = true,
            Tag = o,
            Child = face
        };
        AutomationProperties.SetAutomationId(card, $"OppCard_{o.Id}");
        AutomationProperties.SetName(card, o.Name);

        // The menu button's click and a right-tap on the card open the same menu, anchored at the
        // button or at the card.
        more.Click += async (_, _) => await ShowCardMenuAsync(o, more);
        card.Tapped += async (_, e) =>
        {
            // The menu button marks its own taps as handled, so those taps are skipped here and do
            // not open the editor as well.
            if (e.Handled)
            {
                return;
            }

            e.Handled = true;
            await OpenEditorAsync(o);
        };
        card.RightTapped += async (_, e) =>
        {
            e.Handled = true;
            await ShowCardMenuAsync(o, card);
        };

        // Drop handlers read the card from _dragged; the id text is only put on the data package.
        card.DragStarting += (_, e) =>
        {
            _dragged = o;
            e.Data.SetText(o.Id.ToString());
            e.Data.RequestedOperation = DataPackageOperation.Move;
            e.AllowedOperations = DataPackageOperation.Move;
        };
        // Runs after any outcome, including a cancelled drag or a drop outside a column, so a
        // later DragOver does not see an old card.
        card.DropCompleted += (_, _) =>
        {
            _dragged = null;
            ClearDropHighlights();
        };

        return card;
    }

    /// <summary>
    /// Does nothing while another dialog is open; after the editor closes, the board reloads only
    /// when the dialog returns true.
    /// </summary>
    private async Task OpenEditorAsync(OpportunityDto o)
    {
        if (_dialogOpen)
        {
            return;
        }

        _dialogOpen = true;
        try
        {
            if (await OpportunityEditorDialog.ShowEditAsync(XamlRoot, o.Id, true))
            {
                await LoadBoardAsync();
            }
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
        }
        finally
        {
            _dialogOpen = false;
        }
    }

    /// <summary>
    /// Asks the server for move options before building the menu; if that request fails, an error
    /// is shown and no menu opens.
    /// </summary>
    private async Task ShowCardMenuAsync(OpportunityDto o, FrameworkElement anchor)
    {
        List<OpportunityMoveOptionDto> options;
        try
        {
            options = await _client.GaltaroTenant.Opportunities.GetMoveOptionsAsync(o.Id)
                ?? new List<OpportunityMoveOptionDto>();
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
            return;
        }

        var flyout = new MenuFlyout();

        var open = new MenuFlyoutItem { Text = "Open" };
        AutomationProperties.SetAutomationId(open, $"OppCardOpen_{o.Id}");
        open.Click += async (_, _) => await OpenEditorAsync(o);
        flyout.Items.Add(open);

        // The customer item appears only for a positive entity id.
        if (o.EntityId > 0)
        {
            var goTo = new MenuFlyoutItem { Text = "Go to customer", Icon = new FontIcon { Glyph = "\uE8A7" } };
            AutomationProperties.SetAutomationId(goTo, $"OppCardGoToCustomer_{o.Id}");
            var entityId = o.EntityId;
            // The id is copied before the lambda, and the service is looked up on click; the
            // null-conditional call does nothing when no service is returned.
            goTo.Click += (_, _) => ServiceLocator.GetService<ICurrentEntityService>()?.RequestGoToEntity(entityId);
            flyout.Items.Add(goTo);
        }

        var moveTo = new MenuFlyoutSubItem { Text = "Move to" };
        AutomationProperties.SetAutomationId(moveTo, $"OppCardMoveTo_{o.Id}");
        if (options.Count == 0)
        {
            moveTo.Items.Add(new MenuFlyoutItem { Text = "No moves available", IsEnabled = false });
        }
        else
        {
            foreach (var option in options)
            {
                // An option with missing fields stays in the list but is disabled, with the
                // missing fields added to its label so the user sees why the move is blocked.
                var missing = option.MissingFields.Count > 0;
                var label = OpportunityUi.MoveLabel(option, o.PipelineName);
                var item = new MenuFlyoutItem
                {
                    Text = missing ? label + " (" + OpportunityUi.MissingText(option) + ")" : label,
                    IsEnabled = !missing
                };
                AutomationProperties.SetAutomationId(item, $"OppCardMove_{o.Id}_{option.ToStageId}");
                var chosen = option;
                item.Click += async (_, _) => await MoveAsync(o, chosen.ToStageId, chosen);
                moveTo.Items.Add(item);
            }
        }
        flyout.Items.Add(moveTo);

        // The await may have let a rebuild detach the anchor; in that case no flyout is shown.
        if (anchor.XamlRoot == null)
        {
            return;
        }

        flyout.ShowAt(anchor);
    }

    /// <summary>
    /// Moves the opportunity to a stage. The option comes from the menu or is looked up here, and a
    /// cancel reason is asked for when the option requires one. Any failure is shown in the error
    /// bar and skips the reload.
    /// </summary>
    private async Task MoveAsync(OpportunityDto o, int toStageId, OpportunityMoveOptionDto? option = null)
    {
        ErrorBar.IsOpen = false;
        try
        {
            // Dropping on a column carries no option; fetch it so the server-driven prompt still applies.
            option ??= (await _client.GaltaroTenant.Opportunities.GetMoveOptionsAsync(o.Id) ?? new List<OpportunityMoveOptionDto>())
                .FirstOrDefault(x => x.ToStageId == toStageId);

            var request = new OpportunityMoveRequestDto { ToStageId = toStageId };

            // Only options that carry cancel reasons prompt; other moves send just the target
            // stage.
            if (option?.CancelReasons is { Count: > 0 })
            {
                // If a dialog is already open or the control is detached, the move is dropped
                // without notice.
                if (_dialogOpen || XamlRoot == null)
                {
                    return;
                }

                // Released in finally so the guard is cleared even if the dialog throws; that
                // exception then reaches the outer catch.
                _dialogOpen = true;
                (string Reason, string Note)? answer;
                try
                {
                    answer = await OpportunityUi.AskCancelReasonAsync(XamlRoot, option);
                }
                finally
                {
                    _dialogOpen = false;
                }

                // Dismissing the prompt cancels the move without contacting the server.
                if (!answer.HasValue)
                {
                    return;
                }

                request.ProviderCancelReason = answer.Value.Reason;
                request.Note = answer.Value.Note;
            }

            await _client.GaltaroTenant.Opportunities.MoveAsync(o.Id, request);
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
            return;
        }

        // The board reloads only after a successful move.
        await LoadBoardAsync();
    }

    private void Column_DragOver(object sender, DragEventArgs e)
    {
        // Refuses the drop when the sender is not a stage column, when no card from this board is
        // being dragged, or when the card is already in this stage.
        if (sender is not Border { Tag: PipelineStageDto stage } || _dragged is not { } dragged || dragged.PipelineStageId == stage.Id)
        {
            e.AcceptedOperation = DataPackageOperation.None;
            return;
        }

        e.AcceptedOperation = DataPackageOperation.Move;
        if (e.DragUIOverride is { } ui)
        {
            ui.Caption = "Move to " + stage.Name;
            ui.IsCaptionVisible = true;
        }

        ((Border)sender).BorderBrush = OpportunityUi.StageBrush(0);
    }

    private void Column_DragLeave(object sender, DragEventArgs e)
    {
        if (sender is Border column)
        {
            column.BorderBrush = OpportunityUi.Res<Brush>("CardStrokeColorDefaultBrush");
        }
    }

    private async void Column_Drop(object sender, DragEventArgs e)
    {
        // Highlights and _dragged are cleared before any await, so the next drag starts from a
        // clean state even while the move is in progress.
        ClearDropHighlights();
        var dragged = _dragged;
        _dragged = null;

        if (sender is not Border { Tag: PipelineStageDto stage } || dragged == null || dragged.PipelineStageId == stage.Id)
        {
            return;
        }

        e.AcceptedOperation = DataPackageOperation.Move;
        // No option is passed, so MoveAsync fetches the options itself and still applies any
        // cancel-reason prompt.
        await MoveAsync(dragged, stage.Id);
    }

    private void ClearDropHighlights()
    {
        // Resets every column, not just the sender, because the drag may have passed over several
        // of them.
        var stroke = OpportunityUi.Res<Brush>("CardStrokeColorDefaultBrush");
        foreach (var column in _columns.Values)
        {
            column.BorderBrush = stroke;
        }
    }

    /// <summary>
    /// Ignores selection changes made by code; a user's choice becomes the shown pipeline, and a
    /// null selection makes LoadBoardAsync clear the board.
    /// </summary>
    private async void PipelineCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_suppressPipelineChange)
        {
            return;
        }

        _pipeline = PipelineCombo.SelectedItem as PipelineDto;
        ErrorBar.IsOpen = false;
        await LoadBoardAsync();
    }

    /// <summary>
    /// Reloads the board with the new value of the open-only filter.
    /// </summary>
    private async void OpenOnlyToggle_Click(object sender, RoutedEventArgs e)
    {
        await LoadBoardAsync();
    }

    /// <summary>
    /// Refresh reloads the pipeline list first, which then reloads the board.
    /// </summary>
    private async void Refresh_Click(object sender, RoutedEventArgs e)
    {
        ErrorBar.IsOpen = false;
        await LoadPipelinesAsync();
    }

    /// <summary>
    /// All errors share one info bar; MoveAsync, pipeline changes and Refresh close it before
    /// starting new work.
    /// </summary>
    private void ShowError(string message)
    {
        ErrorBar.Message = message;
        ErrorBar.IsOpen = true;
    }
}
