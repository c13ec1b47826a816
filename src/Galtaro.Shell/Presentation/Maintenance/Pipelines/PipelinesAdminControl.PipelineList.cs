/*
 * Loads the pipeline master list and starts new pipelines, either as a blank draft or by copying
 * server templates. On load, lookups, the list and catalog access are awaited in that order. Each
 * refresh rebuilds the rows, and every row keeps its PipelineDto in Tag. Picking a row clones that
 * DTO into _current and calls Populate, so the editor works on a copy. _suppressSelection stops
 * row changes made by code from reaching Populate. Templates are fetched the first time the flyout
 * opens, then reused unless that fetch failed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.UI.Text;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Automation;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Shapes;
using Microsoft.UI.Xaml.Input;
using Windows.System;
using Windows.UI;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Pipelines;
using Galtaro.Shell.Services;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.Pipelines
{
    public sealed partial class PipelinesAdminControl : UserControl, IClosableControl
    {
        private readonly Dictionary<int, Border> _nodes = new Dictionary<int, Border>();
        private readonly Dictionary<int, Polygon> _diamonds = new Dictionary<int, Polygon>();
        private string _ruleRowsStageKey = string.Empty;
        /// <summary>
        /// The most recent server list, which New_Click also uses to pick a sort order for a draft.
        /// </summary>
        private List<PipelineDto> _pipelines = new List<PipelineDto>();
        private List<Choice> _eventPlans = new List<Choice>();
        private List<Choice> _orderTypes = new List<Choice>();
        private List<Choice> _eventTypes = new List<Choice>();
        private List<Choice> _entityTags = new List<Choice>();
        private List<Choice> _messageTemplates = new List<Choice>();
        private List<Choice> _queues = new List<Choice>();
        private Dictionary<int, string> _outcomeQueues = new Dictionary<int, string>();
        private List<(Choice Queue, List<Choice> Outcomes)> _queueOutcomes = new List<(Choice Queue, List<Choice> Outcomes)>();
        private readonly Dictionary<int, string> _templateText = new Dictionary<int, string>();
        private string _baseline = string.Empty;

        public PipelinesAdminControl()
        {
            this.InitializeComponent();
            // Uses the navigation region's provider and falls back to the global locator when this
            // control has none.
            var provider = Uno.Extensions.Navigation.UI.Region.GetServiceProvider(this) ?? Services.ServiceLocator.ServiceProvider;
            _client = provider.GetRequiredService<IGaltaroClient>();
            // The client is required and throws if it is not registered, but the cache is optional
            // and may be null.
            _cache = provider.GetService<Services.Caching.ICacheService>();

            MasterDetail.CloseRequested += (_, _) => CloseRequested?.Invoke(this, EventArgs.Empty);
            // Going back to the master view clears the selection, and SelectionChanged then
            // returns early because no pipeline is selected.
            this.MasterDetail.BackToMasterRequested += (_, _) => this.PipelineList.SelectedItem = null;

            FormToggle.IsChecked = true;
            Loaded += OnLoaded;
        }

        // ---- lifecycle ------------------------------------------------------------

        private async void OnLoaded(object sender, RoutedEventArgs e)
        {
            // Each load is awaited in turn, so the list is only requested after lookups finish,
            // and catalog access only after the list.
            await LoadLookupsAsync();
            await LoadListAsync(null);
            await LoadCatalogAccessAsync();
        }

        private async Task LoadListAsync(int? selectId)
        {
            ListSpinner.IsActive = true;
            try
            {
                // A null response is treated as an empty list.
                _pipelines = (await _client.GaltaroTenant.Pipelines.ListAsync(true)) ?? [];
                // While rows are cleared and re-added, the flag keeps SelectionChanged from
                // repopulating the editor with a row that is being discarded.
                _suppressSelection = true;
                this.PipelineList.Items.Clear();
                ListViewItem pick = null;
                foreach (var p in _pipelines)
                {
                    var row = BuildListRow(p);
                    this.PipelineList.Items.Add(row);
                    // A null selectId never equals an int Id, so no row is picked and the
                    // selection stays cleared.
                    if (selectId == p.Id) pick = row;
                }
                _suppressSelection = false;
                // One pipeline gives "1 pipeline", and zero or several give a count such as "0
                // pipelines".
                CountText.Text = _pipelines.Count == 1 ? "1 pipeline" : $"{_pipelines.Count} pipelines";
                ListErrorBar.IsOpen = false;
                // The selection is set after the flag is cleared, so SelectionChanged fires and
                // fills the editor for the requested pipeline.
                if (pick != null) this.PipelineList.SelectedItem = pick;
            }
            catch (Exception ex)
            {
                // The flag is cleared here as well, because the failure may come after it was set,
                // and leaving it set would make every later selection do nothing.
                _suppressSelection = false;
                ListErrorBar.Message = ex.Message;
                ListErrorBar.IsOpen = true;
            }
            finally { ListSpinner.IsActive = false; }
        }

        /// <summary>
        /// Builds a two-column row, with name and stage summary in the stretching column and the
        /// open count in the auto column. Tag carries the DTO for SelectedListPipeline.
        /// </summary>
        private ListViewItem BuildListRow(PipelineDto p)
        {
            var grid = new Grid { Padding = new Thickness(4, 6, 4, 6), ColumnSpacing = 8 };
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            var stack = new StackPanel();
            stack.Children.Add(new TextBlock { Text = p.Name, FontWeight = FontWeights.SemiBold, TextTrimming = TextTrimming.CharacterEllipsis });
            var stageInfo = p.Stages.Count == 1 ? "1 stage" : $"{p.Stages.Count} stages";
            // An inactive pipeline with 3 stages reads "inactive · 3 stages", and an active one
            // reads just "3 stages".
            stack.Children.Add(new TextBlock { Text = p.IsActive ? stageInfo : "inactive · " + stageInfo, Style = Res<Style>("GaltaroCaptionTextStyle"), TextTrimming = TextTrimming.CharacterEllipsis });
            grid.Children.Add(stack);
            var open = new TextBlock { Text = $"{p.OpenCount} open", Style = Res<Style>("GaltaroCaptionTextStyle"), VerticalAlignment = VerticalAlignment.Center };
            Grid.SetColumn(open, 1);
            grid.Children.Add(open);
            var item = new ListViewItem { Content = grid, Tag = p, HorizontalContentAlignment = HorizontalAlignment.Stretch, Style = Res<Style>("GaltaroListViewItemStyle") };
            // Gives each row an automation id taken from the pipeline id, for example
            // "PipeRow_42".
            AutomationProperties.SetAutomationId(item, $"PipeRow_{p.Id}");
            AutomationProperties.SetName(item, p.Name);
            return item;
        }

        /// <summary>
        /// Null when nothing is selected or the selected row carries no PipelineDto.
        /// </summary>
        private PipelineDto SelectedListPipeline => (this.PipelineList.SelectedItem as ListViewItem)?.Tag as PipelineDto;

        private void PipelineList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_suppressSelection) return;
            if (SelectedListPipeline is not { } p) return;
            // Editing a clone leaves the row's DTO as loaded.
            _current = Clone(p);
            Populate();
        }

        private void New_Click(object sender, RoutedEventArgs e)
        {
            // The clear is wrapped in the flag so the handler stays idle while the blank draft is
            // built.
            _suppressSelection = true;
            this.PipelineList.SelectedItem = null;
            _suppressSelection = false;
            // The sort order is one past the highest existing value, so orders 0, 2 and 5 give 6,
            // and an empty list gives 0. The draft starts with one Match stage named "New" with Id
            // -1.
            _current = new PipelineDto
            {
                Name = string.Empty, IsActive = true,
                SortOrder = _pipelines.Count == 0 ? 0 : _pipelines.Max(p => p.SortOrder) + 1,
                Stages = [new PipelineStageDto { Id = -1, Name = "New", Kind = PipelineStageKindEnum.Match }]
            };
            Populate();
            NameBox.Focus(FocusState.Programmatic);
        }

        // ---- templates: start a pipeline from a built-in template --------------

        private async void TemplateFlyout_Opening(object sender, object e)
        {
            // After a failed fetch, _templates is null while the panel still holds the error text,
            // so the next opening fetches again.
            if (_templates != null && TemplatePanel.Children.Count > 0) return;
            TemplatePanel.Children.Clear();
            TemplatePanel.Children.Add(new ProgressRing { IsActive = true, Width = 24, Height = 24 });
            try
            {
                _templates = (await _client.GaltaroTenant.Pipelines.ListTemplatesAsync()) ?? [];
            }
            catch (Exception ex)
            {
                _templates = null; // retry next time the menu opens
                TemplatePanel.Children.Clear();
                TemplatePanel.Children.Add(new TextBlock { Text = ex.Message, TextWrapping = TextWrapping.Wrap });
                return;
            }
            TemplatePanel.Children.Clear();
            if (_templates.Count == 0)
            {
                TemplatePanel.Children.Add(new TextBlock { Text = "No templates are available.", Style = Res<Style>("GaltaroSubtleTextStyle") });
                return;
            }
            TemplatePanel.Children.Add(new TextBlock { Text = "Copies a starter set of pipelines into this account. You can change everything afterwards.", Style = Res<Style>("GaltaroSupportingTextStyle"), TextWrapping = TextWrapping.Wrap });
            // Group headers appear only if some template is from the catalog. The descending sort
            // puts catalog templates first, and a header is added each time IsCatalog changes. For
            // example, two catalog templates and one built-in give "Shared catalog", two buttons,
            // "Built in", then one button.
            var grouped = _templates.Any(t => t.IsCatalog);
            bool? groupShown = null;
            foreach (var t in _templates.OrderByDescending(t => t.IsCatalog))
            {
                if (grouped && groupShown != t.IsCatalog)
                {
                    groupShown = t.IsCatalog;
                    TemplatePanel.Children.Add(new TextBlock
                    {
                        Text = t.IsCatalog ? "Shared catalog" : "Built in",
                        Style = Res<Style>("GaltaroSectionHeaderTextStyle"),
                        Margin = new Thickness(0, 4, 0, 0)
                    });
                }
                var stack = new StackPanel { Spacing = 2 };
                stack.Children.Add(new TextBlock { Text = t.Name, FontWeight = FontWeights.SemiBold, TextWrapping = TextWrapping.Wrap });
                if (!string.IsNullOrWhiteSpace(t.Description))
                    stack.Children.Add(new TextBlock { Text = t.Description, Style = Res<Style>("GaltaroCaptionTextStyle"), TextWrapping = TextWrapping.Wrap });
                var button = new Button { Content = stack, HorizontalAlignment = HorizontalAlignment.Stretch, HorizontalContentAlignment = HorizontalAlignment.Left };
                if (t.IsCatalog)
                    stack.Children.Add(new TextBlock { Text = CatalogCaption(t), Style = Res<Style>("GaltaroCaptionTextStyle"), TextWrapping = TextWrapping.Wrap });
                AutomationProperties.SetAutomationId(button, "PipeTemplate_" + t.Key);
                AutomationProperties.SetName(button, t.Name);
                // Copied into a local so each click handler captures its own template's key.
                var key = t.Key;
                button.Click += async (_, _) =>
                {
                    // The flyout is closed before the copy is awaited, so it does not stay open
                    // during the request.
                    TemplateFlyout.Hide();
                    await CopyTemplateAsync(key);
                };
                TemplatePanel.Children.Add(button);
                // The catalog-removal control is added after the template's button only when
                // _canPublish is set.
                if (t.IsCatalog && _canPublish)
                    TemplatePanel.Children.Add(BuildRemoveFromCatalog(t));
            }
        }

        private async Task CopyTemplateAsync(string key)
        {
            ListSpinner.IsActive = true;
            try
            {
                // A null result is treated as empty. The reload then selects the first created
                // pipeline, or nothing if none was created.
                var created = (await _client.GaltaroTenant.Pipelines.CopyTemplateAsync(key)) ?? [];
                await LoadListAsync(created.FirstOrDefault()?.Id);
                // Copy notes from every created pipeline are merged into one list and shown after
                // the list is refreshed.
                ShowCopyNotes(created.SelectMany(p => p.CopyNotes).ToList());
            }
            catch (Exception ex)
            {
                ListErrorBar.Message = ex.Message;
                ListErrorBar.IsOpen = true;
            }
            finally { ListSpinner.IsActive = false; }
        }

    }
}
