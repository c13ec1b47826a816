/*
 * Adapts the appointment store for the scheduler view. Calendars, resources and the busy flag pass
 * straight through. Filtered appointments and selected resources are mapped by
 * SchedulerModelMapper into the scheduler component's model types. The busy flag is also turned
 * into a Visibility value.
 */
using System.Collections.Immutable;
using Microsoft.UI.Xaml;
using Uno.Extensions.Reactive;
using Galtaro.Components.Scheduler.Models;
using Galtaro.Shell.Services.Scheduler;

namespace Galtaro.Shell.Presentation.Scheduler;

/// <summary>
/// Exposes the store's feeds and projects internal state into the
/// Galtaro.Components.Scheduler <see cref="AppointmentModel"/> and <see cref="ResourceModel"/> shapes.
/// </summary>
public partial record SchedulerHostModel
{
    private readonly IAppointmentStore _store;

    public SchedulerHostModel(IAppointmentStore store)
    {
        _store = store;
    }

    public IFeed<ImmutableList<Galtaro.Data.Dto.Scheduler.CalendarDto>> Calendars => _store.Calendars;

    public IFeed<ImmutableList<SelectableResource>> Resources => _store.Resources;

    /// <summary>
    /// Each filtered appointment is mapped one by one, so the list keeps the store's order and
    /// count.
    /// </summary>
    public IState<ImmutableList<AppointmentModel>> Appointments
        => State.FromFeed(this, Feed.Select(_store.FilteredAppointments,
            (list) => list.Select(SchedulerModelMapper.ToAppointmentModel).ToImmutableList()));

    /// <summary>
    /// Only the inner Resource of each selected entry reaches the scheduler; the selection wrapper
    /// is dropped.
    /// </summary>
    public IState<ImmutableList<ResourceModel>> SchedulerResources
        => State.FromFeed(this, Feed.Select(_store.SelectedResources,
            (list) => list.Select(r => SchedulerModelMapper.ToResourceModel(r.Resource)).ToImmutableList()));

    public IState<ImmutableHashSet<int>> SelectedAppointmentIds
        => State.FromFeed(this, _store.SelectedAppointmentIds);

    public IFeed<bool> IsBusy => _store.IsBusy;

    /// <summary>
    /// False maps to Collapsed, so the busy indicator takes no layout space when idle.
    /// </summary>
    public IFeed<Visibility> BusyVisibility
        => Feed.Select(_store.IsBusy, (b) => b ? Visibility.Visible : Visibility.Collapsed);
}
