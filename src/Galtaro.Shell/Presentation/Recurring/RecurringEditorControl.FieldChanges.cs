/*
 * Copies each edit from the recurring editor's fields onto the view model's recurring entity or
 * its event configuration, then marks the model dirty. Every handler shares one guard: it does
 * nothing while _suppressDirty is set or no RecurringEditorViewModel is bound.
 * LoadPaymentAccountsAndSelectAsync sets that flag while it fills and selects the payment account
 * combo, so those programmatic changes never count as user edits.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Uno.Extensions.Reactive;
using Galtaro.Data.Dto.Events;
using Galtaro.Data.Dto.Recurring;

namespace Galtaro.Shell.Presentation.Recurring;

public sealed partial class RecurringEditorControl : UserControl
{
    // NumberBox commits on change AND on focus loss - Value can be NaN while
    // empty, which must not clobber the stored number.
    private async void OnNumberChanged(NumberBox sender, NumberBoxValueChangedEventArgs args)
    {
        // Returning here keeps control population, such as the payment account load below, from
        // dirtying the model.
        if (_suppressDirty || DataContext is not RecurringEditorViewModel vm)
        {
            return;
        }

        // If no recurring entity is loaded, nothing is written and the model stays clean.
        if (await vm.Model.Recurring is { } entity)
        {
            if (!double.IsNaN(sender.Value))
            {
                // The cast truncates toward zero, so 2.7 stores 2.
                entity.Frequency = (int)sender.Value;
            }

            // This runs even when the box held NaN and no number was written.
            await vm.Model.MarkDirty(CancellationToken.None);
        }
    }

    // Same NaN guard as the frequency box, but the value lands on the event
    // configuration's duration.
    private async void OnDurationChanged(NumberBox sender, NumberBoxValueChangedEventArgs args)
    {
        if (_suppressDirty || DataContext is not RecurringEditorViewModel vm)
        {
            return;
        }

        // A missing entity and a missing EventConfig both short-circuit to null here, skipping the
        // write and the dirty mark.
        if ((await vm.Model.Recurring)?.EventConfig is { } cfg)
        {
            if (!double.IsNaN(sender.Value))
            {
                cfg.DurationMinutes = (int)sender.Value;
            }

            await vm.Model.MarkDirty(CancellationToken.None);
        }
    }

    private async void OnEventTypeChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_suppressDirty || DataContext is not RecurringEditorViewModel vm)
        {
            return;
        }

        // A cleared selection leaves SelectedItem null, so the stored type is kept rather than
        // wiped.
        if (EventTypeCombo.SelectedItem is not EventTypeDto type)
        {
            return;
        }

        if (await vm.Model.Recurring is { } entity && entity.EventConfig is { } cfg)
        {
            // Both the id and the name are copied so the configuration carries the chosen type's
            // display name too.
            cfg.EventTypeId = type.Id;
            cfg.EventTypeName = type.Name;
            await vm.Model.MarkDirty(CancellationToken.None);
        }
    }

    private async void OnFrequencyTypeChanged(object sender, SelectionChangedEventArgs e)
    {
        if (_suppressDirty || DataContext is not RecurringEditorViewModel vm)
        {
            return;
        }

        if (FrequencyTypeCombo.SelectedItem is not FrequencyTypeDto freq)
        {
            return;
        }

        if (await vm.Model.Recurring is { } entity)
        {
            entity.FrequencyTypeId = freq.Id;
            entity.FrequencyTypeName = freq.Name;
            await vm.Model.MarkDirty(CancellationToken.None);
        }
    }

    private async void OnEndDateChanged(CalendarDatePicker sender, CalendarDatePickerDateChangedEventArgs args)
    {
        if (_suppressDirty || DataContext is not RecurringEditorViewModel vm)
        {
            return;
        }

        if (await vm.Model.Recurring is { } entity)
        {
            // A cleared picker stores a null end date; otherwise only the calendar date is kept
            // and the time of day is dropped.
            entity.EndDate = EndField.Date is { } end ? DateOnly.FromDateTime(end.Date) : null;
            await vm.Model.MarkDirty(CancellationToken.None);
        }
    }

    private async void OnEventStartTimeChanged(object sender, TimePickerValueChangedEventArgs e)
    {
        if (_suppressDirty || DataContext is not RecurringEditorViewModel vm)
        {
            return;
        }

        if (await vm.Model.Recurring is { } entity && entity.EventConfig is { } cfg)
        {
            cfg.StartTime = TimeOnly.FromTimeSpan(EventStartTimePicker.Time);
            await vm.Model.MarkDirty(CancellationToken.None);
        }
    }

    private async void OnNoteInput(object sender, RoutedEventArgs e)
    {
        if (_suppressDirty || DataContext is not RecurringEditorViewModel vm)
        {
            return;
        }

        if (await vm.Model.Recurring is { } entity)
        {
            // The whole current text replaces the note on every input event.
            entity.Note = NoteBox.Text;
            await vm.Model.MarkDirty(CancellationToken.None);
        }
    }

    private async Task LoadPaymentAccountsAndSelectAsync(int entityId, int selectedId)
    {
        if (DataContext is not RecurringEditorViewModel vm)
        {
            return;
        }

        // The account list is fetched for the given entity first, so the selection below has
        // options to match against.
        await vm.Model.LoadPaymentAccountsAsync(entityId);

        var options = await vm.Model.PaymentAccounts;
        // Assigning ItemsSource and selecting an item raise change events; the flag stops those
        // from marking the model dirty, and finally clears it even if selection throws.
        _suppressDirty = true;
        try
        {
            PaymentAccountCombo.ItemsSource = options;
            SelectComboById(PaymentAccountCombo, selectedId);
        }
        finally
        {
            _suppressDirty = false;
        }
    }
}
