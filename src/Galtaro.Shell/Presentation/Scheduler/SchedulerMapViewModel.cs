/*
 * Wraps a SchedulerMapModel for binding. The constructor gives the view model the model's source
 * context and links the two both ways. It then exposes the model's FilteredAppointments and
 * SelectedAppointmentIds states as properties whose getters and setters go through Bindable
 * wrappers.
 */
using System.Collections.Immutable;
using Uno.Extensions.Reactive.Bindings;
using Uno.Extensions.Reactive.Core;
using Galtaro.Data.Dto.Scheduler;
using Galtaro.Shell.Services.Scheduler;

namespace Galtaro.Shell.Presentation.Scheduler;

// The bindable view model of SchedulerMapModel, in the shape the MVUX generator gives the other
// Scheduler view models. SchedulerMapControl reads
// the model's states through Model and disposes the view model when it unloads.
[global::System.CodeDom.Compiler.GeneratedCode("ViewModelGenTool_3", "3")]
[global::Uno.Extensions.Reactive.Bindings.BindableAttribute(typeof(SchedulerMapModel))]
public partial class SchedulerMapViewModel : BindableViewModelBase
{
    public SchedulerMapViewModel(IAppointmentStore store)
        : this(new SchedulerMapModel(store))
    {
    }

    protected SchedulerMapViewModel(SchedulerMapModel model)
    {
        // Reusing the model's source context, rather than creating a new one, keeps the view
        // model's properties on the same state instances the model works with.
        var ctx = SourceContext.GetOrCreate(model);
        SourceContext.Set(this, ctx);
        __reactiveModel = model;
        model.__reactiveBindableViewModel = this;

        // Property ties each wrapper to the named model state, so setting FilteredAppointments or
        // SelectedAppointmentIds goes back through the wrapper into that state.
        _filteredAppointments = new(Property(nameof(FilteredAppointments), model.FilteredAppointments));
        _selectedAppointmentIds = new(Property(nameof(SelectedAppointmentIds), model.SelectedAppointmentIds));
    }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    protected object? __reactiveModel;

    /// <summary>
    /// Both constructors set the field to a SchedulerMapModel, so this cast holds unless a subclass
    /// reassigns the protected field.
    /// </summary>
    public SchedulerMapModel Model => (SchedulerMapModel)__reactiveModel!;

    private Bindable<ImmutableList<SchedulerAppointmentDto>> _filteredAppointments;
    public ImmutableList<SchedulerAppointmentDto> FilteredAppointments { get => _filteredAppointments.GetValue(); set => _filteredAppointments.SetValue(value); }

    private Bindable<ImmutableHashSet<int>> _selectedAppointmentIds;
    public ImmutableHashSet<int> SelectedAppointmentIds { get => _selectedAppointmentIds.GetValue(); set => _selectedAppointmentIds.SetValue(value); }
}
