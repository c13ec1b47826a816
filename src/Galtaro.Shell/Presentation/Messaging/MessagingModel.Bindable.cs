namespace Galtaro.Shell.Presentation.Messaging;

/// <summary>The model's generated part: the back reference its view model sets.</summary>
public partial record MessagingModel
{
    internal object? __reactiveBindableViewModel;
}
