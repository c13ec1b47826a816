/*
 * Code-behind for an intake editor that links a view model's events to its controls. Each
 * DataContext change rewires the handlers to the current view model. Mode changes swap the list's
 * items between person and company records and may focus the first row. Validation failures tint
 * or reset the name and entity-type fields.
 */
using System;
using System.Collections.Generic;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Galtaro.Data.Dto.Common.Person;
using Galtaro.Shell.Helpers;
using Galtaro.Shell.Interfaces;

namespace Galtaro.Shell.Presentation.Editors;

public sealed partial class EntityIntakeControl : UserControl
{
    public EntityIntakeControl()
    {
        this.InitializeComponent();
        // WireEvents runs on every DataContext change; it detaches the handlers from the
        // previously wired view model before attaching them to the current one.
        this.DataContextChanged += (_, _) => WireEvents();
    }

    /// <summary>
    /// The view model whose events are attached, kept so they can be detached from that same
    /// instance after DataContext has already moved on.
    /// </summary>
    private IEntityIntakeViewModel? _wiredVm;

    private void WireEvents()
    {
        if (_wiredVm != null)
        {
            _wiredVm.ModeChanged     -= OnModeChanged;
            _wiredVm.FocusRequested  -= OnFocusRequested;
            _wiredVm.Save.ValidationFailed -= OnValidationFailed;
            // Cleared before the type check, so a DataContext that is not an intake view model
            // leaves no handlers attached.
            _wiredVm = null;
        }

        if (DataContext is IEntityIntakeViewModel vm)
        {
            _wiredVm = vm;
            vm.ModeChanged     += OnModeChanged;
            vm.FocusRequested  += OnFocusRequested;

            // Apply inline error styles when validation fails
            vm.Save.ValidationFailed += OnValidationFailed;
        }
    }

    private void OnValidationFailed(object? sender, IDictionary<string, string> errors)
    {
        // Returns without touching any field when no view model is wired.
        if (_wiredVm is not { } vm)
            return;
        ApplyFieldError(CompanyNameBox, vm.Name,            HasError(errors, "Name"));
        ApplyFieldError(EntityTypeCombo, vm.SelectedEntityTypeId,
            HasError(errors, "EntityType"));
        if (!HasError(errors, "Name"))
            CompanyNameBox.ClearValue(Control.BackgroundProperty);
        if (!HasError(errors, "EntityType"))
            EntityTypeCombo.ClearValue(Control.BackgroundProperty);
    }

    private void OnModeChanged(object? sender, EventArgs e)
    {
        UpdatePersonsItems();
    }

    private void UpdatePersonsItems()
    {
        // Person mode lists PersonGrid and any other mode lists CompanyGridRecords; the cast
        // assumes DataContext is the intake view model.
        PersonsItems.ItemsSource = SelectedMode == EntityMode.Person
            ? ((IEntityIntakeViewModel)DataContext).PersonGrid
            : ((IEntityIntakeViewModel)DataContext).CompanyGridRecords;

        // Focus moves only when there is no edit context and the list has rows. It is queued on
        // the dispatcher so the row container can exist first, and the null check skips focus if
        // it still does not.
        if (!HasEditContext && PersonsItems.Items.Count > 0)
            _ = DispatcherQueue.TryEnqueue(() =>
            {
                var first = PersonsItems.ContainerFromIndex(0) as Control;
                first?.Focus(FocusState.Programmatic);
            });
    }

    private void OnFocusRequested(object? sender, EventArgs e)
    {
        _ = DispatcherQueue.TryEnqueue(() =>
        {
            var first = PersonsItems.ContainerFromIndex(0) as Control;
            first?.Focus(FocusState.Programmatic);
        });
    }

    private void AddPersonButton_Click(object sender, RoutedEventArgs e)
    {
        // In any mode other than Person, a click adds nothing.
        if (SelectedMode == EntityMode.Person)
            ((IEntityIntakeViewModel)DataContext).AddPerson.Invoke();
    }

    private void AddPersonButton_KeyDown(object sender, KeyRoutedEventArgs e)
    {
        if (e.Key is Windows.System.VirtualKey.Space or Windows.System.VirtualKey.Enter)
        {
            // Marking Space and Enter handled keeps ancestor KeyDown handlers from receiving them.
            e.Handled = true;
        }
    }

    /// <summary>
    /// A present but empty message counts as no error, so {"Name": ""} leaves the name field
    /// unmarked.
    /// </summary>
    private static bool HasError(IDictionary<string, string> errors, string key) =>
        errors.TryGetValue(key, out var v) && !string.IsNullOrEmpty(v);

    private static void ApplyFieldError(Control element,
        object? value, bool hasError)
    {
        // An error sets an opaque solid background. Otherwise the local value is cleared so the
        // styled default applies again.
        if (hasError)
        {
            element.Background = new Microsoft.UI.Xaml.Media.SolidColorBrush(
                Windows.UI.Color.FromArgb(255, 255, 182, 193));
        }
        else
        {
            element.ClearValue(Control.BackgroundProperty);
        }
    }
}
