using System;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Galtaro.Shell.Presentation.Shared;
using Galtaro.Shell.Services.CustomControl;

namespace Galtaro.Shell.Presentation.Maintenance.Lookups;

/// <summary>
/// The host blade for one lookup-list group on the Lookups page — a master pane listing the
/// group's lists, and the selected list's editor in the detail pane. The group page hands
/// the whole group over; <see cref="LookupListGroup.PersistenceKey"/> is one settings key
/// shared by every list (only one is open at a time).
/// </summary>
public sealed partial class LookupListsControl : UserControl, IClosableControl
{
    private readonly LookupListGroup _group;
    private readonly string? _initialKey;

    public event EventHandler? CloseRequested;

    public LookupListsControl(LookupListGroup group, string? initialKey = null)
    {
        _group = group;
        _initialKey = initialKey;
        this.InitializeComponent();

        Blade.Title = group.Title;
        Blade.PersistenceKey = group.PersistenceKey!;
        // The blade's close is re-raised with this control as sender so the host closes the whole
        // control.
        Blade.CloseRequested += (_, _) => this.CloseRequested?.Invoke(this, EventArgs.Empty);
        // The blade's back arrow deselects the current list.
        Blade.BackToMasterRequested += (_, _) => ListsView.SelectedItem = null;

        ListsView.ItemsSource = group.Lists;

        // Select the requested list once the view is Loaded. The user then picks between lists.
        this.Loaded += OnLoaded;
    }

    private void OnLoaded(object sender, RoutedEventArgs e)
    {
        // Unsubscribed so the initial selection runs only on the first Loaded, not when the
        // control is reloaded.
        this.Loaded -= OnLoaded;
        if (_initialKey is not null)
        {
            SelectList(_initialKey);
        }
    }

    /// <summary>
    /// Selects the entry matching <paramref name="listKey"/> — builds its editor into the
    /// detail pane and opens it. A no-op for an unknown key or when that list is already
    /// selected.
    /// </summary>
    public void SelectList(string listKey)
    {
        var entry = _group.Lists.FirstOrDefault(l => l.Key == listKey);
        // Setting SelectedItem raises SelectionChanged, so skipping an already-selected entry
        // avoids rebuilding its editor.
        if (entry is not null && !ReferenceEquals(ListsView.SelectedItem, entry))
        {
            ListsView.SelectedItem = entry;
        }
    }

    private void ListsView_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // A null selection (back arrow, or the list cleared) leaves the current editor in the
        // detail pane.
        if (ListsView.SelectedItem is not LookupListEntry entry)
        {
            return;
        }

        // A new editor is built from the factory on every selection change, so switching away and
        // back to a list discards the previous editor instance.
        EditorHost.Content = new LookupEditorControl(entry.Create());
        Blade.ShowDetail(true);
    }
}
