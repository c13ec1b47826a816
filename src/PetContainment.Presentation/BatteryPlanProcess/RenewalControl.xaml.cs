/*
 * Passes UI choices into the view model's Model state. Picker changes replace the selected
 * template or channel, and the send button stores the entity IDs of the selected table rows before
 * asking the Model to send notices. Every handler does nothing unless DataContext is a
 * RenewalViewModel.
 */
using System;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using WinUI.TableView;
using Galtaro.Data.Dto.PetContainment;

namespace PetContainment.Presentation.BatteryPlanProcess;

public sealed partial class RenewalControl : UserControl
{
    public RenewalControl()
    {
        InitializeComponent();
    }

    private async void TemplatePicker_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // A cleared selection (null SelectedItem) or an item that is not a PickerItem leaves the
        // stored template as it was.
        if (DataContext is RenewalViewModel vm && sender is Microsoft.UI.Xaml.Controls.ComboBox cb &&
            cb.SelectedItem is PickerItem template)
        {
            await vm.Model.SelectedTemplate.UpdateAsync(_ => template);
        }
    }

    private async void ChannelPicker_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (DataContext is RenewalViewModel vm && sender is Microsoft.UI.Xaml.Controls.ComboBox cb &&
            cb.SelectedItem is PickerItem channel)
        {
            await vm.Model.SelectedChannel.UpdateAsync(_ => channel);
        }
    }

    private async void SendNotices_Click(object sender, RoutedEventArgs e)
    {
        if (DataContext is not RenewalViewModel vm)
        {
            return;
        }

        // Rows that are not ProcessDto are skipped, and an empty selection still stores an empty
        // array.
        var selectedIds = RenewalTable.SelectedItems
            .OfType<ProcessDto>()
            .Select(p => p.EntityId)
            .ToArray();

        // This is awaited first, so sending starts only after the new IDs are stored.
        await vm.Model.SelectedEntityIds.UpdateAsync(_ => selectedIds);
        await vm.Model.SendNoticesAsync();
    }
}
