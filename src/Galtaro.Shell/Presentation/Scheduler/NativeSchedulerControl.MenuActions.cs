using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Galtaro.Components.Scheduler.Models;
using Galtaro.Data.Dto.Entities;
using Galtaro.Data.Dto.Scheduler;

namespace Galtaro.Shell.Presentation.Scheduler;

/// <summary>
/// The members the other pieces of this control call whose own piece is missing: the context-menu
/// actions, the adornment toggle and the current-entity read.
/// </summary>
public sealed partial class NativeSchedulerControl : UserControl
{
    private static readonly SolidColorBrush TransparentBrush = new(Microsoft.UI.Colors.Transparent);

    private static async Task<CurrentEntityDto?> AwaitCurrentEntityAsync(ICurrentEntityService service)
        => await service.CurrentEntity;

    private void OnAdornmentToggleRequested(object? sender, SchedulerToolbarButton button)
        => _ = OnToolbarButtonClickAsync(button);

    private void OpenAppointment(SchedulerAppointmentDto dto) => _ = LoadEventIntoEditorAsync(dto.Id);

    private void CopyAppointment(AppointmentModel appt) => _ = ContextCopyAsync(appt);

    private void DeleteAppointment(AppointmentModel appt) => ContextDelete(appt);

    // "Select all" shows ticked while every listed resource is; each resource box gets a new
    // DataContext when its resource changes.
    private void ResourceCheckBox_DataContextChanged(FrameworkElement sender, DataContextChangedEventArgs args)
        => SelectAllCheckBox.IsChecked = ResourceList.Items.Count > 0 && ResourceList.Items.OfType<SelectableResource>().All(r => r.IsSelected);
}
