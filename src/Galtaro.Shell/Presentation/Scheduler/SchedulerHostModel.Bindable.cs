namespace Galtaro.Shell.Presentation.Scheduler;

/// <summary>The model's generated part: the back reference its view model sets.</summary>
public partial record SchedulerHostModel
{
    internal object? __reactiveBindableViewModel;
}
