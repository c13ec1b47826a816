#nullable enable
using System.Linq;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Xaml.Shapes;

namespace Galtaro.Shell.Presentation.Entity.Pipelines;

/// <summary>
/// The entity page's Opportunity-pipeline card: a list of the entity's own
/// opportunities with the pipeline/stage/value display the pipelines view uses,
/// fetched by entity through the <c>Opportunities.Query</c> action. Beneath it, an Add
/// button that runs the shared create dialog with the entity pinned and no
/// pipeline preselect.
///
/// Live refresh follows the standard pattern of the entity-page lists: the hub
/// handler merely re-queries when the change is for the current entity. The shared
/// <c>OpportunityChanged</c> notification may arrive for any entity, so the entity
/// check stays here. Mine/Org/Everyone is not applied on this card; the dialog remains
/// the single source of truth for pipeline, stage, contact and user bounds.
/// </summary>
public sealed partial class EntityPipelinesControl : UserControl
{
    private readonly Api.Client.Infrastructure.IGaltaroClient _client;
    private readonly ICurrentEntityService? _currentEntity;
    private readonly Services.Hub.IHubService? _hub;
    private int _entityId;
    private int _loadVersion;
    private bool _dialogOpen;

    public EntityPipelinesControl()
    {
        this.InitializeComponent();
        // Prefers the navigation region's provider and falls back to the global locator when the
        // control is not inside a region.
        var services = Uno.Extensions.Navigation.UI.Region.GetServiceProvider(this) ?? Services.ServiceLocator.ServiceProvider;
        _client = services.GetRequiredService<Api.Client.Infrastructure.IGaltaroClient>();
        _currentEntity = services.GetService<ICurrentEntityService>();
        _hub = services.GetService<Services.Hub.IHubService>();

        // Subscriptions follow the control's load/unload lifecycle.
        Loaded += OnAttached;
        Unloaded += OnUnloaded;
    }

    private async void OnAttached(object sender, RoutedEventArgs e)
    {
        if (_hub is not null)
        {
            // Removing the handler before adding it keeps it single if Loaded fires again without
            // an Unloaded in between, so one change does not cause two reloads.
            _hub.OpportunityChanged -= OnOpportunityChanged;
            _hub.OpportunityChanged += OnOpportunityChanged;
        }

        if (_currentEntity is not null)
        {
            _currentEntity.CurrentEntityChanged -= OnCurrentEntityChanged;
            _currentEntity.CurrentEntityChanged += OnCurrentEntityChanged;
            _currentEntity.GeneralInfoChanged -= OnGeneralInfoChanged;
            _currentEntity.GeneralInfoChanged += OnGeneralInfoChanged;

            // Takes up an entity already open before this control loaded, since the change events
            // for it have already fired.
            if (_currentEntity.CurrentGeneralInfo?.EntityDto?.Id is int entity && entity > 0)
                _entityId = entity;
        }

        await LoadAsync();
    }

    private void OnUnloaded(object sender, RoutedEventArgs e)
    {
        if (_hub is not null)
            _hub.OpportunityChanged -= OnOpportunityChanged;

        if (_currentEntity is not null)
        {
            _currentEntity.CurrentEntityChanged -= OnCurrentEntityChanged;
            _currentEntity.GeneralInfoChanged -= OnGeneralInfoChanged;
        }
    }

    /// <summary>Entity-service/nav switch: re-load only on an actual change.</summary>
    private void OnCurrentEntityChanged(object sender, Data.Dto.Entities.CurrentEntityDto entity) =>
        SwitchEntity(entity?.Id ?? 0);

    private void OnGeneralInfoChanged(object sender, Data.Dto.Entities.EntityGeneralInfoDto info)
    {
        // General-info updates without a positive id are ignored rather than clearing the card;
        // only CurrentEntityChanged can switch it to no entity (id 0).
        if (info?.EntityDto is { Id: > 0 } dto)
            SwitchEntity(dto.Id);
    }

    /// <summary>Cheap re-check on the UI thread, re-load only when the entity changed.</summary>
    private void SwitchEntity(int id) => DispatcherQueue.TryEnqueue(async () =>
    {
        // Both the entity-changed and general-info events can report the same id; this check on
        // the UI thread prevents a duplicate reload for one switch.
        if (id == _entityId)
            return;

        _entityId = id;
        await LoadAsync();
    });

    /// <summary>
    /// Shared notification: re-query only when the change is for the entity this
    /// card is pinned to.
    /// </summary>
    private void OnOpportunityChanged(object sender, Data.Dto.Pipelines.OpportunityChangedPayload payload) =>
        DispatcherQueue.TryEnqueue(async () =>
        {
            // The notification fires for every entity, and a card with no entity never reloads.
            if (_entityId > 0 && payload.EntityId == _entityId)
                await LoadAsync();
        });

    private async Task LoadAsync()
    {
        // Each load takes a new version; a result or error is applied only if no later load has
        // started, so a slow query for a previous entity cannot overwrite rows for the current
        // one.
        var version = ++_loadVersion;
        // The entity is captured before awaiting, so a switch during the query does not alter
        // which entity this load was for.
        var entityId = _entityId;
        AddButton.IsEnabled = entityId > 0;
        ErrorBar.IsOpen = false;

        // No entity: rows are cleared and the empty text stays hidden, because "No opportunities."
        // would suggest a query ran. Add is already disabled above.
        if (entityId <= 0)
        {
            RowsPanel.Children.Clear();
            EmptyText.Visibility = Visibility.Collapsed;
            return;
        }

        // The spinner shows only on an empty panel; on a refresh the existing rows stay visible
        // until the new list replaces them.
        Spinner.IsActive = RowsPanel.Children.Count == 0;
        List<Data.Dto.Pipelines.OpportunityDto> list;
        try
        {
            // The only gate is the entity. No bucket/user/pipeline judgement:
            // those bounds belong to the dialog.
            list = await _client.GaltaroTenant.Opportunities
                .QueryAsync(entityId: entityId)
                ?? [];
        }
        catch (Exception ex)
        {
            // Errors from a superseded load are dropped so they do not hide the result of the
            // newer load.
            if (version == _loadVersion)
            {
                Spinner.IsActive = false;
                ShowError(ex.Message);
            }
            return;
        }

        // A newer load began while this query was awaiting; that load owns the panel and spinner.
        if (version != _loadVersion)
            return;

        Spinner.IsActive = false;
        RowsPanel.Children.Clear();
        // Newest first; Id breaks ties when two opportunities share a CreateTime, so equal rows
        // keep a stable order across reloads.
        foreach (var opportunity in list
            .OrderByDescending(o => o.CreateTime)
            .ThenByDescending(o => o.Id))
            RowsPanel.Children.Add(BuildRow(opportunity));

        EmptyText.Visibility = list.Count == 0
            ? Visibility.Visible : Visibility.Collapsed;
    }

    /// <summary>
    /// One read-only row: pipeline › stage (stage colour dot), name, value. Same
    /// <c>OpportunityUi.StageBrush</c> mapping the pipelines view uses. A click opens
    /// the edit dialog; a committed save re-loads.
    /// </summary>
    private Button BuildRow(Data.Dto.Pipelines.OpportunityDto o)
    {
        var prov = new StackPanel { Orientation = Orientation.Horizontal, Spacing = 6 };
        prov.Children.Add(new Ellipse
        {
            Width = 8, Height = 8, VerticalAlignment = VerticalAlignment.Center,
            Fill = Opportunities.OpportunityUi.StageBrush(o.StageColor)
        });
        prov.Children.Add(new TextBlock
        {
            Text = o.PipelineName + " › " + o.StageName,
            Style = Opportunities.OpportunityUi.Res<Style>("GaltaroCaptionTextStyle"),
            TextTrimming = TextTrimming.CharacterEllipsis, VerticalAlignment = VerticalAlignment.Center
        });

        var middle = new StackPanel { Spacing = 1 };
        middle.Children.Add(new TextBlock
        {
            Text = o.Name,
            Style = Opportunities.OpportunityUi.Res<Style>("GaltaroBodyTextStyle"),
            FontWeight = Microsoft.UI.Text.FontWeights.SemiBold,
            TextTrimming = TextTrimming.CharacterEllipsis
        });
        middle.Children.Add(prov);

        var grid = new Grid { ColumnSpacing = 8 };
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
        grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
        grid.Children.Add(middle);
        var value = new TextBlock
        {
            Text = Opportunities.OpportunityUi.Money(o.Value),
            Style = Opportunities.OpportunityUi.Res<Style>("GaltaroBodyTextStyle"),
            VerticalAlignment = VerticalAlignment.Center, TextAlignment = TextAlignment.Right
        };
        Grid.SetColumn(value, 1);
        grid.Children.Add(value);

        var btn = new Button
        {
            Style = Opportunities.OpportunityUi.Res<Style>("GaltaroListRowButtonStyle"),
            Content = grid,
            Opacity = Opportunities.OpportunityUi.IsClosed(o.StageKind) ? 0.55 : 1
        };
        Microsoft.UI.Xaml.Automation.AutomationProperties.SetAutomationId(btn, $"EntityOppRow_{o.Id}");
        Microsoft.UI.Xaml.Automation.AutomationProperties.SetName(btn, o.Name);

        // Only the id is captured, so the click handler does not hold the whole row DTO.
        var id = o.Id;
        btn.Click += async (_, _) =>
        {
            await OpenAsync(root => Opportunities.OpportunityEditorDialog.ShowEditAsync(root, id, false));
        };
        return btn;
    }

    private async void Add_Click(object sender, RoutedEventArgs e)
    {
        // Captured before the await so the create dialog stays pinned to the entity that was open
        // at the click.
        var entityId = _entityId;
        if (entityId <= 0)
            return;

        // Full shared flow, entity pinned and no preselect: the dialog's own
        // progression does the rest.
        await OpenAsync(root => Opportunities.OpportunityEditorDialog.ShowCreateAsync(root, entityId, null));
    }

    private async Task OpenAsync(Func<XamlRoot, Task<bool>> show)
    {
        // One dialog at a time; a second click while a dialog is open does nothing.
        if (_dialogOpen)
            return;

        _dialogOpen = true;
        try
        {
            // The dialog returns true only on a committed save; a cancel leaves the list as it is.
            if (await show(XamlRoot))
                await LoadAsync();
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
        }
        finally
        {
            // Cleared in finally so that a dialog that throws still allows later clicks.
            _dialogOpen = false;
        }
    }

    private void ShowError(string message)
    {
        ErrorBar.Message = message;
        ErrorBar.IsOpen = true;
    }
}
