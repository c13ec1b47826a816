using System;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Reactive;
using Galtaro.Data.Dto.Companies;
using Galtaro.Data.Dto.Entities;

namespace Galtaro.Shell.Presentation.Entity;

/// <summary>
/// The configure panel for the embedded search. Edits a draft
/// <see cref="EntitySearchConfig"/>; the host pane applies it only when <b>Apply</b> is pressed.
/// </summary>
public sealed partial class EntitySearchConfigureControl : UserControl
{
    // Set while the controls are seeded from the draft config, so the change handlers below do
    // not write the seeded values back into the draft.
    private bool _suppressSelectionChanged;

    public EntitySearchConfigureControl()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The host pane listens for this and collapses the configure drawer (used by the in-control
    /// back arrow).
    /// </summary>
    public event EventHandler? CloseRequested;

    private void Close_Click(object sender, RoutedEventArgs e) => CloseRequested?.Invoke(this, EventArgs.Empty);

    /// <summary>
    /// Loads the draft config and selects the matching combo items after the drawer opens. Events
    /// are suppressed so this only reflects the seed, never writes it back.
    /// <para/>
    /// Each combo binds its <see cref="ComboBox.ItemsSource"/> to the reference list and selects
    /// the saved Id from the draft config.
    /// </summary>
    public async void RefreshSelectionsFromModel()
    {
        // Without a view model there is nothing to seed, and the controls keep their current
        // values.
        if (DataContext is not EntitySearchViewModel vm)
        {
            return;
        }
        var model = vm.Model;

        // Awaited before any feed is read, so the reads below see whatever state opening leaves.
        await model.OpenConfigureAsync();

        // Pull the reference lists and the draft config off the model's feeds.
        var companies = await model.CompaniesWithAny;
        var types = await model.EntityTypesWithAny;
        var tags = await model.EntityTagsWithAny;
        var groups = await model.EntityGroupsWithAny;
        var draftVal = await model.DraftConfig;
        // A null draft is seeded from the defaults without writing them back.
        var draft = draftVal ?? EntitySearchConfig.Default;

        // Every seed below raises a change handler. The finally block clears the flag even if a
        // seed throws, so later user edits are not ignored.
        _suppressSelectionChanged = true;
        try
        {
            ApplyCombo(CompanyCombo, companies, draft.CompanyId);
            ApplyCombo(EntityTypeCombo, types, draft.EntityTypeId);
            ApplyCombo(EntityTagCombo, tags, draft.EntityTagId);
            ApplyCombo(EntityGroupCombo, groups, draft.EntityGroupId);

            if (IncludeInactiveToggle is not null)
            {
                IncludeInactiveToggle.IsOn = draft.IncludeInactive;
            }

            // A draft with no search field set still seeds Name as checked, keeping the
            // at-least-one rule. Because the handlers are suppressed here, the draft itself keeps
            // all four flags false until the user changes a box.
            var fallback = !draft.SearchById && !draft.SearchByName && !draft.SearchByContact && !draft.SearchByAddress;
            if (SearchByIdCheck is not null)
            {
                SearchByIdCheck.IsChecked = draft.SearchById;
            }
            if (SearchByNameCheck is not null)
            {
                SearchByNameCheck.IsChecked = draft.SearchByName || fallback;
            }
            if (SearchByContactCheck is not null)
            {
                SearchByContactCheck.IsChecked = draft.SearchByContact;
            }
            if (SearchByAddressCheck is not null)
            {
                SearchByAddressCheck.IsChecked = draft.SearchByAddress;
            }
        }
        finally
        {
            _suppressSelectionChanged = false;
        }
    }

    private static void ApplyCombo<T>(ComboBox? combo, System.Collections.Generic.IEnumerable<T> items, int? selectedId)
    {
        if (combo is null)
        {
            return;
        }
        combo.ItemsSource = items;
        // A null id is passed as -1, so SelectedValue is always an int. For example, CompanyId 7
        // selects the item whose Id is 7, and null is seeded as -1.
        combo.SelectedValue = selectedId ?? -1;
    }

    private async void CompanyCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_suppressSelectionChanged || DataContext is not EntitySearchViewModel vm)
        {
            return;
        }
        // Resolve the saved Id off the ComboBox value and write it into the draft config.
        var id = NormalizeId(CompanyCombo?.SelectedValue);
        // A null current draft is replaced by the defaults before the one field is set. The other
        // fields keep their draft values.
        await vm.Model.DraftConfig.UpdateAsync(
            current => (current ?? EntitySearchConfig.Default) with { CompanyId = id });
    }

    private async void EntityTypeCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_suppressSelectionChanged || DataContext is not EntitySearchViewModel vm)
        {
            return;
        }
        var id = NormalizeId(EntityTypeCombo?.SelectedValue);
        await vm.Model.DraftConfig.UpdateAsync(
            current => (current ?? EntitySearchConfig.Default) with { EntityTypeId = id });
    }

    private async void EntityTagCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_suppressSelectionChanged || DataContext is not EntitySearchViewModel vm)
        {
            return;
        }
        var id = NormalizeId(EntityTagCombo?.SelectedValue);
        await vm.Model.DraftConfig.UpdateAsync(
            current => (current ?? EntitySearchConfig.Default) with { EntityTagId = id });
    }

    private async void EntityGroupCombo_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_suppressSelectionChanged || DataContext is not EntitySearchViewModel vm)
        {
            return;
        }
        var id = NormalizeId(EntityGroupCombo?.SelectedValue);
        await vm.Model.DraftConfig.UpdateAsync(
            current => (current ?? EntitySearchConfig.Default) with { EntityGroupId = id });
    }

    private async void IncludeInactiveToggle_Toggled(object sender, RoutedEventArgs e)
    {
        if (_suppressSelectionChanged || DataContext is not EntitySearchViewModel vm)
        {
            return;
        }
        // A missing toggle is written as false.
        var on = IncludeInactiveToggle?.IsOn ?? false;
        await vm.Model.DraftConfig.UpdateAsync(
            current => (current ?? EntitySearchConfig.Default) with { IncludeInactive = on });
    }

    private async void SearchMode_Changed(object sender, RoutedEventArgs e)
    {
        if (_suppressSelectionChanged || DataContext is not EntitySearchViewModel vm)
        {
            return;
        }
        // Checkbox semantics — each mode toggles independently, may combine, and at least one
        // must stay checked (unchecking the last one re-checks itself).
        var byId = SearchByIdCheck?.IsChecked ?? false;
        var byName = SearchByNameCheck?.IsChecked ?? false;
        var byContact = SearchByContactCheck?.IsChecked ?? false;
        var byAddress = SearchByAddressCheck?.IsChecked ?? false;

        // At least one mode must stay checked. When a click would uncheck the last one, revert the
        // source check box to checked and skip the config write.
        if (!byId && !byName && !byContact && !byAddress)
        {
            // Only the box that raised the event is re-checked, so the one just unchecked comes
            // back.
            if (sender is CheckBox source)
            {
                // Setting IsChecked back to true raises Checked again. The flag makes that
                // re-entry return early instead of writing a config. The early return leaves the
                // draft with its previous flags.
                _suppressSelectionChanged = true;
                try
                {
                    source.IsChecked = true;
                }
                finally
                {
                    _suppressSelectionChanged = false;
                }
                return;
            }
        }

        // All four flags are written together from the current box states, not just the box that
        // changed.
        await vm.Model.DraftConfig.UpdateAsync(
            current => (current ?? EntitySearchConfig.Default) with
            {
                SearchById = byId,
                SearchByName = byName,
                SearchByContact = byContact,
                SearchByAddress = byAddress,
            });
    }

    // An unset selection is seeded as -1 (see ApplyCombo); normalize -1 back to null for the draft.
    private static int? NormalizeId(object? raw) => raw switch
    {
        null => null,
        int i when i == -1 => null,
        int i => i,
        _ => null,
    };

    private async void ClearFilters_Click(object sender, RoutedEventArgs e)
    {
        if (DataContext is EntitySearchViewModel vm)
        {
            await vm.Model.ClearDraftAsync();
            // Runs only after the clear has finished, so the controls are reseeded from the
            // cleared draft.
            RefreshSelectionsFromModel();
        }
    }
}
