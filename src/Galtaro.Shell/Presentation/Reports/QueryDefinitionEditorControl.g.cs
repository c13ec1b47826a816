using System;
using System.Linq;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Data.Dto.Querying;

namespace Galtaro.Shell.Presentation.Reports;

public sealed partial class QueryDefinitionEditorControl : UserControl
{
    static void RefreshTokenFlags(SetEdit set)
    {
        var definition = BuildSet(set);        // what the editor would save right now
        for (var i = 0; i < set.Parameters.Count; i++)
        {
            var row = set.Parameters[i];
            var used = UsesToken(definition, row.Parameter.Name);
            if (used != row.UsedAsToken) set.Parameters[i] = row with { UsedAsToken = used };
        }
    }

    void RefreshParametersHeader()
    {
        var set = Current;
        var count = set?.Parameters.Count ?? 0;
        ParametersSection.Text = count == 0 ? "Parameters" : $"Parameters ({count})";
        ParametersHint.Text = set is null ? string.Empty
            : string.IsNullOrEmpty(set.ParentSetName)
                ? "A report bound to this query asks for these. Each answer narrows this set."
                : "A report is asked the TOP set's parameters. Declare here the ones this set also narrows by — same name, its own filter.";
        RefreshFilterSection();
    }

    // ---- Parameters ------------------------------------------------------------------------------

    async void AddParameter_Click(object sender, RoutedEventArgs e)
    {
        if (Current is not { } set) return;
        if (await EditParameterAsync(set, null) is { } created)
        {
            set.Parameters.Add(created);
            RefreshParametersHeader();
            MarkDirty();
        }
    }

    async void EditParameter_Click(object sender, RoutedEventArgs e)
    {
        if ((sender as FrameworkElement)?.Tag is ParameterEdit row && Current is { } set
            && set.Parameters.IndexOf(row) is var index and >= 0)
        {
            if (await EditParameterAsync(set, row) is not { } edited) return;
            set.Parameters[index] = edited;
            MarkDirty();
        }
    }

    void RemoveParameter_Click(object sender, RoutedEventArgs e)
    {
        if ((sender as FrameworkElement)?.Tag is not ParameterEdit row || Current is not { } set) return;
        if (row.UsedAsToken)
        {
            ShowError($"'{row.Parameter.Name}' is read as @{row.Parameter.Name} inside this set. "
                + "Removing it would leave that condition narrowing nothing. Take it out on the Filter & sort tab first; if it is not there, a computed field or variable reads it in a lookup's filter.");
            return;
        }
        set.Parameters.Remove(row);
        RefreshParametersHeader();
        MarkDirty();
    }

    private void Dirty_TextChanged(object sender, TextChangedEventArgs e) => MarkDirty();

    void MarkDirty()
    {
        RefreshSetChart();
        if (_loading) return;
        UpdateDirty();
    }

    void UpdateDirty()
    {
        var dirty = !string.Equals(Signature(), _baseline, StringComparison.Ordinal);
        ActionBar.IsDirty = dirty;
        ActionBar.CanSave = dirty && !string.IsNullOrWhiteSpace(KeyBox.Text) && _sets.Count > 0;
    }

    /// <summary>True while the definition differs from the last load/save.</summary>
    public bool HasUnsavedChanges => !string.Equals(Signature(), _baseline, StringComparison.Ordinal);

    string Signature() => JsonSerializer.Serialize(Build());

    QueryDefinition Build() => (_loaded ?? new QueryDefinition()) with
    {
        Key = (KeyBox.Text ?? string.Empty).Trim(),
        DisplayName = (NameBox.Text ?? string.Empty).Trim(),
        Description = string.IsNullOrWhiteSpace(DescriptionBox.Text) ? null : DescriptionBox.Text.Trim(),
        Sets = _sets.Select(BuildSet).ToList(),
    };

    static QueryDefinitionSet BuildSet(SetEdit s) => (s.Source ?? new QueryDefinitionSet()) with
    {
        Name = s.Name,
        RootEntity = s.RootEntity,
        ParentSetName = s.ParentSetName,
        ParentColumn = s.ParentColumn,
        ChildPath = s.ChildPath,
        Fields = s.Fields.Select(f => (f.Source ?? new QueryDefinitionField()) with
            { SourcePath = f.SourcePath, ColumnName = f.ColumnName }).ToList(),
        Parameters = s.Parameters.Select(p => p.Parameter).ToList(),
        ParameterBindings = s.Parameters.Where(p => p.Binding is not null).Select(p => p.Binding!).ToList(),
        ParameterOptions = s.Parameters.Where(p => p.OptionSource is not null).Select(p => p.OptionSource!).ToList(),
        Variables = s.Variables.Select(v => v.ToField()).ToList(),
        Filter = s.Filter,
        RowFilter = s.RowFilter,
        OrderBy = s.OrderBy,
    };

    // ---- Save (breaking-change protection) -------------------------------------------------------

    async void ActionBar_SaveRequested(object? sender, EventArgs e)
    {
        ErrorBar.IsOpen = false;
        var definition = Build();
        try
        {
            var breakingChangesConfirmed = false;
            if (!_isNew)
            {
                var impact = await Api.GetImpactAsync(definition);
                if (impact.Breaking.Count > 0)
                {
                    if (!await ConfirmImpact(impact)) return;   // editing — stay open, no error
                    breakingChangesConfirmed = true;
                }
            }

            await Api.SaveAsync(definition, breakingChangesConfirmed);
            _loaded = definition;
            // Everything just saved is the new committed state. Refresh each set's own copy of the
            // definition (they were read out of it at load time) and the dirty baseline — otherwise a
            // second save, or a switch to another set, writes back the PRE-save values and silently
            // overwrites this one.
            foreach (var (set, saved) in _sets.Zip(definition.Sets))
            {
                set.Source = saved;
                foreach (var (field, savedField) in set.Fields.Zip(saved.Fields)) field.Source = savedField;
            }
            _baseline = Signature();
            _isNew = false;
            KeyBox.IsReadOnly = true;
            ActionBar.ShowDelete = true;
            UpdateDirty();
            Saved?.Invoke(this, definition.Key);
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
        }
    }

    // ---- Cancel / Delete --------------------------------------------------------------------------

    async void ActionBar_CancelRequested(object? sender, EventArgs e)
    {
        if (_isNew)
        {
            Cancelled?.Invoke(this, EventArgs.Empty);
            return;
        }
        try
        {
            var fresh = await Api.GetAsync((KeyBox.Text ?? string.Empty).Trim());
            await LoadAsync(fresh);
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
        }
    }

    async void ActionBar_DeleteRequested(object? sender, EventArgs e)
    {
        var key = (KeyBox.Text ?? string.Empty).Trim();
        try
        {
            await Api.DeleteAsync(key, _consumers.Count > 0);
            Deleted?.Invoke(this, key);
        }
        catch (Exception ex)
        {
            ShowError(ex.Message);
        }
    }

    void ShowError(string message)
    {
        ErrorBar.Message = message;
        ErrorBar.IsOpen = true;
    }

    /// <summary>
    /// Lists what uses this definition — the same thing the save-time impact check reports as breaking.
    /// A live lookup rather than only the confirm dialog's footnote, so the person judges the blast
    /// radius up front instead of discovering it mid-deletion.
    /// </summary>
    async Task LoadConsumersAsync()
    {
        _consumers = [];
        UsedByPanel.Children.Clear();

        if (_isNew || _loaded is null)
        {
            UsedByPanel.Children.Add(UsedByNote("Not used by anything yet."));
            ActionBar.DeleteConfirmMessage = "Delete this query definition?";
            return;
        }

        try
        {
            _consumers = await Api.GetConsumersAsync(_loaded.Key);
        }
        catch (Exception ex)
        {
            // Fail loudly but don't block the editor over a consumers lookup failure.
            UsedByPanel.Children.Add(UsedByNote("Could not check what uses this query: " + ex.Message));
            ActionBar.DeleteConfirmMessage = "Reports bound to this definition will stop rendering. Delete it?";
            return;
        }

        if (_consumers.Count == 0)
        {
            UsedByPanel.Children.Add(UsedByNote("No report uses this query."));
            ActionBar.DeleteConfirmMessage = "No report uses this query definition. Delete it?";
            return;
        }

        foreach (var consumer in _consumers)
        {
            var code = consumer.Code;
            var link = new HyperlinkButton
            {
                Content = consumer.IsActive ? consumer.Name : consumer.Name + " (inactive)",
                Padding = new Thickness(6, 2, 6, 2),
                VerticalAlignment = VerticalAlignment.Center,
            };
            Microsoft.UI.Xaml.Controls.ToolTipService.SetToolTip(link, $"{consumer.Kind} {code} — open it");
            link.Click += (_, _) => OpenReportRequested?.Invoke(this, code);
            UsedByPanel.Children.Add(link);
        }

        var names = string.Join(", ", _consumers.Select(c => c.Name));
        ActionBar.DeleteConfirmMessage = _consumers.Count == 1
            ? $"{names} uses this query definition and will stop rendering. Delete it anyway?"
            : $"{_consumers.Count} reports use this query definition and will stop rendering: {names}. Delete it anyway?";
    }

    static TextBlock UsedByNote(string text) => new()
    {
        Text = text,
        Opacity = 0.7,
        VerticalAlignment = VerticalAlignment.Center,
    };
}
