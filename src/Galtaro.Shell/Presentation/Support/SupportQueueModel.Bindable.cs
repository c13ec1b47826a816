namespace Galtaro.Shell.Presentation.Support;

/// <summary>The model's generated part: the back reference its view model sets.</summary>
public partial record SupportQueueModel
{
    internal object? __reactiveBindableViewModel;
}
