/*
 * Edits a query definition as an ordered list of sets. Each set has a root entity, an optional
 * parent set, fields, variables, parameters, filters and a sort order. LoadAsync copies a
 * definition into editable SetEdit rows, loads consumers and the entity list, and then selects the
 * first set. BindSet fills the detail controls from the selected set, and the change handlers
 * write user edits back and mark the editor dirty. Sets point to their parent by name, compared
 * case-insensitively, so renaming or removing a set also updates its child sets.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Uno.Extensions.Navigation;
using Microsoft.UI;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Markup;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Uno.Extensions;
using Uno.Extensions.Navigation.UI;
using Uno.Extensions.Reactive.UI;
using Uno.Toolkit.UI;
using Galtaro.Api.Client.Areas.Reporting;
using Galtaro.Api.Client.Infrastructure;
using Galtaro.Data.Dto.Querying;
using Galtaro.Shell.Services;

namespace Galtaro.Shell.Presentation.Reports {
    public sealed partial class QueryDefinitionEditorControl : UserControl
    {
        #region State

        /// <summary>
        /// Editable sets in display order, also used as SetsList's item source; a set's position
        /// decides which other sets it may pick as its parent.
        /// </summary>
        private readonly ObservableCollection<SetEdit> _sets = new ObservableCollection<SetEdit>();
        /// <summary>
        /// Fetched from the API only while empty, so a later LoadAsync reuses the list it already
        /// has.
        /// </summary>
        private List<ModelEntityInfo> _entities = new List<ModelEntityInfo>();
        private readonly IGaltaroClient _client;
        /// <summary>
        /// True while code fills the controls, so the selection and text handlers return early
        /// instead of treating those changes as user edits.
        /// </summary>
        private bool _loading;
        /// <summary>
        /// Signature taken at the end of LoadAsync, used as the baseline for dirty tracking.
        /// </summary>
        private string _baseline = string.Empty;
        private bool _isNew;
        private QueryDefinition? _loaded;
        private List<QueryConsumer> _consumers = new List<QueryConsumer>();
        private readonly Dictionary<string, List<ModelFieldInfo>> _rootFields =
            new Dictionary<string, List<ModelFieldInfo>>(StringComparer.OrdinalIgnoreCase);

        #endregion

        #region Lifecycle

        public QueryDefinitionEditorControl()
        {
            InitializeComponent();
            SetRowTemplates();
            // Prefers the navigation region's service provider and falls back to the global one;
            // GetRequiredService throws if the client is not registered.
            _client = (Region.GetServiceProvider(this) ?? ServiceLocator.ServiceProvider).GetRequiredService<IGaltaroClient>();
            SetsList.ItemsSource = _sets;
            SetSectionBar.SelectedItem = FieldsSection;
        }

        private QueryDefinitionsArea Api => _client.GaltaroTenant.QueryDefinitions;

        #endregion

        #region Events

        public event EventHandler<string>? OpenReportRequested;
        public event EventHandler<string>? Saved;
        public event EventHandler<string>? Deleted;
        public event EventHandler? Cancelled;

        #endregion

        #region Load

        /// <summary>
        /// A null definition starts a new query; the key box is editable only in that case, and an
        /// existing key stays read-only.
        /// </summary>
        public async Task LoadAsync(QueryDefinition? definition)
        {
            _loading = true;
            try
            {
                _isNew = definition == null;
                _loaded = definition;
                KeyBox.Text = definition?.Key ?? string.Empty;
                KeyBox.IsReadOnly = !_isNew;
                NameBox.Text = definition?.DisplayName ?? string.Empty;
                DescriptionBox.Text = definition?.Description ?? string.Empty;

                // Cleared first so that loading another definition replaces the sets instead of
                // adding to them.
                _sets.Clear();
                foreach (var s in definition?.Sets ?? Array.Empty<QueryDefinitionSet>())
                {
                    // Source keeps the original set. Each parameter is paired with the binding and
                    // option whose parameter name matches its own, or with null when there is
                    // none.
                    _sets.Add(new SetEdit
                    {
                        Source = s,
                        Name = s.Name,
                        RootEntity = s.RootEntity,
                        ParentSetName = s.ParentSetName,
                        ParentColumn = s.ParentColumn,
                        ChildPath = s.ChildPath,
                        Fields = new ObservableCollection<FieldEdit>(s.Fields.Select(f =>
                            new FieldEdit { Source = f, SourcePath = f.SourcePath, ColumnName = f.ColumnName })),
                        Filter = s.Filter,
                        RowFilter = s.RowFilter,
                        OrderBy = s.OrderBy,
                        Variables = new ObservableCollection<FieldEdit>(s.Variables.Select(v =>
                            new FieldEdit { Source = v, SourcePath = v.SourcePath, ColumnName = v.ColumnName })),
                        Parameters = new ObservableCollection<ParameterEdit>(s.Parameters.Select(p =>
                            new ParameterEdit(p,
                                s.ParameterBindings.FirstOrDefault(b => SameName(b.Parameter, p.Name)),
                                s.ParameterOptions.FirstOrDefault(o => SameName(o.Parameter, p.Name)),
                                UsesToken(s, p.Name))))
                    });
                }

                ActionBar.ShowDelete = !_isNew;
                ErrorBar.IsOpen = false;
                await LoadConsumersAsync();

                // If fetching fails, the error is shown and the list stays empty, so the next load
                // tries again.
                if (_entities.Count == 0)
                {
                    try { _entities = await Api.GetEntitiesAsync(); }
                    catch (Exception ex) { ShowError(ex.Message); }
                }
                RootEntityBox.ItemsSource = _entities;

                // Selecting index 0 raises SelectionChanged, which binds that set. With no sets no
                // selection change occurs, so BindSet(null) is called directly to hide the set
                // panel.
                RefreshSetChart();
                SetsList.SelectedIndex = _sets.Count > 0 ? 0 : -1;
                if (_sets.Count == 0) BindSet(null);
            }
            finally
            {
                // Runs in finally so the baseline and dirty state are set even when part of the
                // load throws.
                _loading = false;
                _baseline = Signature();
                UpdateDirty();
            }
        }

        private SetEdit? Current => SetsList.SelectedItem as SetEdit;

        /// <summary>
        /// Sets each set's indent depth and tree connector. Example: with A, then B and C both
        /// under A, B gets "├─" because the later C shares its parent, and C gets "└─". Only sets
        /// later in list order are checked for the same parent.
        /// </summary>
        private void RefreshSetChart()
        {
            foreach (var s in _sets)
            {
                s.Depth = DepthOf(s);
                s.RaiseSubtitle();
            }
            for (var i = 0; i < _sets.Count; i++)
            {
                var s = _sets[i];
                if (string.IsNullOrEmpty(s.ParentSetName))
                    s.Connector = string.Empty;
                else
                {
                    var last = !_sets.Skip(i + 1).Any(x =>
                        string.Equals(x.ParentSetName, s.ParentSetName, StringComparison.OrdinalIgnoreCase));
                    s.Connector = last ? "└─" : "├─";
                }
            }
        }

        /// <summary>
        /// Counts ancestors by following parent names. The seen set stops cycles: if A's parent is
        /// B and B's parent is A, the walk returns 2 and does not loop. A parent name that matches
        /// no set ends the walk.
        /// </summary>
        private int DepthOf(SetEdit set)
        {
            var depth = 0;
            var seen = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            var cur = set;
            while (!string.IsNullOrEmpty(cur?.ParentSetName) && seen.Add(cur!.Name))
            {
                var parent = _sets.FirstOrDefault(s =>
                    string.Equals(s.Name, cur.ParentSetName, StringComparison.OrdinalIgnoreCase));
                if (parent == null) break;
                depth++;
                cur = parent;
            }
            return depth;
        }

        private void SetsList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            BindSet(Current);
        }

        /// <summary>
        /// Sets _loading while it fills the controls, so their change handlers do not write the
        /// values back into the set.
        /// </summary>
        private void BindSet(SetEdit? set)
        {
            _loading = true;
            try
            {
                SetPanel.Visibility = set != null ? Visibility.Visible : Visibility.Collapsed;
                RemoveSetButton.IsEnabled = set != null;
                SetNameBox.Text = set?.Name ?? string.Empty;
                ParentColumnBox.Text = set?.ParentColumn ?? string.Empty;
                ChildPathBox.Text = set?.ChildPath ?? string.Empty;
                RootEntityBox.SelectedItem =
                    set == null ? null : _entities.FirstOrDefault(x => string.Equals(x.Name, set.RootEntity, StringComparison.OrdinalIgnoreCase));

                var currentIndex = set == null ? -1 : _sets.IndexOf(set);
                // The empty string stands for "no parent". The other choices are only the sets
                // listed before this one, so the first set can only have no parent.
                var parents = new List<string> { string.Empty };
                if (currentIndex > 0) parents.AddRange(_sets.Take(currentIndex).Select(s => s.Name));
                ParentSetBox.ItemsSource = parents;
                // A stored parent that is not among the choices shows as the empty entry; the set
                // itself keeps its stored parent because _loading is set.
                ParentSetBox.SelectedItem = parents.FirstOrDefault(c =>
                    string.Equals(c, set?.ParentSetName ?? string.Empty, StringComparison.OrdinalIgnoreCase)) ?? string.Empty;

                FieldsList.ItemsSource = set?.Fields;
                VariablesList.ItemsSource = set?.Variables;
                RefreshVariablesHeader();
                ParametersList.ItemsSource = set?.Parameters;
                RefreshParametersHeader();

                BaseFilterEditor.Load(set?.Filter);
                RowFilterEditor.Load(set?.RowFilter);
                SortEditor.Load(set?.OrderBy ?? Array.Empty<QueryDefinitionSort>());
                RefreshFilterSection();
            }
            finally { _loading = false; }

            // Not awaited, so BindSet returns before the picker has refreshed.
            _ = RefreshPickerAsync();
        }

        #endregion

        #region Sets

        private void AddSetButton_Click(object sender, RoutedEventArgs e)
        {
            // Set names are case-insensitive. Counting starts at the set count plus one: with Set1
            // and Set3 present it tries Set3, finds it taken, and returns Set4.
            var name = UniqueSetName();
            var set = new SetEdit
            {
                Name = name,
                RootEntity = _entities.FirstOrDefault()?.Name ?? string.Empty
            };
            _sets.Add(set);
            // Selecting the new set raises SelectionChanged, which binds it into the panel.
            SetsList.SelectedItem = set;
            MarkDirty();
        }

        private string UniqueSetName()
        {
            var n = _sets.Count + 1;
            while (_sets.Any(s => string.Equals(s.Name, $"Set{n}", StringComparison.OrdinalIgnoreCase))) n++;
            return $"Set{n}";
        }

        private void RemoveSetButton_Click(object sender, RoutedEventArgs e)
        {
            var set = Current;
            if (set == null) return;
            // Child sets are detached rather than removed: their parent link, parent column and
            // child path are cleared, so they become root sets.
            foreach (var child in _sets.Where(s => string.Equals(s.ParentSetName, set.Name, StringComparison.OrdinalIgnoreCase)))
            {
                child.ParentSetName = null;
                child.ParentColumn = null;
                child.ChildPath = null;
            }
            _sets.Remove(set);
            // Selects the first remaining set, or binds null when none remain, as in LoadAsync.
            SetsList.SelectedIndex = _sets.Count > 0 ? 0 : -1;
            if (_sets.Count == 0) BindSet(null);
            MarkDirty();
        }

        private void SetName_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Current is read before the name changes, so the children still point to the old name
            // and can be matched by it.
            if (_loading || Current == null) return;
            var set = Current;
            var old = set.Name;
            set.Name = SetNameBox.Text;
            // Children that matched the old name now use the new one, so the parent links survive
            // the rename.
            foreach (var child in _sets.Where(s => string.Equals(s.ParentSetName, old, StringComparison.OrdinalIgnoreCase)))
                child.ParentSetName = set.Name;
            MarkDirty();
        }

        /// <summary>
        /// Refreshes the picker for the new entity before suggesting a relation, then updates the
        /// filter section.
        /// </summary>
        private async void RootEntity_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_loading || Current == null) return;
            Current.RootEntity = (RootEntityBox.SelectedItem as ModelEntityInfo)?.Name ?? string.Empty;
            await RefreshPickerAsync();
            await SuggestRelationAsync();
            RefreshFilterSection();
            MarkDirty();
        }

        private async void ParentSet_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (_loading || Current == null) return;
            var set = Current;
            var value = ParentSetBox.SelectedItem as string;
            // Selecting the empty entry removes the parent. The parent column and child path are
            // cleared in both the set and the text boxes, because the boxes are not bound again.
            set.ParentSetName = string.IsNullOrEmpty(value) ? null : value;
            if (set.ParentSetName == null)
            {
                set.ParentColumn = null;
                set.ChildPath = null;
                ParentColumnBox.Text = string.Empty;
                ChildPathBox.Text = string.Empty;
            }
            else
            {
                // A relation is suggested only when a parent was chosen.
                await SuggestRelationAsync();
            }
            MarkDirty();
        }

        #endregion
    }
}
