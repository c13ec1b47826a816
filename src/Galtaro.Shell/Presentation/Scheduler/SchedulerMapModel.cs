using System.Collections.Immutable;
using Microsoft.Extensions.Logging;
using Uno.Extensions.Reactive;
using Uno.Extensions.Reactive.Bindings;
using Galtaro.Data.Dto.Scheduler;
using Galtaro.Data.Dto.Shared;
using Galtaro.Shell.Services.Scheduler;

namespace Galtaro.Shell.Presentation.Scheduler;

/// <summary>
/// Drives the map tab. It exposes the filtered and selected appointments produced by
/// <see cref="IAppointmentStore"/> so the map only shows appointments that pass the
/// scheduler's filter criteria.
/// </summary>
[ReactiveBindable]
public partial record SchedulerMapModel
{
    private readonly IAppointmentStore _store;

    public SchedulerMapModel(IAppointmentStore store)
    {
        _store = store;
    }

    /// <summary>
    /// Passing this as the owner ties the state to this model's lifetime. Filtering happens in the
    /// store, so the map never sees appointments the filters reject.
    /// </summary>
    public IState<ImmutableList<SchedulerAppointmentDto>> FilteredAppointments => State.FromFeed(this, _store.FilteredAppointments);
    /// <summary>
    /// An appointment counts as selected when its id is in this set.
    /// </summary>
    public IState<ImmutableHashSet<int>> SelectedAppointmentIds => State.FromFeed(this, _store.SelectedAppointmentIds);
}
